#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// Messages of the Obsolete attributes on the legacy constructors.
	/// </summary>
	public static class Constants
	{
		public const string CreateLegacy = "Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.";

		public const string PreventDerivingAndInstantiatingDirectly = "This constructor is a workaround to keep legacy APIs alive. Do not use it.";
	}
}
