#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.TreeIter — a row of a TreeModel, valid while the model keeps it so</para>
	/// </summary>
	public class TreeIter
	{
		public Gtk.Internal.TreeIterHandle Handle { get; }

		/// <summary>
		/// Storage of its own for a function to fill.
		/// </summary>
		public TreeIter()
		{
			Handle = Gtk.Internal.TreeIterOwnedHandle.Create();
		}

		public TreeIter(Gtk.Internal.TreeIterHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// A copy of the iterator at ptr, such as a signal's argument that lives only during the
		/// emission.
		/// </summary>
		public TreeIter(System.IntPtr ptr) : this(Gtk.Internal.TreeIterOwnedHandle.Copy(ptr))
		{
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public abstract class TreeIterHandle : SafeHandle
	{
		protected TreeIterHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
		{
		}

		public override bool IsInvalid => handle == IntPtr.Zero;
	}

	/// <summary>
	/// A GtkTreeIter { int stamp; gpointer user_data, user_data2, user_data3; } allocated with
	/// GLib and freed with it.
	/// </summary>
	public class TreeIterOwnedHandle : TreeIterHandle
	{
		private static readonly nuint Size = (nuint)(4 * IntPtr.Size);

		private TreeIterOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle(ptr);
		}

		public static TreeIterOwnedHandle Create()
		{
			return new TreeIterOwnedHandle(GLib.Functions.Malloc(Size));
		}

		public static TreeIterOwnedHandle Copy(IntPtr ptr)
		{
			return new TreeIterOwnedHandle(GLib.Functions.Memdup2(ptr, Size));
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	/// <summary>
	/// An iterator that native code owns, such as a callback's argument.
	/// </summary>
	public class TreeIterUnownedHandle : TreeIterHandle
	{
		private static TreeIterUnownedHandle? nullHandle;

		/// <summary>
		/// Stands for a null iterator where a function allows one.
		/// </summary>
		public static TreeIterUnownedHandle NullHandle => nullHandle ??= new TreeIterUnownedHandle(IntPtr.Zero);

		public TreeIterUnownedHandle(IntPtr ptr) : base(false)
		{
			SetHandle(ptr);
		}

		protected override bool ReleaseHandle() => true;
	}
}
