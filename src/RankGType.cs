/*
 * Binds the Rank enum to its native GStreamer GType through the helper class and its attribute.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst {

	internal class RankGType {
		[DllImport("gstreamer-1.0-0.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern System.IntPtr gst_rank_get_type();

		public static GLib.GType GType {
			get {
				return new GLib.GType(gst_rank_get_type());
			}
		}

	}

	[GLib.GType (typeof (Gst.RankGType))]
	public enum Rank {

		/// <summary>
		/// This is not a Flags enum. Values rise from None to Primary, so numeric comparison orders
		/// ranks.
		/// </summary>
		None = 0,
		Marginal = 64,
		Secondary = 128,
		Primary = 256,
	}
}
