#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// Messages of the Obsolete attributes that the generated classes carry.
	/// </summary>
	public static class Constants
	{
		public const string CreateLegacy = "This constructor is a workaround to keep legacy APIs alive. Do not use it.";
		public const string PreventDerivingAndInstantiatingDirectly = "Deriving and instantiating this class directly is not supported.";
	}
}
