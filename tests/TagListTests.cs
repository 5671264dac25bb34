/*
 * Checks that VorbisTagAdd maps vorbis comment keys to GStreamer tags, as the list's string form
 * shows.
 */
using System;
using Xunit;

namespace Gst.Tests {
	public class TagListTests {
		[Fact]
		public void VorbisCommentsBecomeTagsOfTheList ()
		{
			TagDemuxExample.Host.Init ();
			var list = new Gst.TagList ();

			Gst.Tags.Global.VorbisTagAdd (list, "ARTIST", "Ann");
			Gst.Tags.Global.VorbisTagAdd (list, "TITLE", "Song one");

			Assert.Equal ("taglist, artist=(string)Ann, title=(string)\"Song\\ one\";", list.ToString ());
		}
	}
}
