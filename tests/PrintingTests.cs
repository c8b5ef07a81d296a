/*
 * Exercises GTK's printing bindings. Page setups are built, saved to files and key files, and read
 * back. A page setup is shown in the Unix page setup dialog, and a one-page PDF is sent as a print
 * job to the file printer that the print backends list. LandscapeA4 and AssertLandscapeA4 form a
 * pair, so each round trip checks the same orientation, paper and four margins. The dialog and
 * print job tests run their bodies inside Gui.InProgram, while the page setup file and page range
 * tests call the bindings directly. Tests that write files get a Sandbox folder, which is deleted
 * when the test ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Welbetor.Linux.Xplat;
using Xunit;

namespace Welbetor.Tests
{
    /// <summary>
    /// Page setups, the page setup dialog, GTK's printers and a print job to the
    /// "Print to File" printer.
    /// </summary>
    public class PrintingTests
    {
        /// <summary>
        /// Reads the native surface's mapped state, which the dialog test polls so it knows the
        /// window is actually mapped and not only asked to show.
        /// </summary>
        [DllImport("libgtk-4.so.1")] private static extern bool gdk_surface_get_mapped(IntPtr surface);

        /// <summary>
        /// Four different margins, one of them fractional, so a round trip that drops, swaps or
        /// rounds a margin is caught by AssertLandscapeA4.
        /// </summary>
        private static Gtk.PageSetup LandscapeA4()
        {
            var setup = Gtk.PageSetup.New();
            setup.SetOrientation(Gtk.PageOrientation.Landscape);
            setup.SetPaperSize(Gtk.PaperSize.New("iso_a4"));
            setup.SetTopMargin(12.5, Gtk.Unit.Mm);
            setup.SetBottomMargin(7, Gtk.Unit.Mm);
            setup.SetLeftMargin(20, Gtk.Unit.Mm);
            setup.SetRightMargin(3.25, Gtk.Unit.Mm);
            return setup;
        }

        private static void AssertLandscapeA4(Gtk.PageSetup setup)
        {
            Assert.Equal(Gtk.PageOrientation.Landscape, setup.GetOrientation());
            Assert.Equal("iso_a4", setup.GetPaperSize().GetName());
            // Values compare to six decimal places, so a margin that comes back with tiny rounding
            // error from saving or unit conversion still matches.
            Assert.Equal(12.5, setup.GetTopMargin(Gtk.Unit.Mm), 6);
            Assert.Equal(7, setup.GetBottomMargin(Gtk.Unit.Mm), 6);
            Assert.Equal(20, setup.GetLeftMargin(Gtk.Unit.Mm), 6);
            Assert.Equal(3.25, setup.GetRightMargin(Gtk.Unit.Mm), 6);
            // Landscape turns A4 (210 x 297 mm) on its side, and its top and bottom margins with it.
            Assert.Equal(297, setup.GetPaperWidth(Gtk.Unit.Mm), 6);
            // Page width is the turned paper width less the top and bottom margins: 297 - 12.5 - 7
            // = 277.5 mm.
            Assert.Equal(297 - 12.5 - 7, setup.GetPageWidth(Gtk.Unit.Mm), 6);
            // A point is 1/72 inch and an inch is 25.4 mm, so the 20 mm left margin is 20 * 72 /
            // 25.4, about 56.69 points.
            Assert.Equal(20 * 72 / 25.4, setup.GetLeftMargin(Gtk.Unit.Points), 6);
        }

        [Fact]
        public void PageSetupSavedToAFileAndToAKeyFileLoadsBackEqual()
        {
            using var sandbox = new Sandbox();
            string file = Path.Combine(sandbox.Root, "page.ini");
            var setup = LandscapeA4();

            // ToFile reports success as a bool, and the file is then read by a new setup from
            // NewFromFile, so nothing is shared with the original object.
            Assert.True(setup.ToFile(file));
            AssertLandscapeA4(Gtk.PageSetup.NewFromFile(file)!);

            // The key file is written under the group Printing and read back two ways: through the
            // NewFromKeyFile constructor, and through LoadKeyFile into a default setup whose
            // values must all be overwritten.
            using var loaded = GLib.KeyFile.New();
            setup.ToKeyFile(loaded, "Printing");
            AssertLandscapeA4(Gtk.PageSetup.NewFromKeyFile(loaded, "Printing")!);
            var other = Gtk.PageSetup.New();
            Assert.True(other.LoadKeyFile(loaded, "Printing"));
            AssertLandscapeA4(other);
        }

        [Fact]
        public void MissingOrMalformedPageSetupFileGivesTheBindingsError()
        {
            using var sandbox = new Sandbox();
            string missing = Path.Combine(sandbox.Root, "missing.ini");
            string malformed = Path.Combine(sandbox.Root, "malformed.ini");
            // A group header with no closing bracket is not valid key file syntax, so loading this
            // text must fail.
            File.WriteAllText(malformed, "this is [not a key file\n");

            var ex = Assert.Throws<GLib.GException>(() => Gtk.PageSetup.NewFromFile(missing));
            Assert.Equal(4, ex.Code); // G_FILE_ERROR_NOENT
            // The setup is checked again after the failed LoadFile, so a failed load must leave
            // the earlier landscape A4 values in place.
            var setup = LandscapeA4();
            Assert.Throws<GLib.GException>(() => setup.LoadFile(malformed));
            AssertLandscapeA4(setup);

            // A key file without the page setup's group.
            using var keyFile = GLib.KeyFile.New();
            // The key file holds only the Printing group, so asking for Elsewhere must throw.
            setup.ToKeyFile(keyFile, "Printing");
            Assert.Throws<GLib.GException>(() => Gtk.PageSetup.NewFromKeyFile(keyFile, "Elsewhere"));
        }

        [Fact]
        public void PageSetupUnixDialogOverTheWindowReadsBackItsPageSetupAndShows()
        {
            // The body runs inside Gui.InProgram, where Program.MainWindow exists to be the
            // dialog's parent.
            Gui.InProgram(() =>
            {
                var dialog = Gtk.PageSetupUnixDialog.New("Page Setup", Program.MainWindow!);
                // GTK 4.8.3's dialog selects a paper only with the margins it lists for it, and
                // its orientation buttons don't act as one group: of the orientations set here,
                // Portrait and Reverse Landscape read back, Landscape and Reverse Portrait don't.
                var setup = Gtk.PageSetup.New();
                // The paper's own default margins are used rather than custom ones, which the
                // dialog needs before it selects A5.
                setup.SetPaperSizeAndDefaultMargins(Gtk.PaperSize.New("iso_a5"));
                setup.SetOrientation(Gtk.PageOrientation.ReverseLandscape);
                dialog.SetPageSetup(setup);
                dialog.Present();
                // Present only asks for the window to show, so this waits until the dialog has a
                // GDK surface and that surface is mapped; Pump's result is asserted, so a dialog
                // that never maps fails here.
                Assert.True(Gui.Pump(() => dialog.GetSurface() is Gdk.Surface s && gdk_surface_get_mapped(s.Handle.DangerousGetHandle())));
                Assert.True(dialog.GetVisible());
                Assert.Equal("Page Setup", dialog.GetTitle());

                // The setup is read back from the dialog, so an orientation and paper equal to
                // those set show that the dialog took them in.
                var chosen = dialog.GetPageSetup();
                Assert.Equal(Gtk.PageOrientation.ReverseLandscape, chosen.GetOrientation());
                Assert.True(chosen.GetPaperSize().IsEqual(Gtk.PaperSize.New("iso_a5")));
                // Closes the dialog so it does not stay among the program's windows after the
                // test.
                dialog.Close();
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// The printers that GTK's print backends list, enumerated until they all have answered.
        /// </summary>
        private static List<Gtk.Printer> Printers()
        {
            var printers = new List<Gtk.Printer>();
            // The callback returns false to keep enumeration going, so each printer reported is
            // collected; the final true makes EnumeratePrinters wait for the backends, so the list
            // is complete when it is returned.
            Gtk.Functions.EnumeratePrinters(printer =>
            {
                printers.Add(printer);
                return false;
            }, true);
            return printers;
        }

        /// <summary>
        /// Looks the printer up by its name; when no backend lists it, the XunitException fails the
        /// test with a message naming the package instead of a null reference.
        /// </summary>
        private static Gtk.Printer PrintToFile() => Printers().Find(p => p.GetName() == "Print to File")
            ?? throw new Xunit.Sdk.XunitException("GTK's file print backend (libgtk-4-1) lists no \"Print to File\" printer");

        [Fact]
        public void PrintBackendsListThePrintToFilePrinter()
        {
            Gui.InProgram(() =>
            {
                var printer = PrintToFile();
                // Both the Name and IsVirtual properties and their getter methods are checked, so
                // property bindings and method bindings are each shown to agree.
                Assert.Equal("Print to File", printer.Name);
                Assert.True(printer.GetIsVirtual());
                Assert.True(printer.IsVirtual);
                Assert.True(printer.GetAcceptsPdf());
                Assert.True(printer.IsAcceptingJobs());
                Assert.True(printer.GetAcceptsPs());
                Assert.True(printer.HasDetails());
                // GTK 4.8's file backend declares no capabilities of its own: the print dialog
                // handles page sets, copies and scaling for it.
                Assert.Equal((Gtk.PrintCapabilities)0, printer.GetCapabilities());
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// A one-page PDF, written out by hand with the byte offsets its cross-reference table needs.
        /// </summary>
        private static byte[] OnePagePdf()
        {
            // Objects are numbered from 1 in array order: the catalog is 1, the page tree 2 and
            // the page 3, which the 2 0 R and 3 0 R references and the trailer's /Root 1 0 R rely
            // on.
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] >>",
            };
            // The header is 9 characters long, so the first object starts at offset 9.
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                // Records each object's start before appending it; the text is all ASCII, so the
                // StringBuilder length equals the byte offset after the final encoding.
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            // The cross-reference table starts where the objects end, and startxref points at this
            // offset.
            int xref = pdf.Length;
            // The table covers objects 0 to 3, hence Length + 1 entries; entry 0 is the free-list
            // head with generation 65535, and each entry line is exactly 20 bytes as the format
            // requires.
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            foreach (int offset in offsets)
            {
                // D10 pads the offset to ten digits, so 9 becomes 0000000009.
                pdf.Append($"{offset:D10} 00000 n \n");
            }
            // /Size counts the free entry too, so it is 4 for three objects.
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        [Fact]
        public void PrintJobToThePrintToFilePrinterWritesTheOutputFile()
        {
            using var sandbox = new Sandbox();
            string source = Path.Combine(sandbox.Root, "source.pdf");
            string output = Path.Combine(sandbox.Root, "printed.pdf");
            File.WriteAllBytes(source, OnePagePdf());
            Gui.InProgram(() =>
            {
                var settings = Gtk.PrintSettings.New();
                // The file printer takes its destination as a file URI, which Uri.AbsoluteUri
                // builds from the absolute sandbox path.
                settings.Set("output-uri", new Uri(output).AbsoluteUri);
                settings.Set("output-file-format", "pdf");
                var job = Gtk.PrintJob.New("Welbetor test", PrintToFile(), settings, LandscapeA4());
                // SetSourceFile returns true when the source file is accepted for the job.
                Assert.True(job.SetSourceFile(source));

                bool completed = false;
                Gtk.PrintJob? completedJob = null;
                GLib.GException? error = null;
                // The completion callback only records its arguments; the assertions run after
                // Gui.Pump, so a failure is not thrown inside GTK's callback.
                job.Send((printJob, e) =>
                {
                    completed = true;
                    completedJob = printJob;
                    error = e;
                });
                // Pumping until completed is set lets the main loop deliver the job's completion,
                // and Pump's result is asserted, so a job that never finishes fails the test.
                Assert.True(Gui.Pump(() => completed));
                Assert.Null(error);
                Assert.Same(job, completedJob);
                Assert.Equal(Gtk.PrintStatus.Finished, job.GetStatus());
                // The output is compared byte for byte with a freshly built OnePagePdf, so the PDF
                // must come out unchanged even though the job's page setup is landscape A4.
                Assert.Equal(OnePagePdf(), File.ReadAllBytes(output));
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void PrintJobWithoutItsSourceFileGivesTheBindingsError()
        {
            using var sandbox = new Sandbox();
            Gui.InProgram(() =>
            {
                var settings = Gtk.PrintSettings.New();
                settings.Set("output-uri", new Uri(Path.Combine(sandbox.Root, "out.pdf")).AbsoluteUri);
                var job = Gtk.PrintJob.New("Missing", PrintToFile(), settings, Gtk.PageSetup.New());
                // A missing source is reported by SetSourceFile throwing GLib.GException, not by
                // it returning false.
                Assert.Throws<GLib.GException>(() => job.SetSourceFile(Path.Combine(sandbox.Root, "missing.pdf")));
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void PageRangesPassThroughThePrintSettings()
        {
            var settings = Gtk.PrintSettings.New();
            // Ranges are zero-based and inclusive; the second range is the single page 4, with
            // Start equal to End.
            var ranges = new[] { new Gtk.PageRange { Start = 0, End = 2 }, new Gtk.PageRange { Start = 4, End = 4 } };
            settings.SetPageRanges(ranges);
            // A single-page range is written as its number alone, so {4, 4} becomes 4 in the
            // page-ranges string.
            Assert.Equal("0-2,4", settings.Get("page-ranges"));

            // The string is set directly and parsed on read, so the lone 6 becomes Start = End =
            // 6.
            settings.Set("page-ranges", "1-3,6");
            var read = settings.GetPageRanges();
            Assert.Equal(new[] { (1, 3), (6, 6) }, Array.ConvertAll(read, r => (r.Start, r.End)));
            // Editing an element of the returned array does not reach the settings: the next read
            // still gives End 3.
            read[0].End = 9;
            Assert.Equal(3, settings.GetPageRanges()[0].End);

            // An empty array reads back as no ranges at all.
            settings.SetPageRanges(Array.Empty<Gtk.PageRange>());
            Assert.Empty(settings.GetPageRanges());
        }
    }
}
