/*
 * Binds GtkButton. Button holds the P/Invoke calls, and ButtonHandle wraps a button pointer as a
 * widget handle. ButtonPrivateOwnedHandle can point at the button's private data without ever
 * freeing it. ButtonClassData mirrors the class structure: the widget class, two function slots
 * and eight padding pointers. ButtonClassOwnedHandle allocates a block of that size through
 * ClassData.Alloc and frees it with GLib.
 */
namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points for GtkButton.
	/// </summary>
	public class Button
	{
		[DllImport("Gtk", EntryPoint = "gtk_button_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_button_new")]
		public static extern nint New();

		/// <summary>
		/// The icon name must not be null; the button shows that icon instead of a label.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_button_new_from_icon_name")]
		public static extern nint NewFromIconName(GLib.Internal.NonNullableUtf8StringHandle iconName);

		[DllImport("Gtk", EntryPoint = "gtk_button_new_with_label")]
		public static extern nint NewWithLabel(GLib.Internal.NonNullableUtf8StringHandle label);

		/// <summary>
		/// An underscore in the label marks the mnemonic character.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_button_new_with_mnemonic")]
		public static extern nint NewWithMnemonic(GLib.Internal.NonNullableUtf8StringHandle label);

		[DllImport("Gtk", EntryPoint = "gtk_button_get_can_shrink")]
		public static extern bool GetCanShrink(nint button);

		/// <summary>
		/// The child is a raw widget pointer, or zero if the button has no child.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_button_get_child")]
		public static extern nint GetChild(nint button);

		[DllImport("Gtk", EntryPoint = "gtk_button_get_has_frame")]
		public static extern bool GetHasFrame(nint button);

		/// <summary>
		/// Null when the button shows no icon; the unowned handle leaves the string with the
		/// button.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_button_get_icon_name")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetIconName(nint button);

		/// <summary>
		/// Also nullable and unowned, like GetIconName.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_button_get_label")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetLabel(nint button);

		[DllImport("Gtk", EntryPoint = "gtk_button_get_use_underline")]
		public static extern bool GetUseUnderline(nint button);

		[DllImport("Gtk", EntryPoint = "gtk_button_set_can_shrink")]
		public static extern void SetCanShrink(nint button, bool canShrink);

		/// <summary>
		/// Passing zero removes the current child.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_button_set_child")]
		public static extern void SetChild(nint button, nint child);

		[DllImport("Gtk", EntryPoint = "gtk_button_set_has_frame")]
		public static extern void SetHasFrame(nint button, bool hasFrame);

		/// <summary>
		/// The setters take non-nullable strings, so clearing the icon or label needs another path.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_button_set_icon_name")]
		public static extern void SetIconName(nint button, GLib.Internal.NonNullableUtf8StringHandle iconName);

		[DllImport("Gtk", EntryPoint = "gtk_button_set_label")]
		public static extern void SetLabel(nint button, GLib.Internal.NonNullableUtf8StringHandle label);

		[DllImport("Gtk", EntryPoint = "gtk_button_set_use_underline")]
		public static extern void SetUseUnderline(nint button, bool useUnderline);
	}

	public class ButtonHandle : WidgetHandle
	{
		public ButtonHandle(IntPtr handle) : base(handle) {}
		public ButtonHandle(IntPtr handle, bool ownsHandle) : base(handle, ownsHandle) {}
	}

	/// <summary>
	/// Base of the handles to GtkButtonPrivate, which only GTK reads.
	/// </summary>
	public abstract class ButtonPrivateHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected ButtonPrivateHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}

	/// <summary>
	/// The private data lives inside the button instance; this handle never frees it.
	/// </summary>
	public class ButtonPrivateOwnedHandle : ButtonPrivateHandle
	{
		/// <summary>
		/// Counts as owning, yet its release throws, so the pointer is never handed to a freeing
		/// function.
		/// </summary>
		public ButtonPrivateOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);

		protected override bool ReleaseHandle()
		{
			throw new NotSupportedException("Can't free this handle");
		}
	}

	/// <summary>
	/// The layout of GtkButtonClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ButtonClassData
	{
		public WidgetClassData ParentClass;
		/// <summary>
		/// Clicked and Activate hold the class function pointers for the two signals; their order
		/// must match the native struct.
		/// </summary>
		public IntPtr Clicked;
		public IntPtr Activate;
		/// <summary>
		/// Eight reserved pointer slots follow, so the size is widget class + 10 pointers, which is
		/// 80 bytes past the parent in a 64-bit process.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public IntPtr[] Padding;
	}

	public abstract class ButtonClassHandle : SafeHandle
	{
		/// <summary>
		/// Zero is the only invalid value.
		/// </summary>
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected ButtonClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}

	public class ButtonClassOwnedHandle : ButtonClassHandle
	{
		public ButtonClassOwnedHandle(IntPtr ptr) : base(true) => SetHandle(ptr);

		/// <summary>
		/// A zeroed class structure in GLib memory, freed with the handle.
		/// </summary>
		public static ButtonClassOwnedHandle Create()
		{
			// The size comes from ButtonClassData, padding included.
			return new ButtonClassOwnedHandle(ClassData.Alloc(Marshal.SizeOf<ButtonClassData>()));
		}

		protected override bool ReleaseHandle()
		{
			// GLib allocated the block, so GLib frees it.
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
