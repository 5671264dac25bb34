/*
 * Runs the VCMT demuxers over temporary files holding a short silent WAV with or without VCMT
 * tags, and compares the lines Host.Run gathers from the bus. EndTagDemux also reads a trailing
 * tag laid out in reverse: the text, its uint32 length, then "VCMT". Its merge override saves both
 * lists and the base result in static fields that the tests read after the run.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Gst.Tags;
using TagDemuxExample;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Gst.Tests {
	/// <summary>
	/// The example's demuxer, with an end tag as well (the lines, their uint32 length, "VCMT")
	/// and a merge override that keeps what it sees and answers the end tags.
	/// </summary>
	[GLib.TypeInitializer (typeof (EndTagDemux), "ClassInit")]
	public class EndTagDemux : VcmtDemux {
		public static Gst.TagList Start, End, BaseMerge;

		public EndTagDemux (IntPtr raw) : base (raw) {}

		static void ClassInit (GLib.GType gtype, Type type)
		{
			// A min_end_size of 8 lets the base hand OnIdentifyTag the file's last 8 bytes: the
			// length, then "VCMT".
			Marshal.WriteInt32 (gtype.GetClassPtr (), (int) class_abi.GetFieldOffset ("min_end_size"), 8);
		}

		protected override bool OnIdentifyTag (Gst.Buffer buffer, bool start_tag, out uint tag_size)
		{
			if (start_tag)
				return base.OnIdentifyTag (buffer, start_tag, out tag_size);
			byte[] data = buffer.Extract ();
			// The stored length leaves out these 8 bytes, so for "TITLE=End\n" (10 bytes) tag_size
			// is 18.
			tag_size = BitConverter.ToUInt32 (data, 0) + 8;
			return Encoding.ASCII.GetString (data, 4, 4) == "VCMT";
		}

		protected override TagDemuxResult OnParseTag (Gst.Buffer buffer, bool start_tag, ref uint tag_size, out Gst.TagList tags)
		{
			if (start_tag)
				return base.OnParseTag (buffer, start_tag, ref tag_size, out tags);
			// The end tag's buffer starts with the text, so it is read from offset 0 and the 8
			// trailing bytes are left off.
			tags = Parse (Encoding.UTF8.GetString (buffer.Extract (), 0, (int) tag_size - 8));
			return TagDemuxResult.Ok;
		}

		protected override Gst.TagList OnMergeTags (Gst.TagList start_tags, Gst.TagList end_tags)
		{
			Start = start_tags;
			End = end_tags;
			BaseMerge = base.OnMergeTags (start_tags, end_tags);
			// Returning end_tags alone is why only the end tag's list reaches the bus in the merge
			// test.
			return end_tags;
		}
	}

	public class TagDemuxTests {
		public TagDemuxTests ()
		{
			Host.Init ();
		}

		/// <summary>
		/// Writes a file: an optional start tag, a short silent WAV, an optional end tag.
		/// </summary>
		static string Write (string start, string end)
		{
			string path = Path.GetTempFileName ();
			using (var w = new BinaryWriter (File.Create (path))) {
				if (start != null) {
					w.Write ("VCMT"u8);
					w.Write (Encoding.UTF8.GetByteCount (start));
					w.Write (Encoding.UTF8.GetBytes (start));
				}
				// The RIFF size is 36 + 1600, followed by a 16-byte PCM fmt chunk: mono, 8000 Hz,
				// 16000 bytes per second, block align 2 and 16 bits. The 1600 zero bytes make 0.1
				// s of silence.
				w.Write ("RIFF"u8); w.Write (36 + 1600); w.Write ("WAVEfmt "u8); w.Write (16);
				w.Write ((short) 1); w.Write ((short) 1); w.Write (8000); w.Write (16000);
				w.Write ((short) 2); w.Write ((short) 16); w.Write ("data"u8); w.Write (1600);
				w.Write (new byte [1600]);
				if (end != null) {
					w.Write (Encoding.UTF8.GetBytes (end));
					w.Write (Encoding.UTF8.GetByteCount (end));
					w.Write ("VCMT"u8);
				}
			}
			return path;
		}

		[Fact]
		public void StartTagReachesTheBusThenEos ()
		{
			Assert.Equal (new [] { "TAG taglist, artist=(string)Ann, title=(string)\"Song\\ one\";", "EOS" },
				Host.Run (Write ("ARTIST=Ann\nTITLE=Song one\n", null), "vcmtdemux"));
		}

		[Fact]
		public void MergeOverrideSeesBothListsAndItsListReachesTheBus ()
		{
			Host.Register ("vcmtenddemux", typeof (EndTagDemux));

			var said = Host.Run (Write ("ARTIST=Ann\n", "TITLE=End\n"), "vcmtenddemux");

			Assert.Equal ("taglist, artist=(string)Ann;", EndTagDemux.Start.ToString ());
			Assert.Equal ("taglist, title=(string)End;", EndTagDemux.End.ToString ());
			Assert.Null (EndTagDemux.BaseMerge);
			Assert.Equal (new [] { "TAG taglist, title=(string)End;", "EOS" }, said);
		}

		[Fact]
		public void WithoutTagTheBaseIdentifyAnswersFalseAndTheMediaPassesToEos ()
		{
			Assert.Equal (new [] { "EOS" }, Host.Run (Write (null, null), "vcmtdemux"));
		}
	}
}
