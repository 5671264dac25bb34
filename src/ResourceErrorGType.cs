using System;
using System.Runtime.InteropServices;

namespace Gst {

	/// <summary>
	/// Wraps the native GType for resource errors used in error conversion.
	/// </summary>
	internal class ResourceErrorGType {
		[DllImport("gstreamer-1.0-0.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern System.IntPtr gst_resource_error_get_type();

		public static GLib.GType GType {
			get {
				// The native getter is invoked on every access; nothing is cached here.
				return new GLib.GType(gst_resource_error_get_type());
			}
		}

	}
}
