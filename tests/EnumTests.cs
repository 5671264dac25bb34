/*
 * Checks that each exported Gst enum's GType is named "Gst" plus its C# name, and that enum values
 * survive a GLib.Value round trip.
 */
using System;
using System.Linq;
using Xunit;

namespace Gst.Tests {
	public class EnumTests {
		[Fact]
		public void EachEnumMapsToItsNativeTypeAndCrossesAGLibValue ()
		{
			TagDemuxExample.Host.Init ();
			foreach (Type e in typeof (Gst.Element).Assembly.GetExportedTypes ().Where (t => t.IsEnum))
				Assert.Equal ("Gst" + e.Name, ((GLib.GType) e).ToString ());

			// Two flags combined test a multi-bit value, not a single member.
			var flags = Gst.SeekFlags.Flush | Gst.SeekFlags.KeyUnit;
			Assert.Equal (flags, (Gst.SeekFlags) new GLib.Value (flags).Val);
			Assert.Equal (Gst.Rank.Primary, (Gst.Rank) new GLib.Value (Gst.Rank.Primary).Val);
		}
	}
}
