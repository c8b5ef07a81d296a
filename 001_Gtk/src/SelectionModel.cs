/*
 * Exposes the selection model interface and a helper wrapper for objects that implement it without
 * a wrapper class of their own. The signal arguments class reads position and item count from the
 * emitted values. Every native call takes the model as a raw pointer; the selection getters return
 * owned bitset handles, and set_selection takes bitset handles for the selection and its mask.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.SelectionModel — An interface that adds support for selection to list models</para>
	/// </summary>
	public interface SelectionModel : Gio.ListModel, GObject.GTypeProvider
	{
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.SelectionModel.GetGType();

		/// <summary>
		/// selection-changed (position, n-items): the items whose selection state may have changed.
		/// </summary>
		public sealed class SelectionChangedSignalArgs : GObject.SignalArgs
		{
			/// <summary>
			/// Index 0 holds the emitting instance, so the signal's own parameters start at index
			/// 1.
			/// </summary>
			public uint Position => Extract<uint>(Args[1]);

			public uint NItems => Extract<uint>(Args[2]);
		}
	}

	/// <summary>
	/// Wraps a selection model whose class has no wrapper of its own.
	/// </summary>
	public sealed class SelectionModelHelper : GObject.Object, Gtk.SelectionModel, GObject.InstanceFactory
	{
		/// <summary>
		/// Takes a plain object handle, since the object's concrete class has no wrapper type here.
		/// </summary>
		internal SelectionModelHelper(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		/// <summary>
		/// Reports the interface's GType, because the helper stands for any class that implements
		/// the interface.
		/// </summary>
		public static new GObject.Type GetGType() => Gtk.Internal.SelectionModel.GetGType();

		/// <summary>
		/// Ignores the ownership flag and registers the wrapper with InstanceCache through a toggle
		/// reference.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new SelectionModelHelper(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class SelectionModel
	{
		[DllImport("Gtk", EntryPoint = "gtk_selection_model_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns a new reference to a bitset (transfer full).
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_selection_model_get_selection")]
		public static extern Gtk.Internal.BitsetOwnedHandle GetSelection(nint model);

		/// <summary>
		/// Returns an owned bitset covering only position up to position + nItems, released when
		/// the handle is disposed.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_selection_model_get_selection_in_range")]
		public static extern Gtk.Internal.BitsetOwnedHandle GetSelectionInRange(nint model, uint position, uint nItems);

		[DllImport("Gtk", EntryPoint = "gtk_selection_model_is_selected")]
		public static extern bool IsSelected(nint model, uint position);

		[DllImport("Gtk", EntryPoint = "gtk_selection_model_select_all")]
		public static extern bool SelectAll(nint model);

		/// <summary>
		/// The bool result reports whether the model supports the request, not whether every item
		/// changed; the same holds for the other select and unselect calls.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_selection_model_select_item")]
		public static extern bool SelectItem(nint model, uint position, bool unselectRest);

		[DllImport("Gtk", EntryPoint = "gtk_selection_model_select_range")]
		public static extern bool SelectRange(nint model, uint position, uint nItems, bool unselectRest);

		/// <summary>
		/// Emits selection-changed for a model's implementation, with the range given as position
		/// and item count.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_selection_model_selection_changed")]
		public static extern void SelectionChanged(nint model, uint position, uint nItems);

		/// <summary>
		/// Only items set in mask take their state from selected; items outside the mask keep their
		/// current selection.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_selection_model_set_selection")]
		public static extern bool SetSelection(nint model, Gtk.Internal.BitsetHandle selected, Gtk.Internal.BitsetHandle mask);

		[DllImport("Gtk", EntryPoint = "gtk_selection_model_unselect_all")]
		public static extern bool UnselectAll(nint model);

		[DllImport("Gtk", EntryPoint = "gtk_selection_model_unselect_item")]
		public static extern bool UnselectItem(nint model, uint position);

		[DllImport("Gtk", EntryPoint = "gtk_selection_model_unselect_range")]
		public static extern bool UnselectRange(nint model, uint position, uint nItems);
	}
}
