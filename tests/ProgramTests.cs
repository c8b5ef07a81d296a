/*
 * Checks the program's startup and its GTK save dialog service. Tests run inside Gui.InProgram,
 * and the save tests queue AnswerDialog before awaiting FileSaveDialogue.Save. The queued callback
 * finds the file chooser the save opens and records its title, suggested name, folder and filter
 * names into a SeenDialog, then accepts into a given folder or cancels. The native GTK, GObject
 * and GIO imports read and set chooser state through raw handles. The last test also takes the
 * main window away through reflection, shows that saving then opens no dialog, and puts the window
 * back afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Welbetor.Linux.Xplat;
using Welbetor.Utils;
using Xunit;

namespace Welbetor.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Raw GTK, GObject and GIO entry points, called with the native handles of the program's
        /// windows.
        /// </summary>
        [DllImport("libgtk-4.so.1")] private static extern IntPtr gtk_window_get_title(IntPtr window);
        [DllImport("libgtk-4.so.1")] private static extern bool gtk_widget_get_visible(IntPtr widget);
        [DllImport("libgtk-4.so.1")] private static extern nuint gtk_file_chooser_dialog_get_type();
        [DllImport("libgobject-2.0.so.0")] private static extern bool g_type_check_instance_is_a(IntPtr instance, nuint type);
        [DllImport("libgtk-4.so.1")] private static extern IntPtr gtk_file_chooser_get_current_name(IntPtr chooser);
        [DllImport("libgtk-4.so.1")] private static extern IntPtr gtk_file_chooser_get_current_folder(IntPtr chooser);
        [DllImport("libgtk-4.so.1")] private static extern IntPtr gtk_file_chooser_get_filters(IntPtr chooser);
        [DllImport("libgtk-4.so.1")] private static extern void gtk_file_chooser_set_current_name(IntPtr chooser, string name);
        [DllImport("libgtk-4.so.1")] private static extern bool gtk_file_chooser_set_current_folder(IntPtr chooser, IntPtr file, IntPtr error);
        [DllImport("libgtk-4.so.1")] private static extern IntPtr gtk_file_filter_get_name(IntPtr filter);
        [DllImport("libgtk-4.so.1")] private static extern void gtk_dialog_response(IntPtr dialog, int response);
        [DllImport("libgio-2.0.so.0")] private static extern IntPtr g_file_get_path(IntPtr file);
        [DllImport("libgio-2.0.so.0")] private static extern IntPtr g_file_new_for_path(string path);
        [DllImport("libgio-2.0.so.0")] private static extern uint g_list_model_get_n_items(IntPtr list);
        [DllImport("libgio-2.0.so.0")] private static extern IntPtr g_list_model_get_item(IntPtr list, uint position);

        /// <summary>
        /// What the dialog showed when it was found; Folder stays null when the chooser had no
        /// current folder.
        /// </summary>
        private sealed class SeenDialog
        {
            public string Title = "";
            public string Name = "";
            public string? Folder;
            public List<string> Filters = new();
        }

        /// <summary>
        /// Waits for the save dialog that the program opened, reads it, then answers it: with
        /// a folder the file chosen there, without one a cancel.
        /// </summary>
        private static SeenDialog AnswerDialog(string? folder)
        {
            // The same object is returned at once and filled in later by the callback, so its
            // fields are meaningful only after the awaited Save returns.
            var seen = new SeenDialog();
            // Gui.Later defers the callback, so the caller can start Save, whose dialog the
            // callback then looks for.
            Gui.Later(() =>
            {
                IntPtr dialog = IntPtr.Zero;
                // Scans every toplevel window on each pump for a visible file chooser dialog; when
                // several match, the last one in the list is used.
                Gui.Pump(() =>
                {
                    var toplevels = Gtk.Window.GetToplevels();
                    for (uint i = 0; i < toplevels.GetNItems(); i++)
                    {
                        var window = toplevels.GetObject(i)!;
                        if (g_type_check_instance_is_a(window.Handle.DangerousGetHandle(), gtk_file_chooser_dialog_get_type()) &&
                            gtk_widget_get_visible(window.Handle.DangerousGetHandle()))
                        {
                            dialog = window.Handle.DangerousGetHandle();
                        }
                    }
                    return dialog != IntPtr.Zero;
                });
                // If pumping ends without finding a dialog, the test fails here rather than
                // answering a null handle.
                Assert.NotEqual(IntPtr.Zero, dialog);
                // As a user, first look at the dialog: GTK 4.8's chooser loses the Accept after a
                // change of folder made while it still loads its first folder, just after it shows.
                var seenAt = DateTime.UtcNow.AddMilliseconds(500);
                Gui.Pump(() => DateTime.UtcNow > seenAt);
                seen.Title = Marshal.PtrToStringUTF8(gtk_window_get_title(dialog))!;
                seen.Name = Marshal.PtrToStringUTF8(gtk_file_chooser_get_current_name(dialog))!;
                IntPtr current = gtk_file_chooser_get_current_folder(dialog);
                // A chooser with no current folder gives a null pointer, which is recorded as a
                // null Folder instead of a path.
                seen.Folder = current == IntPtr.Zero ? null : Marshal.PtrToStringUTF8(g_file_get_path(current));
                IntPtr filters = gtk_file_chooser_get_filters(dialog);
                // Filters are read in the chooser's list order, which the tests compare as an
                // exact sequence.
                for (uint i = 0; i < g_list_model_get_n_items(filters); i++)
                {
                    seen.Filters.Add(Marshal.PtrToStringUTF8(gtk_file_filter_get_name(g_list_model_get_item(filters, i)))!);
                }
                // Without a folder the dialog is cancelled, and none of the accepting steps below
                // run.
                if (folder == null)
                {
                    gtk_dialog_response(dialog, (int)Gtk.ResponseType.Cancel);
                    return;
                }
                gtk_file_chooser_set_current_folder(dialog, g_file_new_for_path(folder), IntPtr.Zero);
                // The name keeps the suggested extension, so a suggested .csv name becomes
                // out.csv, which is where the save test looks for the copy.
                gtk_file_chooser_set_current_name(dialog, "out" + Path.GetExtension(seen.Name));
                gtk_dialog_response(dialog, (int)Gtk.ResponseType.Accept);
            }, 100);
            return seen;
        }

        [Fact]
        public void StartShowsTheMainWindowAndHandsOnTheServices()
        {
            Gui.InProgram(() =>
            {
                // Each service the program hands on is checked by its concrete Linux type.
                Assert.True(Program.MainWindow!.GetVisible());
                Assert.Equal("WelbeTor", Program.MainWindow.GetTitle());
                Assert.IsType<Platform>(Services.Platform);
                Assert.IsType<FileSaveDialogue>(Services.FileSaveDialogue);
                Assert.IsType<HttpHandler>(Services.HttpHandler);
                Assert.IsType<NetworkStatus>(Services.NetworkStatus);
                Assert.IsType<OpenInBrowser>(Services.OpenInBrowser);
                Assert.IsType<RenderGetDependencies>(Services.RenderGetDependencies);
                Assert.IsType<ThemeProvider>(Services.ThemeProvider);
                Assert.IsType<UserLicense>(Services.UserLicense);
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void SaveCopiesTheFileWhereTheUserChoseAndRemembersTheFolder()
        {
            using var sandbox = new Sandbox();
            // Sandbox makes its root the HOME folder, so this Downloads folder is the one the
            // first dialog is expected to open in.
            string downloads = Path.Combine(sandbox.Root, "Downloads");
            string chosen = Path.Combine(sandbox.Root, "chosen");
            Directory.CreateDirectory(downloads);
            Directory.CreateDirectory(chosen);
            string source = Path.Combine(sandbox.Root, "x.csv");
            File.WriteAllText(source, "a,b\n1,2\n");

            Gui.InProgram(async () =>
            {
                // AnswerDialog is queued before Save is awaited, because the awaited Save returns
                // only after its dialog is answered.
                var first = AnswerDialog(chosen);
                Assert.True(await new FileSaveDialogue().Save(source));
                Assert.Equal("Save WelbeTor Data", first.Title);
                // The suggested name is welbetor, a dot, fourteen digits and the source's
                // extension.
                Assert.Matches(@"^welbetor\.\d{14}\.csv$", first.Name);
                Assert.Equal(downloads, first.Folder);
                Assert.Equal(new[] { "Values (CSV, XLSX)", "All Files" }, first.Filters);
                // The chosen file must hold the same bytes as the source, so the save is a copy.
                Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(Path.Combine(chosen, "out.csv")));

                // The second save is cancelled; its dialog must open in the folder chosen the
                // first time, so the folder is remembered across FileSaveDialogue instances.
                var second = AnswerDialog(null);
                Assert.False(await new FileSaveDialogue().Save(source));
                Assert.Equal(chosen, second.Folder);
            });
        }

        [Theory]
        [InlineData(".db", "WelbeTor DB")]
        [InlineData(".txt", "Export (TXT, WARC)")]
        [InlineData(".bin", null)]
        public void SaveOffersTheFilterOfTheExtensionThenAllFiles(string extension, string? filter)
        {
            using var sandbox = new Sandbox();
            string source = Path.Combine(sandbox.Root, "x" + extension);
            File.WriteAllText(source, "data");

            Gui.InProgram(async () =>
            {
                var seen = AnswerDialog(null);
                Assert.False(await new FileSaveDialogue().Save(source));
                // OfType<string> drops the null filter of the .bin case, so an unknown extension
                // offers only All Files.
                Assert.Equal(new[] { filter, "All Files" }.OfType<string>(), seen.Filters);
            });
        }

        [Fact]
        public void SaveOfAMissingFileOrWithoutMainWindowShowsNoDialog()
        {
            using var sandbox = new Sandbox();
            string source = Path.Combine(sandbox.Root, "x.csv");
            Gui.InProgram(async () =>
            {
                // The source file does not exist yet, so Save returns false and no visible file
                // chooser may be among the toplevels.
                Assert.False(await new FileSaveDialogue().Save(source));
                var toplevels = Gtk.Window.GetToplevels();
                Assert.DoesNotContain(Enumerable.Range(0, (int)toplevels.GetNItems()), i =>
                    g_type_check_instance_is_a(toplevels.GetObject((uint)i)!.Handle.DangerousGetHandle(), gtk_file_chooser_dialog_get_type()) &&
                    gtk_widget_get_visible(toplevels.GetObject((uint)i)!.Handle.DangerousGetHandle()));
            });

            // The file is created now, so the second case can fail only because the main window is
            // missing.
            File.WriteAllText(source, "data");
            // The main window is taken away through reflection and put back in finally, so later
            // tests still find it.
            var property = typeof(Program).GetProperty(nameof(Program.MainWindow))!;
            var window = property.GetValue(null);
            property.SetValue(null, null);
            try
            {
                // Save is waited on through Result, outside Gui.InProgram.
                Assert.False(new FileSaveDialogue().Save(source).Result);
            }
            finally
            {
                property.SetValue(null, window);
            }
        }
    }
}
