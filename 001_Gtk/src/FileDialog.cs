#pragma warning disable CS1591

using System.Threading.Tasks;

namespace Gtk
{
	/// <summary>
	/// <para>Gtk.FileDialog — asks the user for a file to save</para>
	/// <para>
	/// GTK 4.8 has no GtkFileDialog (it came in GTK 4.10). This class offers its members for
	/// saving over GtkFileChooserNative, which GTK 4.8 and every newer GTK 4 have, so the same
	/// dialog opens on the GTK 4.8 host and on newer GTK.
	/// </para>
	/// </summary>
	public class FileDialog
	{
		private string? title;
		private string? initialName;
		private Gio.File? initialFolder;
		private Gio.ListModel? filters;

		public static Gtk.FileDialog New()
		{
			return new Gtk.FileDialog();
		}

		public void SetTitle(string title)
		{
			this.title = title;
		}

		public void SetInitialName(string? name)
		{
			initialName = name;
		}

		public void SetInitialFolder(Gio.File? folder)
		{
			initialFolder = folder;
		}

		/// <summary>
		/// The filters, Gtk.FileFilter items, in the order offered; the first is selected.
		/// </summary>
		public void SetFilters(Gio.ListModel? filters)
		{
			this.filters = filters;
		}

		/// <summary>
		/// Shows a modal save dialog over parent. The task ends with the chosen file, or with
		/// null when the dialog is cancelled or closed.
		/// </summary>
		public Task<Gio.File?> SaveAsync(Gtk.Window? parent)
		{
			var chooser = Gtk.FileChooserNative.New(title, parent, Gtk.FileChooserAction.Save, null, null);
			chooser.SetModal(true);
			if (initialFolder != null)
				chooser.SetCurrentFolder(initialFolder);
			for (uint i = 0; filters != null && i < filters.GetNItems(); i++)
				chooser.AddFilter((Gtk.FileFilter) filters.GetObject(i)!);
			if (initialName != null)
				chooser.SetCurrentName(initialName);

			var result = new TaskCompletionSource<Gio.File?>();
			GObject.SignalHandler<Gtk.NativeDialog, Gtk.NativeDialog.ResponseSignalArgs>? onResponse = null;
			onResponse = (_, args) =>
			{
				var file = args.ResponseId == (int) Gtk.ResponseType.Accept ? chooser.GetFile() : null;
				// Disconnecting lets the dialog and its wrapper go once the caller drops them.
				chooser.OnResponse -= onResponse;
				chooser.Destroy();
				result.TrySetResult(file);
			};
			chooser.OnResponse += onResponse;
			chooser.Show();
			return result.Task;
		}
	}
}
