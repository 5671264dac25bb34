/*
 * Binds the SchedulingFlags bit set to its native GStreamer GType, which the property fetches on
 * every read.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst {

	internal class SchedulingFlagsGType {
		[DllImport("gstreamer-1.0-0.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern System.IntPtr gst_scheduling_flags_get_type();

		public static GLib.GType GType {
			get {
				return new GLib.GType(gst_scheduling_flags_get_type());
			}
		}

	}

	[Flags]
	[GLib.GType (typeof (Gst.SchedulingFlagsGType))]
	public enum SchedulingFlags {

		/// <summary>
		/// These are single bits, so Seekable | Sequential = 3 carries both.
		/// </summary>
		Seekable = 1,
		Sequential = 2,
		BandwidthLimited = 4,
	}
}
