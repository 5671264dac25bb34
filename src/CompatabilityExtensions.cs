using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Gst {

	/// <summary>
	/// The DllImports name the Windows libraries; elsewhere each name is mapped to the platform's
	/// library before the first native call.
	/// </summary>
	internal static class CompatabilityExtensions {
		static readonly Dictionary<string, string> libraries = new Dictionary<string, string> {
			{ "gstreamer-1.0-0.dll", "libgstreamer-1.0.so.0" },
			{ "gsttag-1.0-0.dll", "libgsttag-1.0.so.0" },
		};

		[ModuleInitializer]
		internal static void Initialize ()
		{
			NativeLibrary.SetDllImportResolver (typeof (CompatabilityExtensions).Assembly, Resolve);
		}

		static IntPtr Resolve (string name, Assembly assembly, DllImportSearchPath? path)
		{
			string mapped;
			if (OperatingSystem.IsWindows () || !libraries.TryGetValue (name, out mapped))
				return IntPtr.Zero;
			return NativeLibrary.Load (mapped, assembly, path);
		}
	}
}
