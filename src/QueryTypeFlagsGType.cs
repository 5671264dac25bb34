/*
 * Binds the Flags enum below to its native GStreamer GType. The property calls the library and
 * wraps the result on every read.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst {

	internal class QueryTypeFlagsGType {
		[DllImport("gstreamer-1.0-0.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern System.IntPtr gst_query_type_flags_get_type();

		public static GLib.GType GType {
			get {
				return new GLib.GType(gst_query_type_flags_get_type());
			}
		}

	}

	[Flags]
	[GLib.GType (typeof (Gst.QueryTypeFlagsGType))]
	public enum QueryTypeFlags {

		/// <summary>
		/// Each member is a single bit, so Upstream | Downstream yields 3.
		/// </summary>
		Upstream = 1,
		Downstream = 2,
		Serialized = 4,
	}
}
