#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Expression — Expressions to values (a fundamental type, not a GObject)</para>
	/// The wrapper holds a reference of its own to the native expression and drops it when
	/// collected.
	/// </summary>
	public class Expression
	{
		public System.IntPtr Handle { get; }

		/// <summary>
		/// Wraps a borrowed pointer: a reference of its own is taken.
		/// </summary>
		public Expression(System.IntPtr handle)
		{
			Handle = Gtk.Internal.Expression.Ref(handle);
		}

		~Expression()
		{
			Gtk.Internal.Expression.Unref(Handle);
		}

		public static GObject.Type GetGType() => Gtk.Internal.Expression.GetGType();
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class Expression
	{
		[DllImport("Gtk", EntryPoint = "gtk_expression_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_expression_ref")]
		public static extern IntPtr Ref(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_expression_unref")]
		public static extern void Unref(IntPtr self);
	}
}
