namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// P/Invoke entry points of GtkBuilderListItemFactory.
	/// </summary>
	public class BuilderListItemFactory
	{
		[DllImport("Gtk", EntryPoint = "gtk_builder_list_item_factory_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// scope may be null for the default scope; bytes is borrowed (the factory takes its own
		/// reference).
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_list_item_factory_new_from_bytes")]
		public static extern IntPtr NewFromBytes(IntPtr scope, GLib.Internal.BytesHandle bytes);

		[DllImport("Gtk", EntryPoint = "gtk_builder_list_item_factory_new_from_resource")]
		public static extern IntPtr NewFromResource(IntPtr scope, GLib.Internal.NonNullableUtf8StringHandle resourcePath);

		[DllImport("Gtk", EntryPoint = "gtk_builder_list_item_factory_get_bytes")]
		public static extern GLib.Internal.BytesUnownedHandle GetBytes(IntPtr self);

		/// <summary>
		/// Null when the factory was made from bytes.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_list_item_factory_get_resource")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetResource(IntPtr self);

		[DllImport("Gtk", EntryPoint = "gtk_builder_list_item_factory_get_scope")]
		public static extern IntPtr GetScope(IntPtr self);
	}

	public class BuilderListItemFactoryHandle : ListItemFactoryHandle
	{
		public BuilderListItemFactoryHandle(IntPtr handle) : base(handle) { }
	}

	/// <summary>
	/// Owns a copy of a GtkBuilderListItemFactoryClass structure (opaque here), freed with g_free.
	/// </summary>
	public class BuilderListItemFactoryClassOwnedHandle : SafeHandle
	{
		public BuilderListItemFactoryClassOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
