using System;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace Gst.Tests {
	public class EnumTests {
		[DllImport ("libgstreamer-1.0.so.0")]
		static extern void gst_init (IntPtr argc, IntPtr argv);

		[Fact]
		public void EachEnumMapsToItsNativeTypeAndCrossesAGLibValue ()
		{
			gst_init (IntPtr.Zero, IntPtr.Zero);
			foreach (Type e in typeof (Gst.Element).Assembly.GetExportedTypes ().Where (t => t.IsEnum))
				Assert.Equal ("Gst" + e.Name, ((GLib.GType) e).ToString ());

			var flags = Gst.SeekFlags.Flush | Gst.SeekFlags.KeyUnit;
			Assert.Equal (flags, (Gst.SeekFlags) new GLib.Value (flags).Val);
			Assert.Equal (Gst.Rank.Primary, (Gst.Rank) new GLib.Value (Gst.Rank.Primary).Val);
		}
	}
}
