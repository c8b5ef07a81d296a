#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.PropertyExpression — An expression that reads a property of an object</para>
	/// </summary>
	public class PropertyExpression : Gtk.Expression
	{
		public PropertyExpression(System.IntPtr handle) : base(handle)
		{
		}

		/// <summary>
		/// The property propertyName of thisType, read from the result of expression, or from the
		/// "this" object when expression is null. Takes over no reference of the caller's. A
		/// property that thisType doesn't have gives ArgumentException.
		/// </summary>
		public static Gtk.PropertyExpression New(GObject.Type thisType, Gtk.Expression? expression, string propertyName)
		{
			if (expression is not null)
				Gtk.Internal.Expression.Ref(expression.Handle);
			using var propertyNameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(propertyName);
			var ptr = Gtk.Internal.PropertyExpression.New(thisType, expression is null ? System.IntPtr.Zero : expression.Handle, propertyNameOwnedHandle);
			if (ptr == System.IntPtr.Zero)
				throw new System.ArgumentException($"{thisType} has no property {propertyName}", nameof(propertyName));
			var result = new Gtk.PropertyExpression(ptr);
			Gtk.Internal.Expression.Unref(ptr);
			return result;
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class PropertyExpression
	{
		/// <summary>
		/// Takes over the reference to expression (transfer full); returns a new expression.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_property_expression_new")]
		public static extern IntPtr New(nuint thisType, IntPtr expression, GLib.Internal.NonNullableUtf8StringHandle propertyName);
	}
}
