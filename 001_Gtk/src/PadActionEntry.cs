/*
 * Wraps a native pad action entry, with type, index and mode passed straight through to the
 * handle, and label and action name copied in as native UTF-8 strings that this object keeps
 * alive.
 */
#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.PadActionEntry — an action of a pad for PadController.SetActionEntries</para>
	/// The label and action name are kept as native strings as long as the entry lives.
	/// </summary>
	public sealed class PadActionEntry
	{
		/// <summary>
		/// These fields keep the native string handles referenced so the pointers stored in the
		/// entry stay valid; each setter replaces the previous one.
		/// </summary>
		private GLib.Internal.NullableUtf8StringOwnedHandle? label;
		private GLib.Internal.NullableUtf8StringOwnedHandle? actionName;

		public Gtk.Internal.PadActionEntryOwnedHandle Handle { get; }

		public PadActionEntry(Gtk.Internal.PadActionEntryOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// Creates a fresh native entry for the wrapper to own.
		/// </summary>
		public PadActionEntry() : this(Gtk.Internal.PadActionEntryOwnedHandle.Create())
		{
		}

		public Gtk.PadActionType Type { get => Handle.GetType(); set => Handle.SetType(value); }

		public int Index { get => Handle.GetIndex(); set => Handle.SetIndex(value); }

		public int Mode { get => Handle.GetMode(); set => Handle.SetMode(value); }

		public string? Label
		{
			// A null native pointer yields null.
			get => System.Runtime.InteropServices.Marshal.PtrToStringUTF8(Handle.GetLabel());
			set
			{
				// Assigned before SetLabel so the native struct never holds a pointer to an
				// unreferenced string.
				label = GLib.Internal.NullableUtf8StringOwnedHandle.Create(value);
				Handle.SetLabel(label.DangerousGetHandle());
			}
		}

		public string? ActionName
		{
			get => System.Runtime.InteropServices.Marshal.PtrToStringUTF8(Handle.GetActionName());
			set
			{
				actionName = GLib.Internal.NullableUtf8StringOwnedHandle.Create(value);
				Handle.SetActionName(actionName.DangerousGetHandle());
			}
		}
	}
}
