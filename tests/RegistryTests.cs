/*
 * Registers a static plugin with the running GStreamer registry and checks that PluginAdded fires
 * exactly once, carrying the same native plugin that a later lookup by name returns.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Xunit;

namespace Gst.Tests {
	public class RegistryTests {
		delegate bool PluginInit (IntPtr plugin);

		/// <summary>
		/// A static field keeps this delegate from being collected while native code holds it, and
		/// returning true lets the plugin registration succeed.
		/// </summary>
		static readonly PluginInit init = plugin => true;

		[DllImport ("libgstreamer-1.0.so.0")]
		static extern bool gst_plugin_register_static (int major, int minor, string name, string description, PluginInit init, string version, string license, string source, string package, string origin);

		[DllImport ("libgstreamer-1.0.so.0")]
		static extern IntPtr gst_registry_find_plugin (IntPtr registry, string name);

		[Fact]
		public void PluginAddedHandsTheAddedPluginToItsHandlers ()
		{
			TagDemuxExample.Host.Init ();
			var registry = Gst.Registry.Get ();
			var seen = new List<IntPtr> ();
			registry.PluginAdded += (o, args) => seen.Add (args.Plugin.Handle);

			Assert.True (gst_plugin_register_static (1, 0, "registrytest", "added by a test", init, "1.0", "LGPL", "tests", "tests", "tests"));

			Assert.Equal (new [] { gst_registry_find_plugin (registry.Handle, "registrytest") }, seen);
		}
	}
}
