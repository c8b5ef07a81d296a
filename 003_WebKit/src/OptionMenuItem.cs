/*
 * Wraps one option-menu entry as a GLib boxed record that always holds an owned handle. Getters
 * pass Handle to native calls for the label, tooltip and state flags, and Copy makes a second
 * wrapper over a new native record. Equality and hashing go through Handle, so two wrappers
 * compare as their handles do.
 */
using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class OptionMenuItem : GLib.BoxedRecord, IEquatable<OptionMenuItem> {
		public Internal.OptionMenuItemOwnedHandle Handle { get; }

		/// <summary>Construct a <see cref="OptionMenuItem"/>.</summary>
		/// <remarks>
		/// This is an "owned" wrapping: the native object will be unreferenced (freed) when the C# object is finalized.
		/// </remarks>
		public OptionMenuItem (Internal.OptionMenuItemOwnedHandle handle) => Handle = handle;

		/// <summary>
		/// A borrowed pointer is turned into an owned handle with OwnedCopy, so both branches end
		/// in the public owned-handle constructor.
		/// </summary>
		private OptionMenuItem (nint ptr, bool ownsHandle) : this (ownsHandle ? new Internal.OptionMenuItemOwnedHandle (ptr) : new Internal.OptionMenuItemUnownedHandle (ptr).OwnedCopy ()) { }


		public static new GObject.Type GetGType () => new GObject.Type (Internal.OptionMenuItem.GetGType ());

		[Version ("2.18")]
		public OptionMenuItem Copy ()
		{
			// The copied handle is adopted by a new wrapper, separate from this one.
			return new OptionMenuItem (Internal.OptionMenuItem.Copy (Handle));
		}

		[Version ("2.18")]
		public void Free ()
		{
			Internal.OptionMenuItem.Free (Handle);
		}
		[Version ("2.18")]
		public string GetLabel ()
		{
			// The label is read as a non-nullable string; the tooltip is null for an item without
			// one.
			return Internal.OptionMenuItem.GetLabel (Handle).ConvertToString ();
		}
		[Version ("2.18")]
		public string? GetTooltip ()
		{
			return Internal.OptionMenuItem.GetTooltip (Handle).ConvertToString ();
		}
		[Version ("2.18")]
		public bool IsEnabled ()
		{
			// Each flag getter asks the native item on every call; nothing is cached here.
			return Internal.OptionMenuItem.IsEnabled (Handle);
		}
		[Version ("2.18")]
		public bool IsGroupChild ()
		{
			return Internal.OptionMenuItem.IsGroupChild (Handle);
		}
		[Version ("2.18")]
		public bool IsGroupLabel ()
		{
			return Internal.OptionMenuItem.IsGroupLabel (Handle);
		}
		[Version ("2.18")]
		public bool IsSelected ()
		{
			return Internal.OptionMenuItem.IsSelected (Handle);
		}
		/// <summary>
		/// The raw pointer gets no added reference, so it is valid only while this wrapper's handle
		/// is.
		/// </summary>
		nint GLib.BoxedRecord.GetHandle () => Handle.DangerousGetHandle ();
		public bool Equals (OptionMenuItem? other)
		{
			if (other is null) return false;
			if (ReferenceEquals (this, other)) return true;

			return Handle.Equals (other.Handle);
		}


		public override bool Equals (object? obj)
		{
			// The same reference is equal at once; any other type is unequal.
			if (!ReferenceEquals (this, obj)) return obj is OptionMenuItem o && Equals (o);
			else return true;
		}

		/// <summary>
		/// Hashes the handle so that wrappers equal under Equals hash alike.
		/// </summary>
		public override int GetHashCode () => Handle.GetHashCode ();

	}
}
