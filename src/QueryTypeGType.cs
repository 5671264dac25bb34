using System;
using System.Runtime.InteropServices;

namespace Gst {

	/// <summary>
	/// Wraps the native GType for query types so bindings can register and convert values.
	/// </summary>
	internal class QueryTypeGType {
		[DllImport("gstreamer-1.0-0.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern System.IntPtr gst_query_type_get_type();

		public static GLib.GType GType {
			get {
				// Calls into the native library on each access; the result is not cached here.
				return new GLib.GType(gst_query_type_get_type());
			}
		}

	}
}
