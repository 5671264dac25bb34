/*
 * Binds the SeekType enum to its native GStreamer GType through the helper class.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst {

	internal class SeekTypeGType {
		[DllImport("gstreamer-1.0-0.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern System.IntPtr gst_seek_type_get_type();

		public static GLib.GType GType {
			get {
				return new GLib.GType(gst_seek_type_get_type());
			}
		}

	}

	[GLib.GType (typeof (Gst.SeekTypeGType))]
	public enum SeekType {

		/// <summary>
		/// None is 0, the default of an unset SeekType field.
		/// </summary>
		None = 0,
		Set = 1,
		End = 2,
	}
}
