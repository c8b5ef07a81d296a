#pragma warning disable CS1591

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.NativeDialog — Integrate with native dialogs</para>
	/// <para>
	/// The base class of dialogs that the platform may show instead of a GTK window; the result
	/// comes through the response signal.
	/// </para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.NativeDialogHandle>]
	public abstract class NativeDialog : GObject.Object
	{
		protected internal NativeDialog(Gtk.Internal.NativeDialogHandle handle) : base(handle)
		{
		}

		public static new GObject.Type GetGType() => Gtk.Internal.NativeDialog.GetGType();

		public void Destroy()
		{
			Gtk.Internal.NativeDialog.Destroy(this.Handle.DangerousGetHandle());
		}

		public bool GetModal()
		{
			return Gtk.Internal.NativeDialog.GetModal(this.Handle.DangerousGetHandle());
		}

		public string? GetTitle()
		{
			var result = Gtk.Internal.NativeDialog.GetTitle(this.Handle.DangerousGetHandle());
			return result.ConvertToString();
		}

		public bool GetVisible()
		{
			return Gtk.Internal.NativeDialog.GetVisible(this.Handle.DangerousGetHandle());
		}

		public void Hide()
		{
			Gtk.Internal.NativeDialog.Hide(this.Handle.DangerousGetHandle());
		}

		public void SetModal(bool modal)
		{
			Gtk.Internal.NativeDialog.SetModal(this.Handle.DangerousGetHandle(), modal);
		}

		public void SetTitle(string title)
		{
			using var titleOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(title);
			Gtk.Internal.NativeDialog.SetTitle(this.Handle.DangerousGetHandle(), titleOwnedHandle);
		}

		public void SetTransientFor(Gtk.Window? parent)
		{
			Gtk.Internal.NativeDialog.SetTransientFor(this.Handle.DangerousGetHandle(), parent?.Handle.DangerousGetHandle() ?? System.IntPtr.Zero);
		}

		public void Show()
		{
			Gtk.Internal.NativeDialog.Show(this.Handle.DangerousGetHandle());
		}

		public static readonly GObject.Signal<NativeDialog, NativeDialog.ResponseSignalArgs> ResponseSignal = new GObject.Signal<NativeDialog, NativeDialog.ResponseSignalArgs>("response", "OnResponse");
		public event GObject.SignalHandler<NativeDialog, NativeDialog.ResponseSignalArgs> OnResponse
		{
			add => ResponseSignal.Connect(this, value);
			remove => ResponseSignal.Disconnect(this, value);
		}

		public sealed class ResponseSignalArgs : GObject.SignalArgs
		{
			/// <summary>
			/// Args[0] is the dialog; the response id is the signal's only argument.
			/// </summary>
			public int ResponseId => Extract<int>(Args[1]);
		}
	}
}
