/*
 * Builds a stream collection with two streams, changes one stream's flags through its GObject
 * property, and checks that the collection raises StreamNotify once, with that stream and the
 * property's GParamSpec.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Xunit;

namespace Gst.Tests {
	public class StreamCollectionTests {
		[DllImport ("libgobject-2.0.so.0")]
		static extern IntPtr g_object_class_find_property (IntPtr klass, string name);

		[Fact]
		public void SettingAStreamsFlagsRaisesStreamNotifyOnceWithThatStream ()
		{
			TagDemuxExample.Host.Init ();
			var collection = new Gst.StreamCollection ("upstream");
			var audio = new Gst.Stream ("audio", Gst.StreamType.Audio, Gst.StreamFlags.None);
			var video = new Gst.Stream ("video", Gst.StreamType.Video, Gst.StreamFlags.None);
			Assert.True (collection.AddStream (audio));
			Assert.True (collection.AddStream (video));
			var seen = new List<Gst.StreamNotifyArgs> ();
			collection.StreamNotify += (o, args) => seen.Add (args);

			// Only video changes, so Assert.Single and Assert.Same rule out repeated notifies or
			// notifies for audio.
			video.SetProperty ("stream-flags", new GLib.Value (Gst.StreamFlags.Select));

			var notify = Assert.Single (seen);
			Assert.Same (video, notify.Object);
			Assert.Equal (g_object_class_find_property (Gst.Stream.GType.GetClassPtr (), "stream-flags"), notify.P0);
		}
	}
}
