using System;
using System.Runtime.InteropServices;
using Xunit;

namespace Gst.Tests {
	public class TagListTests {
		[DllImport ("libgstreamer-1.0.so.0")]
		static extern void gst_init (IntPtr argc, IntPtr argv);

		[Fact]
		public void VorbisCommentsBecomeTagsOfTheList ()
		{
			gst_init (IntPtr.Zero, IntPtr.Zero);
			var list = new Gst.TagList ();

			Gst.Tags.Global.VorbisTagAdd (list, "ARTIST", "Ann");
			Gst.Tags.Global.VorbisTagAdd (list, "TITLE", "Song one");

			Assert.Equal ("taglist, artist=(string)Ann, title=(string)\"Song\\ one\";", list.ToString ());
		}
	}
}
