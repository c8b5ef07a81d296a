/*
 * Tests that Gtk.Builder turns UI XML into live widgets, from a string or from a file, and that it
 * reports bad input as a GLib.GException. Each test runs its body through Gui.InProgram and
 * returns a completed task, since no step awaits. Tests that show a window first count the
 * toplevels and, after closing it, check that the count came back, so no window is left for later
 * tests. Callbacks that the XML names are found through a Gtk.BuilderCScope, which is set on the
 * builder before the XML is added.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Welbetor.Tests
{
    /// <summary>
    /// Gtk.Builder builds objects from UI XML, with a Gtk.BuilderCScope for the callbacks
    /// that the XML names.
    /// </summary>
    public class BuilderTests
    {
        /// <summary>
        /// One window holding a vertical box with a button and then a label; the button's clicked
        /// signal names on_button1_clicked, which the scope in the first test supplies and which
        /// the file test strips out.
        /// </summary>
        private const string Ui = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<interface>
  <object class=""GtkWindow"" id=""window1"">
    <property name=""title"">Builder</property>
    <child>
      <object class=""GtkBox"" id=""box1"">
        <property name=""orientation"">vertical</property>
        <child>
          <object class=""GtkButton"" id=""button1"">
            <property name=""label"">Press me</property>
            <signal name=""clicked"" handler=""on_button1_clicked""/>
          </object>
        </child>
        <child>
          <object class=""GtkLabel"" id=""label1"">
            <property name=""label"">Read me</property>
          </object>
        </child>
      </object>
    </child>
  </object>
</interface>";

        [Fact]
        public void BuilderBuildsWindowBoxAndButtonWhoseClickedHandlerRunsThroughTheScope()
        {
            Gui.InProgram(() =>
            {
                // Counted before anything is built, so the check at the end shows that closing the
                // window took away the toplevel this test added.
                uint toplevels = Gtk.Window.GetToplevels().GetNItems();
                int clicks = 0;
                var scope = Gtk.BuilderCScope.New();
                // Registered under the same name the XML uses; the lambda counts calls so the test
                // can see that the handler ran.
                scope.AddCallbackSymbol("on_button1_clicked", () => clicks++);
                var builder = Gtk.Builder.New();
                builder.SetScope(scope);
                // The -1 leaves the length to be found from the string, so the whole of Ui is
                // parsed.
                Assert.True(builder.AddFromString(Ui, -1));

                var button = Assert.IsType<Gtk.Button>(builder.GetObject("button1"));
                Assert.Equal("Press me", button.GetLabel());
                Assert.Equal("button1", button.GetBuildableId());
                var window = Assert.IsType<Gtk.Window>(builder.GetObject("window1"));
                Assert.Equal("Builder", window.GetTitle());
                var box = Assert.IsType<Gtk.Box>(builder.GetObject("box1"));
                Assert.Equal("box1", ((Gtk.Buildable)box).GetBuildableId());
                var label = Assert.IsType<Gtk.Label>(builder.GetObject("label1"));
                Assert.Equal("Read me", label.GetText());
                Assert.Equal("label1", ((Gtk.Buildable)label).GetBuildableId());
                // The label is the button's next sibling because the box keeps its children in the
                // order the XML gives them.
                Assert.Same(label, button.GetNextSibling());

                window.Present();
                // Activate makes the button emit clicked as a press would; the handler is reached
                // through the scope, and the pump below runs the loop until the count reaches 1.
                Assert.True(button.Activate());
                Assert.True(Gui.Pump(() => clicks == 1));
                window.Close();
                Assert.Equal(toplevels, Gtk.Window.GetToplevels().GetNItems());
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void BuilderReadsAFileAndRaisesTheErrorOfAMissingOne()
        {
            using var sandbox = new Sandbox();
            string path = Path.Combine(sandbox.Root, "window.ui");
            // The signal element is cut because NewFromFile gets no scope holding
            // on_button1_clicked, and a handler the builder cannot find is an error, as the last
            // test shows.
            File.WriteAllText(path, Ui.Replace(@"<signal name=""clicked"" handler=""on_button1_clicked""/>", ""));
            Gui.InProgram(() =>
            {
                uint toplevels = Gtk.Window.GetToplevels().GetNItems();
                var builder = Gtk.Builder.NewFromFile(path);
                var button = Assert.IsType<Gtk.Button>(builder.GetObject("button1"));
                Assert.Equal("Press me", button.GetLabel());
                // An id that the XML lacks gives null rather than an exception.
                Assert.Null(builder.GetObject("button2"));

                // The failing AddFromFile comes after the successful load, and its message names
                // the missing path.
                var error = Assert.Throws<GLib.GException>(() => builder.AddFromFile(path + ".missing"));
                Assert.Contains("window.ui.missing", error.Message);
                // An unrealized window ignores Close, so it is shown first and leaves no toplevel.
                var window = Assert.IsType<Gtk.Window>(builder.GetObject("window1"));
                window.Present();
                window.Close();
                Assert.Equal(toplevels, Gtk.Window.GetToplevels().GetNItems());
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void MalformedXmlRaisesAGExceptionAndTheBuilderStaysUsable()
        {
            Gui.InProgram(() =>
            {
                var builder = Gtk.Builder.New();
                var error = Assert.Throws<GLib.GException>(() => builder.AddFromString("<interface><object class=\"GtkButton\" id=\"b\"></interface>", -1));
                // Character 56, counting from 1, is the '>' of </interface>: 11 characters for
                // <interface> and 33 for the object tag that is never closed come first.
                Assert.StartsWith("Error on line 1 char 56", error.Message);

                // A second add on the same builder succeeds after the failed one, and its object
                // can be fetched by id.
                Assert.True(builder.AddFromString("<interface><object class=\"GtkButton\" id=\"ok\"><property name=\"label\">Fine</property></object></interface>", -1));
                Assert.Equal("Fine", Assert.IsType<Gtk.Button>(builder.GetObject("ok")).GetLabel());
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void AHandlerMissingFromTheScopeIsAnErrorNotACall()
        {
            Gui.InProgram(() =>
            {
                int calls = 0;
                var scope = Gtk.BuilderCScope.New();
                scope.AddCallbackSymbol("known", () => calls++);
                var builder = Gtk.Builder.New();
                builder.SetScope(scope);

                // CreateClosure looks the name up in the scope; a known name gives a closure
                // without calling the callback.
                Assert.NotNull(builder.CreateClosure("known", Gtk.BuilderClosureFlags.None, null));
                var missing = Assert.Throws<GLib.GException>(() => builder.CreateClosure("unknown", Gtk.BuilderClosureFlags.None, null));
                Assert.Contains("unknown", missing.Message);
                // Neither the good closure nor the failed lookup ran the callback.
                Assert.Equal(0, calls);
                return Task.CompletedTask;
            });
        }
    }
}
