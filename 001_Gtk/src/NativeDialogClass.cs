/*
 * Wraps a native dialog class structure behind an owned handle and mirrors that structure's memory
 * layout for interop. The wrapper keeps only its handle, and equality and hashing both go through
 * it, so two wrappers of the same handle compare equal and hash alike. NativeDialogClassData lays
 * out the parent class data followed by one delegate slot for each function pointer, in the native
 * order.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// Wraps the native class structure of NativeDialog. Two instances are equal when their
	/// handles are equal.
	/// </summary>
	public sealed class NativeDialogClass
	{
		/// <summary>
		/// Set once in the constructor; Equals and GetHashCode both read it, which keeps equal
		/// wrappers at equal hash codes.
		/// </summary>
		public Gtk.Internal.NativeDialogClassOwnedHandle Handle { get; }

		public NativeDialogClass(Gtk.Internal.NativeDialogClassOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// Creates a fresh owned handle through Create, so each parameterless instance wraps a
		/// structure of its own and equals no other instance.
		/// </summary>
		public NativeDialogClass() : this(Gtk.Internal.NativeDialogClassOwnedHandle.Create())
		{ }

		public bool Equals(NativeDialogClass? other)
		{
			if (other is null) return false;
			// No == operator is declared here, so this is a reference check that skips the handle
			// comparison when both sides are the same object.
			if (this == other) return true;
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj)
		{
			// Any object that isn't a NativeDialogClass, null included, gives false through the
			// pattern match.
			if (this == obj) return true;
			return obj is NativeDialogClass other && Equals(other);
		}

		public override int GetHashCode()
		{
			return this.Handle.GetHashCode();
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The layout of GtkNativeDialogClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct NativeDialogClassData
	{
		/// <summary>
		/// Sequential layout keeps declaration order, so the parent class data must stay first and
		/// the slots after it must keep their order to line up with the native fields.
		/// </summary>
		public GObject.Internal.ObjectClassData ParentClass;
		public ResponseCallback Response;
		public ShowCallback Show;
		public HideCallback Hide;
		/// <summary>
		/// The four reserved slots take no arguments and keep the struct the same size as the
		/// native one.
		/// </summary>
		public GtkReserved1Callback GtkReserved1;
		public GtkReserved2Callback GtkReserved2;
		public GtkReserved3Callback GtkReserved3;
		public GtkReserved4Callback GtkReserved4;

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ResponseCallback(IntPtr self, int responseId);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ShowCallback(IntPtr self);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void HideCallback(IntPtr self);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void GtkReserved1Callback();

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void GtkReserved2Callback();

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void GtkReserved3Callback();

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void GtkReserved4Callback();
	}
}
