/*
 * Tests GTK's application, colour and font choosers inside the running program, with
 * Program.MainWindow as the parent of the dialogs. A few GTK and GObject functions are imported
 * directly, so the tests can activate a widget and walk the widget tree by native pointer,
 * matching children by GType name; this is how colour swatches inside the chooser are counted. Two
 * dialog tests go through ShowAndAnswer, which presents the dialog, waits until it shows and is
 * ready, activates the button for one response and returns the response ids seen. The font tests
 * retry setting a font through Takes until the chooser reads it back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Welbetor.Linux.Xplat;
using Xunit;

namespace Welbetor.Tests
{
    /// <summary>
    /// The application, colour and font choosers, used inside the running program.
    /// </summary>
    public class ChooserTests
    {
        [DllImport("libgtk-4.so.1")]
        private static extern bool gtk_widget_activate(IntPtr widget);

        [DllImport("libgtk-4.so.1")]
        private static extern IntPtr gtk_widget_get_first_child(IntPtr widget);

        [DllImport("libgtk-4.so.1")]
        private static extern IntPtr gtk_widget_get_next_sibling(IntPtr widget);

        [DllImport("libgobject-2.0.so.0")]
        private static extern IntPtr g_type_name_from_instance(IntPtr instance);

        /// <summary>
        /// Gives the GType name of the native instance behind obj, such as GtkAppChooserWidget, so
        /// a test can check the concrete type of a widget the binding hands back.
        /// </summary>
        private static string TypeName(GObject.Object obj) => Marshal.PtrToStringUTF8(g_type_name_from_instance(obj.Handle.DangerousGetHandle()))!;

        /// <summary>
        /// How many descendants of widget are of the native type name.
        /// </summary>
        private static int CountDescendants(IntPtr widget, string typeName)
        {
            int count = 0;
            // Depth first over first child and next sibling; the widget passed in is never
            // counted, only what lies below it. For a box whose two children each hold one match,
            // each pass adds 0 for the child plus 1 from its subtree, giving 2.
            for (IntPtr child = gtk_widget_get_first_child(widget); child != IntPtr.Zero; child = gtk_widget_get_next_sibling(child))
            {
                if (Marshal.PtrToStringUTF8(g_type_name_from_instance(child)) == typeName)
                {
                    count++;
                }
                count += CountDescendants(child, typeName);
            }
            return count;
        }

        private static Gdk.RGBA Color(float red, float green, float blue, float alpha)
        {
            return new Gdk.RGBA { Red = red, Green = green, Blue = blue, Alpha = alpha };
        }

        /// <summary>
        /// Presents the dialog and clicks the button of its response, as a user would.
        /// </summary>
        private static List<int> ShowAndAnswer(Gtk.Dialog dialog, Gtk.ResponseType response, Func<bool>? ready = null)
        {
            var responses = new List<int>();
            // The handler is attached before Present, so no response can come before it is
            // listening.
            dialog.OnResponse += (_, args) => responses.Add(args.ResponseId);
            dialog.Present();
            Assert.True(Gui.Pump(dialog.GetVisible), "the dialog did not show");
            // ready defaults to a condition that holds at once; the font filter test passes one
            // that waits until a font is selected.
            Assert.True(Gui.Pump(ready ?? (() => true)), "the dialog did not get ready");
            var button = dialog.GetWidgetForResponse((int)response);
            Assert.NotNull(button);
            // Activates the native response button as a click would; gtk_widget_activate returns
            // true only if the widget could be activated.
            Assert.True(gtk_widget_activate(button!.Handle.DangerousGetHandle()));
            Assert.True(Gui.Pump(() => responses.Count > 0));
            // Every response seen is returned, so callers can check that exactly one came.
            return responses;
        }

        [Fact]
        public void AppChooserButtonReportsTheActivatedCustomItemByName()
        {
            Gui.InProgram(() =>
            {
                var button = Gtk.AppChooserButton.New("text/plain");
                var names = new List<string>();
                button.OnCustomItemActivated += (_, args) => names.Add(args.ItemName);
                button.AppendSeparator();
                button.AppendCustomItem("notes-editor", "Notes editor", Gio.ThemedIcon.New("text-x-generic"));

                // The signal fires during this call: the names are checked right after it, with no
                // pump in between.
                button.SetActiveCustomItem("notes-editor");

                Assert.Equal(new[] { "notes-editor" }, names);
                Assert.Equal("text/plain", button.GetContentType());
                // A custom item is no application.
                Assert.Null(button.GetAppInfo());
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void AppChooserDialogOpensOverTheWindowWithItsWidgetAndHeading()
        {
            Gui.InProgram(() =>
            {
                // Modal and transient for the main window; the heading may hold markup and is read
                // back exactly as it was given.
                var dialog = Gtk.AppChooserDialog.NewForContentType(Program.MainWindow, Gtk.DialogFlags.Modal, "text/plain");
                dialog.SetHeading("Open <b>notes.txt</b> with");
                var responses = new List<int>();
                dialog.OnResponse += (_, args) => responses.Add(args.ResponseId);

                dialog.Present();

                Assert.True(Gui.Pump(dialog.GetVisible));
                // transient-for is read as a property and gives the main window object itself.
                Assert.Same(Program.MainWindow, dialog.GetProperty<Gtk.Window>("transient-for"));
                Assert.Equal("GtkAppChooserWidget", TypeName(dialog.GetWidget()));
                Assert.Equal("Open <b>notes.txt</b> with", dialog.GetHeading());
                Assert.Equal("text/plain", dialog.ContentType);
                // Closing the dialog answers it with DeleteEvent.
                dialog.Close();
                // Close does not answer at once; the pump waits for the response that closing
                // brings.
                Assert.True(Gui.Pump(() => responses.Count > 0));
                Assert.Equal((int)Gtk.ResponseType.DeleteEvent, responses[0]);
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void ColorChooserWidgetKeepsItsColourAndAddsAndRemovesCustomPalettes()
        {
            Gui.InProgram(() =>
            {
                var widget = Gtk.ColorChooserWidget.New();
                // Alpha is on, so the 0.5 alpha survives the round trip through SetRgba and Rgba.
                widget.UseAlpha = true;
                widget.SetRgba(Color(1f, 0.5f, 0.25f, 0.5f));
                var picked = widget.Rgba;
                Assert.Equal((1f, 0.5f, 0.25f, 0.5f), (picked.Red, picked.Green, picked.Blue, picked.Alpha));
                IntPtr ptr = widget.Handle.DangerousGetHandle();
                // The swatch count of the standard palette, taken before any AddPalette, is the
                // base for the last check.
                int standard = CountDescendants(ptr, "GtkColorSwatch");

                // The first palette added replaces the standard one; later ones add to it.
                widget.AddPalette(Gtk.Orientation.Horizontal, 3, new[]
                {
                    Color(1f, 0f, 0f, 1f), Color(0f, 1f, 0f, 1f), Color(0f, 0f, 1f, 1f)
                });
                // After the first palette, the count is its 3 swatches plus any other swatches,
                // such as those of custom colours.
                int first = CountDescendants(ptr, "GtkColorSwatch");
                widget.AddPalette(Gtk.Orientation.Vertical, 1, new[] { Color(0f, 0f, 0f, 1f), Color(1f, 1f, 1f, 1f) });
                // The second palette adds its 2 colours on top: with k other swatches, the count
                // goes from k + 3 to k + 5.
                Assert.Equal(first + 2, CountDescendants(ptr, "GtkColorSwatch"));

                // Without colours, every palette goes and the custom colours stay.
                widget.AddPalette(Gtk.Orientation.Horizontal, 0, null!);
                // With no palettes left, the count falls to the other swatches alone, which is the
                // first count minus its 3; that this is below the standard count shows the
                // standard palette's swatches are gone as well.
                int none = CountDescendants(ptr, "GtkColorSwatch");
                Assert.Equal(none + 3, first);
                Assert.True(none < standard);
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void ColorChooserDialogShowsAndReportsItsResponse()
        {
            Gui.InProgram(() =>
            {
                var dialog = Gtk.ColorChooserDialog.New("Pick a colour", Program.MainWindow!);
                // Set before showing; after Ok the dialog still gives back (0, 0.5, 1, 1).
                dialog.SetRgba(Color(0f, 0.5f, 1f, 1f));

                // Ok is answered through its button, and the list must hold just that one
                // response.
                var responses = ShowAndAnswer(dialog, Gtk.ResponseType.Ok);

                Assert.Equal(new[] { (int)Gtk.ResponseType.Ok }, responses);
                dialog.GetRgba(out var color);
                Assert.Equal((0f, 0.5f, 1f, 1f), (color.Red, color.Green, color.Blue, color.Alpha));
                Assert.Equal("Pick a colour", dialog.GetTitle());
                dialog.Close();
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// Sets the font again until the chooser reads it back.
        /// </summary>
        private static bool Takes(Gtk.FontChooserDialog dialog, string font, Action set)
        {
            // Setting only when the font differs keeps the pump's repeated calls from setting it
            // again once it has taken; the second read decides the result.
            if (dialog.GetFont() != font)
            {
                set();
            }
            return dialog.GetFont() == font;
        }

        [Fact]
        public void FontChooserDialogKeepsFontPreviewTextAndLevel()
        {
            Gui.InProgram(() =>
            {
                var dialog = Gtk.FontChooserDialog.New("Pick a font", Program.MainWindow!);
                // Until its list of families is up, no font is selected.
                Assert.Null(dialog.GetFontDesc());

                // The chooser fills its list of families bit by bit once it shows, and takes a
                // font only when the list holds its family; "Sans" and "Serif" come last.
                dialog.Present();
                // Takes is the pump's condition, so each pass sets "Sans 12" again until the
                // chooser holds it; if it never does, the message shows the last font read.
                Assert.True(Gui.Pump(() => Takes(dialog, "Sans 12", () => dialog.SetFont("Sans 12"))), $"the font read back is {dialog.GetFont()}");
                // Sizes are in Pango units, 1024 to a point, so 12 points reads back as 12288.
                Assert.Equal(12 * 1024, dialog.GetFontSize());
                var desc = dialog.GetFontDesc();
                Assert.Equal("Sans", desc.GetFamily());
                Assert.Equal(12 * 1024, desc.GetSize());

                // Through the font-desc property, a boxed value.
                Assert.True(Gui.Pump(() => Takes(dialog, "Serif Bold 20", () => dialog.FontDesc = Pango.FontDescription.FromString("Serif Bold 20"))), $"the font read back is {dialog.GetFont()}");
                // After the property set, the size reads back as 20 * 1024 = 20480, and Font gives
                // the same string that was parsed.
                Assert.Equal(20 * 1024, dialog.GetFontSize());
                Assert.Equal("Serif Bold 20", dialog.Font);
                Assert.Equal(20 * 1024, dialog.FontDesc.GetSize());

                dialog.PreviewText = "Grumpy wizards";
                // Level is a flags value; Family | Size is stored and read back unchanged.
                dialog.Level = Gtk.FontChooserLevel.Family | Gtk.FontChooserLevel.Size;
                Assert.Equal("Grumpy wizards", dialog.GetPreviewText());
                Assert.Equal(Gtk.FontChooserLevel.Family | Gtk.FontChooserLevel.Size, dialog.GetLevel());

                dialog.Close();
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void FontChooserDialogShowsOnlyTheFamiliesItsFilterLetsThrough()
        {
            Gui.InProgram(() =>
            {
                var dialog = Gtk.FontChooserDialog.New("Pick a font", Program.MainWindow!);
                var seen = new HashSet<string>();
                // The filter is asked about families as the list fills; seen records every name it
                // was asked about, while only DejaVu Serif is let through.
                dialog.SetFilterFunc((family, face) =>
                {
                    seen.Add(family.GetName());
                    return family.GetName() == "DejaVu Serif";
                });

                // Cancel is answered only once a font is selected, which needs the filtered list
                // to hold a family.
                var responses = ShowAndAnswer(dialog, Gtk.ResponseType.Cancel, () => dialog.GetFont() != null);

                // Only the family that the filter let through could be selected.
                Assert.Equal("DejaVu Serif", dialog.GetFontFamily().GetName());
                // DejaVu Sans being in seen shows that the filter was asked about a family it
                // turned away.
                Assert.Contains("DejaVu Sans", seen);
                Assert.Contains("DejaVu Serif", seen);
                Assert.Equal(new[] { (int)Gtk.ResponseType.Cancel }, responses);
                dialog.Close();
                return Task.CompletedTask;
            });
        }
    }
}
