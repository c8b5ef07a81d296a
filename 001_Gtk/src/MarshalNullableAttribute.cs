#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// Marks a return value, property or parameter that may be null on the native side.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.ReturnValue | System.AttributeTargets.Property | System.AttributeTargets.Parameter)]
	public sealed class MarshalNullableAttribute : System.Attribute
	{
	}
}
