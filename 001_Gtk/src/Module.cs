using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Gtk
{
	/// <summary>
	/// Maps the library names that this assembly's DllImports use, "Gtk" and "WebKit", to the
	/// native libraries. It runs when the assembly loads, before the first native call, or
	/// earlier when another initialisation needs it; only the first call sets the resolver.
	/// </summary>
	public static class Module
	{
		private static bool initialized;

		[ModuleInitializer]
		internal static void Initialize()
		{
			if (initialized)
				return;
			initialized = true;
			NativeLibrary.SetDllImportResolver(typeof(Module).Assembly, Resolve);
			Gtk.Internal.TypeRegistration.RegisterTypes();
		}

		private static IntPtr Resolve(string name, Assembly assembly, DllImportSearchPath? path)
		{
			return name switch
			{
				"Gtk" => NativeLibrary.Load("libgtk-4.so.1", assembly, path),
				"WebKit" => NativeLibrary.Load("libwebkitgtk-6.0.so.4", assembly, path),
				_ => IntPtr.Zero
			};
		}
	}
}
