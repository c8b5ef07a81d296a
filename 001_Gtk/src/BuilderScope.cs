using System;

namespace Gtk;

/// <summary>
/// Resolves the symbols referenced from UI definitions, such as
/// signal handlers and closures.
/// </summary>
public interface BuilderScope : GObject.NativeObject, GObject.GTypeProvider, System.IDisposable
{
	/// <summary>
	/// Reports the native interface type, so implementers share one type id.
	/// </summary>
	static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.BuilderScope.GetGType();
}
