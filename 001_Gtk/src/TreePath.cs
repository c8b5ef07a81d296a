#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.TreePath — the position of a row in a TreeModel, such as "0:2"</para>
	/// </summary>
	public class TreePath
	{
		public Gtk.Internal.TreePathHandle Handle { get; }

		public TreePath(Gtk.Internal.TreePathHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// A copy of the path at ptr, such as a signal's argument that lives only during the
		/// emission.
		/// </summary>
		public TreePath(System.IntPtr ptr) : this(Gtk.Internal.TreePath.Copy(ptr))
		{
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public abstract class TreePathHandle : SafeHandle
	{
		protected TreePathHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
		{
		}

		public override bool IsInvalid => handle == IntPtr.Zero;
	}

	/// <summary>
	/// A path that the handle frees with gtk_tree_path_free.
	/// </summary>
	public class TreePathOwnedHandle : TreePathHandle
	{
		public TreePathOwnedHandle() : base(true)
		{
		}

		protected override bool ReleaseHandle()
		{
			Gtk.Internal.TreePath.Free(handle);
			return true;
		}
	}

	/// <summary>
	/// A path that native code owns, such as a callback's argument.
	/// </summary>
	public class TreePathUnownedHandle : TreePathHandle
	{
		private static TreePathUnownedHandle? nullHandle;

		/// <summary>
		/// Stands for a null path where a function allows one.
		/// </summary>
		public static TreePathUnownedHandle NullHandle => nullHandle ??= new TreePathUnownedHandle(IntPtr.Zero);

		public TreePathUnownedHandle(IntPtr ptr) : base(false)
		{
			SetHandle(ptr);
		}

		protected override bool ReleaseHandle() => true;
	}

	public class TreePath
	{
		[DllImport("Gtk", EntryPoint = "gtk_tree_path_copy")]
		public static extern TreePathOwnedHandle Copy(IntPtr path);

		[DllImport("Gtk", EntryPoint = "gtk_tree_path_free")]
		public static extern void Free(IntPtr path);
	}
}
