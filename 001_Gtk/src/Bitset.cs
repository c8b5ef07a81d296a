/*
 * Owns a native bitset through a SafeHandle. The wrapper forwards its queries to native calls by
 * passing the handle itself, and disposing the wrapper releases the handle, which drops its one
 * reference through the native unref.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.Bitset — Sets of integers</para>
	/// </summary>
	public sealed class Bitset : System.IDisposable
	{
		public Gtk.Internal.BitsetOwnedHandle Handle { get; }

		public Bitset(Gtk.Internal.BitsetOwnedHandle handle)
		{
			Handle = handle;
		}

		public bool Contains(uint value)
		{
			return Gtk.Internal.Bitset.Contains(Handle, value);
		}

		/// <summary>
		/// The number of values in the set.
		/// </summary>
		public ulong GetSize()
		{
			return Gtk.Internal.Bitset.GetSize(Handle);
		}

		public void Dispose()
		{
			Handle.Dispose();
		}
	}
}

namespace Gtk.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class Bitset
	{
		[DllImport("Gtk", EntryPoint = "gtk_bitset_contains")]
		public static extern bool Contains(BitsetHandle self, uint value);

		[DllImport("Gtk", EntryPoint = "gtk_bitset_get_size")]
		public static extern ulong GetSize(BitsetHandle self);

		[DllImport("Gtk", EntryPoint = "gtk_bitset_unref")]
		public static extern void Unref(IntPtr self);
	}

	public abstract class BitsetHandle : SafeHandle
	{
		protected BitsetHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

		/// <summary>
		/// A zero pointer counts as invalid, so SafeHandle never calls ReleaseHandle for a handle
		/// that has no pointer yet, such as one made by the private parameterless constructor.
		/// </summary>
		public override bool IsInvalid => handle == IntPtr.Zero;
	}

	/// <summary>
	/// One reference of its own, dropped on release.
	/// </summary>
	public class BitsetOwnedHandle : BitsetHandle
	{
		private BitsetOwnedHandle() : base(true) { }

		public BitsetOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			// Returning true tells SafeHandle that the release succeeded; SafeHandle runs this at
			// most once, on Dispose or finalization.
			Bitset.Unref(handle);
			return true;
		}
	}
}
