/*
 * Fills GObject's TypeDictionary with pairs of managed wrapper class and native type id, one pair
 * per listed wrapper. Gtk.Module.Initialize calls RegisterTypes right after installing the
 * DllImport resolver, and that order matters: each getter passed in is a P/Invoke into the "Gtk"
 * library and runs only inside Register. Register calls the getter, wraps the raw nuint in
 * GObject.Type and adds the pair to the dictionary.
 */
namespace Gtk.Internal {
	using System;

	#region Dependencies
	using GObject.Internal;
	#endregion

	/// <summary>
	/// Maps managed wrapper classes to the type ids that the native library reports, so that a
	/// native object met first in native code (one a Gtk.Builder made, for example) comes back as
	/// its own class.
	/// </summary>
	internal class TypeRegistration
	{
		/// <summary>
		/// Called at startup, once the library names resolve. Each entry runs on its own: a failure
		/// in one does not stop the ones after it.
		/// </summary>
		internal static void RegisterTypes()
		{
			Register<Gtk.Adjustment>(Adjustment.GetGType);
			Register<Gtk.AppChooserButton>(AppChooserButton.GetGType);
			Register<Gtk.AppChooserDialog>(AppChooserDialog.GetGType);
			Register<Gtk.Application>(Application.GetGType);
			Register<Gtk.ApplicationWindow>(ApplicationWindow.GetGType);
			Register<Gtk.ATContext>(ATContext.GetGType);
			Register<Gtk.Box>(Box.GetGType);
			Register<Gtk.BoxLayout>(BoxLayout.GetGType);
			Register<Gtk.Builder>(Builder.GetGType);
			Register<Gtk.BuilderCScope>(BuilderCScope.GetGType);
			Register<Gtk.BuilderListItemFactory>(BuilderListItemFactory.GetGType);
			Register<Gtk.Button>(Button.GetGType);
			Register<Gtk.CellArea>(CellArea.GetGType);
			Register<Gtk.CellAreaContext>(CellAreaContext.GetGType);
			Register<Gtk.CellRenderer>(CellRenderer.GetGType);
			Register<Gtk.CellRendererText>(CellRendererText.GetGType);
			Register<Gtk.CellView>(CellView.GetGType);
			Register<Gtk.ColorChooserDialog>(ColorChooserDialog.GetGType);
			Register<Gtk.ColorChooserWidget>(ColorChooserWidget.GetGType);
			Register<Gtk.ColorDialog>(ColorDialog.GetGType);
			Register<Gtk.CustomSorter>(CustomSorter.GetGType);
			Register<Gtk.Dialog>(Dialog.GetGType);
			Register<Gtk.DragIcon>(DragIcon.GetGType);
			Register<Gtk.DragSource>(DragSource.GetGType);
			Register<Gtk.DrawingArea>(DrawingArea.GetGType);
			Register<Gtk.DropDown>(DropDown.GetGType);
			Register<Gtk.DropTarget>(DropTarget.GetGType);
			Register<Gtk.EventController>(EventController.GetGType);
			Register<Gtk.EveryFilter>(EveryFilter.GetGType);
			Register<Gtk.FileChooserNative>(FileChooserNative.GetGType);
			Register<Gtk.FileFilter>(FileFilter.GetGType);
			Register<Gtk.Filter>(Filter.GetGType);
			Register<Gtk.FilterListModel>(FilterListModel.GetGType);
			Register<Gtk.FontChooserDialog>(FontChooserDialog.GetGType);
			Register<Gtk.Gesture>(Gesture.GetGType);
			Register<Gtk.GestureSingle>(GestureSingle.GetGType);
			Register<Gtk.GestureSwipe>(GestureSwipe.GetGType);
			Register<Gtk.GestureZoom>(GestureZoom.GetGType);
			Register<Gtk.GLArea>(GLArea.GetGType);
			Register<Gtk.KeyvalTrigger>(KeyvalTrigger.GetGType);
			Register<Gtk.Label>(Label.GetGType);
			Register<Gtk.LayoutManager>(LayoutManager.GetGType);
			Register<Gtk.ListBase>(ListBase.GetGType);
			Register<Gtk.ListItemFactory>(ListItemFactory.GetGType);
			Register<Gtk.ListView>(ListView.GetGType);
			Register<Gtk.MultiFilter>(MultiFilter.GetGType);
			Register<Gtk.MultiSelection>(MultiSelection.GetGType);
			Register<Gtk.MultiSorter>(MultiSorter.GetGType);
			Register<Gtk.NamedAction>(NamedAction.GetGType);
			Register<Gtk.NativeDialog>(NativeDialog.GetGType);
			Register<Gtk.NeverTrigger>(NeverTrigger.GetGType);
			Register<Gtk.PadController>(PadController.GetGType);
			Register<Gtk.PageSetup>(PageSetup.GetGType);
			Register<Gtk.PageSetupUnixDialog>(PageSetupUnixDialog.GetGType);
			Register<Gtk.Popover>(Popover.GetGType);
			Register<Gtk.PopoverMenu>(PopoverMenu.GetGType);
			Register<Gtk.Printer>(Printer.GetGType);
			Register<Gtk.PrintJob>(PrintJob.GetGType);
			Register<Gtk.PrintSettings>(PrintSettings.GetGType);
			Register<Gtk.Range>(Range.GetGType);
			Register<Gtk.Scale>(Scale.GetGType);
			Register<Gtk.ScaleButton>(ScaleButton.GetGType);
			Register<Gtk.ScrolledWindow>(ScrolledWindow.GetGType);
			Register<Gtk.Shortcut>(Shortcut.GetGType);
			Register<Gtk.ShortcutAction>(ShortcutAction.GetGType);
			Register<Gtk.ShortcutController>(ShortcutController.GetGType);
			Register<Gtk.ShortcutTrigger>(ShortcutTrigger.GetGType);
			Register<Gtk.Snapshot>(Snapshot.GetGType);
			Register<Gtk.Sorter>(Sorter.GetGType);
			Register<Gtk.SortListModel>(SortListModel.GetGType);
			Register<Gtk.StringFilter>(StringFilter.GetGType);
			Register<Gtk.StringList>(StringList.GetGType);
			Register<Gtk.StringObject>(StringObject.GetGType);
			Register<Gtk.StyleContext>(StyleContext.GetGType);
			Register<Gtk.TextBuffer>(TextBuffer.GetGType);
			Register<Gtk.TextChildAnchor>(TextChildAnchor.GetGType);
			Register<Gtk.TextMark>(TextMark.GetGType);
			Register<Gtk.TextTag>(TextTag.GetGType);
			Register<Gtk.TextTagTable>(TextTagTable.GetGType);
			Register<Gtk.TreeStore>(TreeStore.GetGType);
			// Simple names resolve inside Gtk.Internal before the using directives, so
			// TreeViewColumn here is the P/Invoke class and its extern GetGType method group
			// converts to Func<nuint> without being called yet.
			Register<Gtk.TreeViewColumn>(TreeViewColumn.GetGType);
			Register<Gtk.Viewport>(Viewport.GetGType);
			Register<Gtk.VolumeButton>(VolumeButton.GetGType);
			Register<Gtk.Widget>(Widget.GetGType);
			Register<Gtk.Window>(Window.GetGType);
			Register<Gtk.WindowControls>(WindowControls.GetGType);
			Register<Gtk.WindowGroup>(WindowGroup.GetGType);
			Register<Gtk.WindowHandle>(WindowHandle.GetGType);
		}

		/// <summary>
		/// Nothing here checks that getType belongs to T, so each pair in the list above must name
		/// matching classes.
		/// </summary>
		static void Register<T>(Func<nuint> getType) where T : class
		{
			try {
				// getType() is invoked only here, inside the try, so a GTK entry point missing
				// from the loaded library throws EntryPointNotFoundException into the empty catch
				// and T stays unmapped; anything TypeDictionary.Add throws is absorbed the same
				// way.
				TypeDictionary.Add(typeof(T), new GObject.Type(getType()));
			} catch (Exception) {
			}
		}
	}
}
