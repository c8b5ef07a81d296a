/*
 * Connects managed code to GTK's native tree store. TreeStoreHandle wraps a native store pointer
 * and can create one by GObject property construction, while TreeStore exposes the
 * gtk_tree_store_* C functions directly. Callers pass the store's raw pointer plus TreeIterHandle
 * rows, and the insert and append calls write the new row's position back into the iter handle
 * they receive.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	public class TreeStoreHandle : GObject.Internal.ObjectHandle {
		public TreeStoreHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}

		/// <summary>
		/// A new native instance of T's type with the given properties; the handle takes over its
		/// reference. Such a store has no columns until they are set natively.
		/// </summary>
		public static TreeStoreHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : Gtk.TreeStore
		{
			// TypeDictionary maps the managed type T to its registered GType, so a subclass of
			// Gtk.TreeStore creates an instance of that subclass's native type.
			var ptr = GObject.Internal.Object.NewWithProperties (GObject.Internal.TypeDictionary.GetGType (typeof (T)), constructArguments);
			return new TreeStoreHandle (ptr, true);
		}
	}

	/// <summary>
	/// Raw P/Invoke entry points for gtk_tree_store_*. A null parent, sibling or position handle
	/// stands for the top level, or for "none" where the native side allows it.
	/// </summary>
	public class TreeStore {
		[DllImport("Gtk", EntryPoint = "gtk_tree_store_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// types must hold at least nColumns GType values, and each column keeps its type for the
		/// life of the store.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_store_newv")]
		public static extern IntPtr Newv(int nColumns, nuint[] types);

		/// <summary>
		/// iter is an output: it is set to the newly added row, whose cells stay empty until values
		/// are set.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_store_append")]
		public static extern void Append(IntPtr treeStore, TreeIterHandle iter, TreeIterHandle parent);

		[DllImport("Gtk", EntryPoint = "gtk_tree_store_clear")]
		public static extern void Clear(IntPtr treeStore);

		/// <summary>
		/// A position of -1, or one past the last child, appends; with 3 children, position 5 puts
		/// the row last.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_store_insert")]
		public static extern void Insert(IntPtr treeStore, TreeIterHandle iter, TreeIterHandle parent, int position);

		[DllImport("Gtk", EntryPoint = "gtk_tree_store_insert_after")]
		public static extern void InsertAfter(IntPtr treeStore, TreeIterHandle iter, TreeIterHandle parent, TreeIterHandle sibling);

		[DllImport("Gtk", EntryPoint = "gtk_tree_store_insert_before")]
		public static extern void InsertBefore(IntPtr treeStore, TreeIterHandle iter, TreeIterHandle parent, TreeIterHandle sibling);

		/// <summary>
		/// Native code reads nValues column indices starting at the address of columns and pairs
		/// each with the value at the same index; columns {0, 2} with two values sets columns 0 and
		/// 2.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_store_insert_with_valuesv")]
		public static extern void InsertWithValues(IntPtr treeStore, TreeIterHandle iter, TreeIterHandle parent, int position, ref int columns, GObject.Internal.ValueArray2Handle values, int nValues);

		[DllImport("Gtk", EntryPoint = "gtk_tree_store_is_ancestor")]
		public static extern bool IsAncestor(IntPtr treeStore, TreeIterHandle iter, TreeIterHandle descendant);

		/// <summary>
		/// Top-level rows have depth 0 and their children have depth 1.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_store_iter_depth")]
		public static extern int IterDepth(IntPtr treeStore, TreeIterHandle iter);

		[DllImport("Gtk", EntryPoint = "gtk_tree_store_iter_is_valid")]
		public static extern bool IterIsValid(IntPtr treeStore, TreeIterHandle iter);

		[DllImport("Gtk", EntryPoint = "gtk_tree_store_move_after")]
		public static extern void MoveAfter(IntPtr treeStore, TreeIterHandle iter, TreeIterHandle position);

		[DllImport("Gtk", EntryPoint = "gtk_tree_store_move_before")]
		public static extern void MoveBefore(IntPtr treeStore, TreeIterHandle iter, TreeIterHandle position);

		[DllImport("Gtk", EntryPoint = "gtk_tree_store_prepend")]
		public static extern void Prepend(IntPtr treeStore, TreeIterHandle iter, TreeIterHandle parent);

		/// <summary>
		/// Returns true when iter now points at the next row on the same level, and false when no
		/// such row exists and iter is invalidated.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_store_remove")]
		public static extern bool Remove(IntPtr treeStore, TreeIterHandle iter);

		[DllImport("Gtk", EntryPoint = "gtk_tree_store_set_valist")]
		public static extern void SetValist(IntPtr treeStore, TreeIterHandle iter, IntPtr varArgs);

		[DllImport("Gtk", EntryPoint = "gtk_tree_store_set_value")]
		public static extern void SetValue(IntPtr treeStore, TreeIterHandle iter, int column, GObject.Internal.ValueHandle value);

		[DllImport("Gtk", EntryPoint = "gtk_tree_store_set_valuesv")]
		public static extern void Set(IntPtr treeStore, TreeIterHandle iter, ref int columns, GObject.Internal.ValueArray2Handle values, int nValues);

		/// <summary>
		/// Both rows must share the same parent.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_tree_store_swap")]
		public static extern void Swap(IntPtr treeStore, TreeIterHandle a, TreeIterHandle b);
	}
}
