/*
 * Exposes a signal's first argument to handlers as a Plugin.
 */
namespace Gst {
	public delegate void PluginAddedHandler(object o, PluginAddedArgs args);

	public class PluginAddedArgs : GLib.SignalArgs {
		public Plugin Plugin{
			get {
				// Throws InvalidCastException if the argument isn't a Plugin.
				return (Plugin) Args [0];
			}
		}
	}
}
