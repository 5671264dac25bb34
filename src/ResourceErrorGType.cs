/*
 * Binds the ResourceError codes to their native GStreamer GType. The property builds a new
 * GLib.GType from the native call each time it is read.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst {

	internal class ResourceErrorGType {
		[DllImport("gstreamer-1.0-0.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern System.IntPtr gst_resource_error_get_type();

		public static GLib.GType GType {
			get {
				return new GLib.GType(gst_resource_error_get_type());
			}
		}

	}

	[GLib.GType (typeof (Gst.ResourceErrorGType))]
	public enum ResourceError {

		/// <summary>
		/// Codes start at 1, so 0 matches no member.
		/// </summary>
		Failed = 1,
		TooLazy = 2,
		NotFound = 3,
		Busy = 4,
		OpenRead = 5,
		OpenWrite = 6,
		OpenReadWrite = 7,
		Close = 8,
		Read = 9,
		Write = 10,
		Seek = 11,
		Sync = 12,
		Settings = 13,
		NoSpaceLeft = 14,
		NotAuthorized = 15,
		/// <summary>
		/// NumErrors sits one past the last code, NotAuthorized (15).
		/// </summary>
		NumErrors = 16,
	}
}
