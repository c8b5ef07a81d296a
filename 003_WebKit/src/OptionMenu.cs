/*
 * Wraps a WebKit option menu as a GObject. Items are addressed by a uint index for reading,
 * selecting and activating, GetNItems gives the count, and Close forwards to the native call while
 * the close signal reaches OnClose through a static definition.
 */
using System;
using System.Runtime.CompilerServices;

#nullable enable

namespace WebKit {
	[System.Runtime.Versioning.UnsupportedOSPlatform ("OSX")]
	[System.Runtime.Versioning.UnsupportedOSPlatform ("Windows")]
	public sealed class OptionMenu : GObject.Object, GObject.GTypeProvider {
		protected internal OptionMenu (IntPtr ptr, bool ownedRef) : base (ptr, ownedRef) { }
		protected internal OptionMenu (bool owned, params GObject.ConstructArgument[] constructArguments) : base (owned, constructArguments) { }

		public static new GObject.Type GetGType () => new GObject.Type (Internal.OptionMenu.GetGType ());
		[Version ("2.18")]
		public void ActivateItem (uint index)
		{
			// The index is passed through unchecked; this wrapper does not compare it with
			// GetNItems.
			Internal.OptionMenu.ActivateItem (Handle, index);
		}
		[Version ("2.18")]
		public void Close ()
		{
			Internal.OptionMenu.Close (Handle);
		}
		[Version ("2.40")]
		public Gdk.Event GetEvent ()
		{
			return new Gdk.Event (Internal.OptionMenu.GetEvent (Handle));
		}
		[Version ("2.18")]
		public OptionMenuItem GetItem (uint index)
		{
			// The item handle from the native call is turned into an owned handle with OwnedCopy
			// before wrapping, since OptionMenuItem's constructor takes only owned handles.
			return new OptionMenuItem (Internal.OptionMenu.GetItem (Handle, index).OwnedCopy());
		}
		[Version ("2.18")]
		public uint GetNItems ()
		{
			return Internal.OptionMenu.GetNItems (Handle);
		}
		[Version ("2.18")]
		public void SelectItem (uint index)
		{
			Internal.OptionMenu.SelectItem (Handle, index);
		}

		public event GObject.SignalHandler<OptionMenu> OnClose {
			add => CloseSignal.Connect (this, value, false);
			remove=> CloseSignal.Disconnect (this, value);
		}


		/// <summary>
		/// Binds the native "close" signal to OnClose for connecting and disconnecting.
		/// </summary>
		public static readonly GObject.Signal<OptionMenu> CloseSignal = new GObject.Signal<OptionMenu> ("close", "OnClose");
	}
}
