using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Gst.Tags;

namespace TagDemuxExample {

	/// <summary>
	/// Demuxes a file that starts with "VCMT", a little-endian uint32 length, then that many bytes
	/// of UTF-8 KEY=VALUE lines (vorbis comments); the rest of the file is media.
	/// </summary>
	[GLib.TypeInitializer (typeof (VcmtDemux), "ClassInit")]
	public class VcmtDemux : TagDemux {
		public VcmtDemux (IntPtr raw) : base (raw) {}

		static void ClassInit (GLib.GType gtype, Type type)
		{
			IntPtr klass = gtype.GetClassPtr ();
			Marshal.WriteInt32 (klass, (int) class_abi.GetFieldOffset ("min_start_size"), 8);
			Host.AddSinkTemplate (klass);
		}

		protected override bool OnIdentifyTag (Gst.Buffer buffer, bool start_tag, out uint tag_size)
		{
			byte[] data = buffer.Extract ();
			if (!start_tag || Encoding.ASCII.GetString (data, 0, 4) != "VCMT")
				return base.OnIdentifyTag (buffer, start_tag, out tag_size);
			tag_size = 8 + BitConverter.ToUInt32 (data, 4);
			return true;
		}

		protected override TagDemuxResult OnParseTag (Gst.Buffer buffer, bool start_tag, ref uint tag_size, out Gst.TagList tags)
		{
			tags = Parse (Encoding.UTF8.GetString (buffer.Extract (), 8, (int) tag_size - 8));
			return TagDemuxResult.Ok;
		}

		public static Gst.TagList Parse (string comments)
		{
			var tags = new Gst.TagList ();
			foreach (string line in comments.Split ('\n', StringSplitOptions.RemoveEmptyEntries)) {
				string[] pair = line.Split ('=', 2);
				Global.VorbisTagAdd (tags, pair [0], pair.Length > 1 ? pair [1] : "");
			}
			return tags;
		}
	}

	/// <summary>
	/// The host's part, kept out of the library: gst_init, element registration, and a
	/// "filesrc ! demuxer ! fakesink" pipeline read from its bus.
	/// </summary>
	public static class Host {
		const string Lib = "libgstreamer-1.0.so.0";
		const int Eos = 1, Error = 2, Tag = 16;

		[DllImport (Lib)] static extern void gst_init (IntPtr argc, IntPtr argv);
		[DllImport (Lib)] static extern bool gst_element_register (IntPtr plugin, string name, uint rank, IntPtr type);
		[DllImport (Lib)] static extern void gst_element_class_set_metadata (IntPtr klass, string longname, string classification, string description, string author);
		[DllImport (Lib)] static extern void gst_element_class_add_pad_template (IntPtr klass, IntPtr templ);
		[DllImport (Lib)] static extern IntPtr gst_pad_template_new (string name, int direction, int presence, IntPtr caps);
		[DllImport (Lib)] static extern IntPtr gst_caps_new_any ();
		[DllImport (Lib)] static extern IntPtr gst_parse_launch (string description, out IntPtr error);
		[DllImport (Lib)] static extern int gst_element_set_state (IntPtr element, int state);
		[DllImport (Lib)] static extern IntPtr gst_element_get_bus (IntPtr element);
		[DllImport (Lib)] static extern IntPtr gst_bus_timed_pop_filtered (IntPtr bus, ulong timeout, int types);
		[DllImport (Lib)] static extern void gst_message_parse_tag (IntPtr message, out IntPtr tags);
		[DllImport (Lib)] static extern void gst_message_parse_error (IntPtr message, out IntPtr error, IntPtr debug);
		[DllImport (Lib)] static extern void gst_mini_object_unref (IntPtr obj);
		[DllImport (Lib)] static extern void gst_object_unref (IntPtr obj);

		public static void Init ()
		{
			gst_init (IntPtr.Zero, IntPtr.Zero);
			Register ("vcmtdemux", typeof (VcmtDemux));
		}

		public static void Register (string name, Type type)
		{
			gst_element_register (IntPtr.Zero, name, (uint) Gst.Rank.None, ((GLib.GType) type).Val);
		}

		/// <summary>
		/// GstTagDemux's instance init needs a "sink" pad template (GST_PAD_SINK, GST_PAD_ALWAYS);
		/// gst_element_register needs the class metadata.
		/// </summary>
		public static void AddSinkTemplate (IntPtr klass)
		{
			gst_element_class_set_metadata (klass, "VCMT tag demuxer", "Codec/Demuxer/Metadata", "Reads VCMT comments", "example");
			gst_element_class_add_pad_template (klass, gst_pad_template_new ("sink", 2, 0, gst_caps_new_any ()));
		}

		/// <summary>
		/// Plays the file through the demuxer and returns what the bus said: "TAG " and the tag
		/// list, then "EOS" or "ERROR " and the error's message (or "TIMEOUT").
		/// </summary>
		public static List<string> Run (string file, string demuxer)
		{
			IntPtr error;
			IntPtr pipeline = gst_parse_launch ($"filesrc location=\"{file}\" ! {demuxer} ! fakesink", out error);
			IntPtr bus = gst_element_get_bus (pipeline);
			var said = new List<string> ();
			gst_element_set_state (pipeline, 4);
			for (int type = Tag; type == Tag; ) {
				IntPtr message = gst_bus_timed_pop_filtered (bus, 10000000000, Eos | Error | Tag);
				// GstMessage.type follows the 64-byte GstMiniObject.
				type = message == IntPtr.Zero ? 0 : Marshal.ReadInt32 (message, 64);
				if (type == Tag) {
					gst_message_parse_tag (message, out IntPtr list);
					using (var tags = (Gst.TagList) GLib.Opaque.GetOpaque (list, typeof (Gst.TagList), true))
						said.Add ("TAG " + tags);
				} else if (type == Error) {
					gst_message_parse_error (message, out IntPtr gerror, IntPtr.Zero);
					said.Add ("ERROR " + new GLib.GException (gerror).Message);
				} else
					said.Add (type == Eos ? "EOS" : "TIMEOUT");
				if (message != IntPtr.Zero)
					gst_mini_object_unref (message);
			}
			gst_element_set_state (pipeline, 1);
			gst_object_unref (bus);
			gst_object_unref (pipeline);
			return said;
		}
	}

	static class Program {
		static int Main (string[] args)
		{
			Host.Init ();
			List<string> said = Host.Run (args [0], "vcmtdemux");
			foreach (string line in said)
				Console.WriteLine (line);
			return said [said.Count - 1] == "EOS" ? 0 : 1;
		}
	}
}
