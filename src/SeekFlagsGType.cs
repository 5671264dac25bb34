/*
 * Binds the SeekFlags bit set to its native GStreamer GType, which the property fetches on every
 * read.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst {

	internal class SeekFlagsGType {
		[DllImport("gstreamer-1.0-0.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern System.IntPtr gst_seek_flags_get_type();

		public static GLib.GType GType {
			get {
				return new GLib.GType(gst_seek_flags_get_type());
			}
		}

	}

	[Flags]
	[GLib.GType (typeof (Gst.SeekFlagsGType))]
	public enum SeekFlags {

		None = 0,
		Flush = 1,
		Accurate = 2,
		KeyUnit = 4,
		Segment = 8,
		Trickmode = 16,
		/// <summary>
		/// Skip shares the value 16 with Trickmode, so formatting that value may print either name.
		/// </summary>
		Skip = 16,
		SnapBefore = 32,
		SnapAfter = 64,
		/// <summary>
		/// SnapNearest is SnapBefore | SnapAfter (32 + 64 = 96), not a separate bit.
		/// </summary>
		SnapNearest = 96,
		TrickmodeKeyUnits = 128,
		TrickmodeNoAudio = 256,
		TrickmodeForwardPredicted = 512,
		InstantRateChange = 1024,
	}
}
