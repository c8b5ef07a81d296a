/*
 * Binds the tree model interface in three parts. The interface carries typed argument classes for
 * its row signals. TreeModelHelper wraps native objects known only through that interface. A table
 * of P/Invoke entry points takes the model as a raw pointer and takes iterators and paths as
 * SafeHandles. The iterator-filling calls write into storage the caller has already allocated,
 * such as a TreeIter made with its parameterless constructor.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <c>GtkTreeModel</c> is the interface of tree and list models for TreeView, CellView and
	/// their kin. Each implementing class binds its members itself.
	/// </summary>
	public interface TreeModel : GObject.NativeObject
	{
		static GObject.Type GObject.GTypeProvider.GetGType() => Gtk.Internal.TreeModel.GetGType();

		/// <summary>
		/// Args[0] is the emitting model, so the signal's own arguments start at index 1.
		/// </summary>
		public sealed class RowChangedSignalArgs : GObject.SignalArgs
		{
			public Gtk.TreePath Path => Extract<Gtk.TreePath>(Args[1]);
			public Gtk.TreeIter Iter => Extract<Gtk.TreeIter>(Args[2]);
		}

		public sealed class RowDeletedSignalArgs : GObject.SignalArgs
		{
			public Gtk.TreePath Path => Extract<Gtk.TreePath>(Args[1]);
		}

		public sealed class RowHasChildToggledSignalArgs : GObject.SignalArgs
		{
			public Gtk.TreePath Path => Extract<Gtk.TreePath>(Args[1]);
			public Gtk.TreeIter Iter => Extract<Gtk.TreeIter>(Args[2]);
		}

		public sealed class RowInsertedSignalArgs : GObject.SignalArgs
		{
			public Gtk.TreePath Path => Extract<Gtk.TreePath>(Args[1]);
			public Gtk.TreeIter Iter => Extract<Gtk.TreeIter>(Args[2]);
		}

		/// <summary>
		/// NewOrder points at the native array of new positions, one per child of Path.
		/// </summary>
		public sealed class RowsReorderedSignalArgs : GObject.SignalArgs
		{
			public Gtk.TreePath Path => Extract<Gtk.TreePath>(Args[1]);
			/// <summary>
			/// Nullable because the native iterator is null when the reordered rows are at the top
			/// level, whose parent path is empty.
			/// </summary>
			public Gtk.TreeIter? Iter => Extract<Gtk.TreeIter?>(Args[2]);
			public System.IntPtr NewOrder => Extract<System.IntPtr>(Args[3]);
		}
	}

	/// <summary>
	/// Managed wrapper for native objects known only as Gtk.TreeModel.
	/// </summary>
	public sealed class TreeModelHelper : GObject.Object, Gtk.TreeModel, GObject.InstanceFactory
	{
		internal TreeModelHelper(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		/// <summary>
		/// Wraps the pointer in a plain ObjectHandle, because the interface has no more specific
		/// handle type. ownsHandle is ignored.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
		{
			var instance = new Gtk.TreeModelHelper(new GObject.Internal.ObjectHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}

		/// <summary>
		/// Returns the interface's GType, not a class type, because the wrapped object's actual
		/// class is not known here.
		/// </summary>
		new public static GObject.Type GetGType() => Gtk.Internal.TreeModel.GetGType();
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gtk_tree_model_*. Iterators and paths are passed by handle; a
	/// null handle stands for a null argument where the native side allows it.
	/// </summary>
	public class TreeModel
	{
		[DllImport("Gtk", EntryPoint = "gtk_tree_model_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns a new reference.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_model_filter_new")]
		public static extern IntPtr FilterNew(IntPtr childModel, TreePathHandle root);

		/// <summary>
		/// The native walk calls func for each row, depth first, and stops early once func returns
		/// true. The delegate must stay referenced until the call returns.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_model_foreach")]
		public static extern void Foreach(IntPtr model, Gtk.Internal.TreeModelForeachFunc func, IntPtr userData);

		[DllImport("Gtk", EntryPoint = "gtk_tree_model_get_column_type")]
		public static extern nuint GetColumnType(IntPtr treeModel, int index);

		[DllImport("Gtk", EntryPoint = "gtk_tree_model_get_flags")]
		public static extern Gtk.TreeModelFlags GetFlags(IntPtr treeModel);

		/// <summary>
		/// Fills iter, which must already point at storage, with the row at path. When no such row
		/// exists it returns false and leaves iter invalid.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_model_get_iter")]
		public static extern bool GetIter(IntPtr treeModel, TreeIterHandle iter, TreePathHandle path);

		[DllImport("Gtk", EntryPoint = "gtk_tree_model_get_iter_first")]
		public static extern bool GetIterFirst(IntPtr treeModel, TreeIterHandle iter);

		/// <summary>
		/// pathString holds colon-separated indices: "0:2" names the third child of the first
		/// top-level row.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_model_get_iter_from_string")]
		public static extern bool GetIterFromString(IntPtr treeModel, TreeIterHandle iter, GLib.Internal.NonNullableUtf8StringHandle pathString);

		[DllImport("Gtk", EntryPoint = "gtk_tree_model_get_n_columns")]
		public static extern int GetNColumns(IntPtr treeModel);

		[DllImport("Gtk", EntryPoint = "gtk_tree_model_get_path")]
		public static extern TreePathOwnedHandle GetPath(IntPtr treeModel, TreeIterHandle iter);

		/// <summary>
		/// The inverse of GetIterFromString: for the row reached by index 0 and then index 2 it
		/// gives "0:2".
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_model_get_string_from_iter")]
		public static extern GLib.Internal.NullableUtf8StringOwnedHandle GetStringFromIter(IntPtr treeModel, TreeIterHandle iter);

		[DllImport("Gtk", EntryPoint = "gtk_tree_model_get_valist")]
		public static extern void GetValist(IntPtr treeModel, TreeIterHandle iter, IntPtr varArgs);

		/// <summary>
		/// value must be zeroed; the model initialises it to the column's type.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_model_get_value")]
		public static extern void GetValue(IntPtr treeModel, TreeIterHandle iter, int column, GObject.Internal.ValueHandle value);

		/// <summary>
		/// Passing TreeIterUnownedHandle.NullHandle as parent yields the first top-level row, as
		/// GetIterFirst does.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_model_iter_children")]
		public static extern bool IterChildren(IntPtr treeModel, TreeIterHandle iter, TreeIterHandle parent);

		[DllImport("Gtk", EntryPoint = "gtk_tree_model_iter_has_child")]
		public static extern bool IterHasChild(IntPtr treeModel, TreeIterHandle iter);

		/// <summary>
		/// With a null iterator this counts the top-level rows: a list of five rows gives 5.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_model_iter_n_children")]
		public static extern int IterNChildren(IntPtr treeModel, TreeIterHandle iter);

		/// <summary>
		/// Advances iter in place to the next sibling. At the last sibling it returns false and
		/// iter becomes invalid, so keep a copy to hold on to the old position.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_model_iter_next")]
		public static extern bool IterNext(IntPtr treeModel, TreeIterHandle iter);

		/// <summary>
		/// n counts from zero, so n = 2 selects the third child. A null parent selects among the
		/// top-level rows.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_model_iter_nth_child")]
		public static extern bool IterNthChild(IntPtr treeModel, TreeIterHandle iter, TreeIterHandle parent, int n);

		[DllImport("Gtk", EntryPoint = "gtk_tree_model_iter_parent")]
		public static extern bool IterParent(IntPtr treeModel, TreeIterHandle iter, TreeIterHandle child);

		[DllImport("Gtk", EntryPoint = "gtk_tree_model_iter_previous")]
		public static extern bool IterPrevious(IntPtr treeModel, TreeIterHandle iter);

		/// <summary>
		/// Each RefNode needs a matching UnrefNode on the same row.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_model_ref_node")]
		public static extern void RefNode(IntPtr treeModel, TreeIterHandle iter);

		[DllImport("Gtk", EntryPoint = "gtk_tree_model_row_changed")]
		public static extern void RowChanged(IntPtr treeModel, TreePathHandle path, TreeIterHandle iter);

		[DllImport("Gtk", EntryPoint = "gtk_tree_model_row_deleted")]
		public static extern void RowDeleted(IntPtr treeModel, TreePathHandle path);

		[DllImport("Gtk", EntryPoint = "gtk_tree_model_row_has_child_toggled")]
		public static extern void RowHasChildToggled(IntPtr treeModel, TreePathHandle path, TreeIterHandle iter);

		[DllImport("Gtk", EntryPoint = "gtk_tree_model_row_inserted")]
		public static extern void RowInserted(IntPtr treeModel, TreePathHandle path, TreeIterHandle iter);

		/// <summary>
		/// newOrder is passed by ref to the first element, so pass ref order[0] with one entry per
		/// child of path. order[newPos] = oldPos, so {2,0,1} moves the old third row to the front.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_model_rows_reordered")]
		public static extern void RowsReordered(IntPtr treeModel, TreePathHandle path, TreeIterHandle iter, ref int newOrder);

		/// <summary>
		/// Like the overload above, but length must equal the number of children of path.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_model_rows_reordered_with_length")]
		public static extern void RowsReordered(IntPtr treeModel, TreePathHandle path, TreeIterHandle iter, ref int newOrder, int length);

		[DllImport("Gtk", EntryPoint = "gtk_tree_model_unref_node")]
		public static extern void UnrefNode(IntPtr treeModel, TreeIterHandle iter);
	}
}
