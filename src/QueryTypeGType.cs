/*
 * Binds the QueryType enum to its native GStreamer GType. The attribute names the helper class,
 * whose property fetches the type from the library on every read.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst {

	internal class QueryTypeGType {
		[DllImport("gstreamer-1.0-0.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern System.IntPtr gst_query_type_get_type();

		public static GLib.GType GType {
			get {
				return new GLib.GType(gst_query_type_get_type());
			}
		}

	}

	[GLib.GType (typeof (Gst.QueryTypeGType))]
	public enum QueryType {

		/// <summary>
		/// The values are not consecutive. Keep them exactly as listed, because the enum exchanges
		/// these integers with the native type.
		/// </summary>
		Unknown = 0,
		Position = 2563,
		Duration = 5123,
		Latency = 7683,
		Jitter = 10243,
		Rate = 12803,
		Seeking = 15363,
		Segment = 17923,
		Convert = 20483,
		Formats = 23043,
		Buffering = 28163,
		Custom = 30723,
		Uri = 33283,
		Allocation = 35846,
		Scheduling = 38401,
		AcceptCaps = 40963,
		Caps = 43523,
		Drain = 46086,
		Context = 48643,
		Bitrate = 51202,
		Selectable = 53763,
	}
}
