namespace Gtk.Internal {
	using System;

	#region Dependencies
	using GObject.Internal;
	#endregion

	/// <summary>
	/// Maps managed wrapper classes to the type ids that the native library reports, so that a
	/// native object met first in native code (one a Gtk.Builder made, for example) comes back as
	/// its own class.
	/// </summary>
	internal class TypeRegistration
	{
		/// <summary>
		/// Called at startup, once the library names resolve. Each entry runs on its own: a failure
		/// in one does not stop the ones after it.
		/// </summary>
		internal static void RegisterTypes()
		{
			Register<Gtk.Builder>(Builder.GetGType);
			Register<Gtk.BuilderCScope>(BuilderCScope.GetGType);
			Register<Gtk.Button>(Button.GetGType);
			Register<Gtk.Widget>(Widget.GetGType);
			Register<Gtk.Window>(Window.GetGType);
		}

		static void Register<T>(Func<nuint> getType) where T : class
		{
			try {
				TypeDictionary.Add(typeof(T), new GObject.Type(getType()));
			} catch (Exception) {
			}
		}
	}
}
