/*
 * Binds the SearchMode enum to its native GStreamer GType through the helper class.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst {

	internal class SearchModeGType {
		[DllImport("gstreamer-1.0-0.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern System.IntPtr gst_search_mode_get_type();

		public static GLib.GType GType {
			get {
				return new GLib.GType(gst_search_mode_get_type());
			}
		}

	}

	[GLib.GType (typeof (Gst.SearchModeGType))]
	public enum SearchMode {

		/// <summary>
		/// Exact is 0, so it is the default value of an unset SearchMode.
		/// </summary>
		Exact = 0,
		Before = 1,
		After = 2,
	}
}
