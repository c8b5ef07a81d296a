#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.TextIter — a position in a TextBuffer, valid until the buffer next changes</para>
	/// </summary>
	public class TextIter
	{
		public Gtk.Internal.TextIterHandle Handle { get; }

		/// <summary>
		/// Storage of its own for a function to fill.
		/// </summary>
		public TextIter()
		{
			Handle = Gtk.Internal.TextIterOwnedHandle.Create();
		}

		public TextIter(Gtk.Internal.TextIterHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// A copy of the iterator at ptr, such as a signal's argument that lives only during the
		/// emission.
		/// </summary>
		public TextIter(System.IntPtr ptr) : this(Gtk.Internal.TextIterOwnedHandle.Copy(ptr))
		{
		}

		public int GetOffset()
		{
			return Gtk.Internal.TextIter.GetOffset(this.Handle);
		}

		public bool HasTag(Gtk.TextTag tag)
		{
			return Gtk.Internal.TextIter.HasTag(this.Handle, tag.Handle.DangerousGetHandle());
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public abstract class TextIterHandle : SafeHandle
	{
		protected TextIterHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
		{
		}

		public override bool IsInvalid => handle == IntPtr.Zero;
	}

	/// <summary>
	/// A GtkTextIter allocated with GLib and freed with it.
	/// </summary>
	public class TextIterOwnedHandle : TextIterHandle
	{
		/// <summary>
		/// sizeof(GtkTextIter) on LP64, 80 bytes: five pointers and nine ints with padding.
		/// </summary>
		private static readonly nuint Size = (nuint)(4 * IntPtr.Size + 12 * sizeof(int));

		private TextIterOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle(ptr);
		}

		public static TextIterOwnedHandle Create()
		{
			return new TextIterOwnedHandle(GLib.Functions.Malloc(Size));
		}

		public static TextIterOwnedHandle Copy(IntPtr ptr)
		{
			return new TextIterOwnedHandle(GLib.Functions.Memdup2(ptr, Size));
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	public class TextIterUnownedHandle : TextIterHandle
	{
		private static TextIterUnownedHandle? nullHandle;

		/// <summary>
		/// Stands for a null iterator where a function allows one.
		/// </summary>
		public static TextIterUnownedHandle NullHandle => nullHandle ??= new TextIterUnownedHandle(IntPtr.Zero);

		public TextIterUnownedHandle(IntPtr ptr) : base(false)
		{
			SetHandle(ptr);
		}

		protected override bool ReleaseHandle() => true;
	}

	public class TextIter
	{
		[DllImport("Gtk", EntryPoint = "gtk_text_iter_get_offset")]
		public static extern int GetOffset(TextIterHandle iter);

		[DllImport("Gtk", EntryPoint = "gtk_text_iter_has_tag")]
		public static extern bool HasTag(TextIterHandle iter, IntPtr tag);
	}
}
