namespace GtkSharp.GstreamerSharp {

	/// <summary>
	/// Registers each wrapper class against its native GType, so that GLib.Object.GetObject hands
	/// back the right wrapper.
	/// </summary>
	public class ObjectManager {
		static bool initialized = false;

		public static void Initialize ()
		{
			if (initialized)
				return;
			initialized = true;

			GLib.GType.Register (Gst.Element.GType, typeof (Gst.Element));
			GLib.GType.Register (Gst.Plugin.GType, typeof (Gst.Plugin));
			GLib.GType.Register (Gst.Registry.GType, typeof (Gst.Registry));
			GLib.GType.Register (Gst.Stream.GType, typeof (Gst.Stream));
			GLib.GType.Register (Gst.StreamCollection.GType, typeof (Gst.StreamCollection));
			GLib.GType.Register (Gst.Tags.TagDemux.GType, typeof (Gst.Tags.TagDemux));
		}
	}
}
