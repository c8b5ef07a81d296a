#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// The list of flags that can be passed to gtk_builder_create_closure().
	/// </summary>
	[System.Flags]
	public enum BuilderClosureFlags : uint
	{
		None = 0,
		Swapped = 1
	}
}
