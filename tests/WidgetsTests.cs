/*
 * Uses the Gtk bindings inside the running program: each test builds widgets, sets properties
 * through setters or property accessors, and reads them back through getters. Behaviour that needs
 * a mapped widget goes through Show, after which Gui.Pump runs the main loop until a condition
 * holds. Settle instead runs the loop for a fixed time, to confirm that something does not happen.
 * Texts lists the label texts of a container's direct children, in order. Each test destroys the
 * windows it creates and returns a completed task to Gui.InProgram.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xunit;

namespace Welbetor.Tests
{
    /// <summary>
    /// The Gtk bindings of boxes, buttons, labels, scales, scrolling, popovers and window parts,
    /// used as a library user uses them inside the running program.
    /// </summary>
    public class WidgetsTests
    {
        /// <summary>
        /// A new window around child, shown; the caller destroys it.
        /// </summary>
        private static Gtk.Window Show(Gtk.Widget child, int width = 300, int height = 200)
        {
            // The window is sized before the child is set and the window presented, so the layout
            // starts at the requested size.
            var window = Gtk.Window.New();
            window.SetDefaultSize(width, height);
            window.SetChild(child);
            window.Present();
            // Waits until the child is mapped, so callers can rely on surfaces, allocations and
            // drawing. Otherwise the test fails here.
            Assert.True(Gui.Pump(() => child.GetMapped()), "the widget was not shown");
            return window;
        }

        /// <summary>
        /// Runs the main loop for a while, for things that must not happen.
        /// </summary>
        private static void Settle(int milliseconds)
        {
            // Pump's condition turns true only after the deadline, so the loop keeps running
            // events until the time is up. The result of Pump is ignored because running out the
            // time is the point.
            var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            Gui.Pump(() => DateTime.UtcNow > end);
        }

        private static List<string> Texts(Gtk.Widget parent)
        {
            var texts = new List<string>();
            // Follows first child and next sibling, so only direct children are read, in display
            // order.
            for (var child = parent.GetFirstChild(); child != null; child = child.GetNextSibling())
            {
                // The cast throws InvalidCastException for any child that is not a Label, so
                // callers pass containers holding labels only.
                texts.Add(((Gtk.Label)child).GetText());
            }
            return texts;
        }

        [Fact]
        public void BoxKeepsItsChildrenInOrderWithSpacingHomogeneousAndBaseline()
        {
            Gui.InProgram(() =>
            {
                var box = Gtk.Box.New(Gtk.Orientation.Vertical, 6);
                var a = Gtk.Label.New("a");
                var b = Gtk.Label.New("b");
                var c = Gtk.Label.New("c");
                // Trace: appending gives a b c; Prepend gives p a b c; inserting i after a gives p
                // a i b c. Reordering c after null moves it to the front, c p a i b, and removing
                // b leaves c p a i.
                box.Append(a);
                box.Append(b);
                box.Append(c);
                box.Prepend(Gtk.Label.New("p"));
                box.InsertChildAfter(Gtk.Label.New("i"), a);
                box.ReorderChildAfter(c, null);
                box.Remove(b);

                Assert.Equal(new[] { "c", "p", "a", "i" }, Texts(box));
                Assert.Same(c, box.GetFirstChild());
                Assert.Same(box, a.GetParent());
                // A removed child is no longer parented, while a stays with the box.
                Assert.Null(b.GetParent());
                Assert.Equal(6, box.GetSpacing());
                // Setting the Spacing property and calling GetSpacing reach the same value.
                box.Spacing = 9;
                Assert.Equal(9, box.GetSpacing());
                box.SetHomogeneous(true);
                Assert.True(box.Homogeneous);
                box.SetBaselinePosition(Gtk.BaselinePosition.Bottom);
                Assert.Equal(Gtk.BaselinePosition.Bottom, box.GetBaselinePosition());
                Assert.Equal(Gtk.Orientation.Vertical, box.GetOrientation());

                // The box lays its children out through its own BoxLayout, which holds its settings.
                var layout = Assert.IsType<Gtk.BoxLayout>(box.GetLayoutManager());
                Assert.Same(box, layout.GetWidget());
                // The layout reports spacing as unsigned, hence 9u for the box's 9.
                Assert.Equal(9u, layout.GetSpacing());
                Assert.True(layout.GetHomogeneous());
                Assert.Equal(Gtk.BaselinePosition.Bottom, layout.GetBaselinePosition());
                // The orientation set on the layout is what the box reports, so the two share this
                // setting.
                layout.SetOrientation(Gtk.Orientation.Horizontal);
                Assert.Equal(Gtk.Orientation.Horizontal, box.GetOrientation());
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void ButtonReportsClicksToItsHandlerUntilRemoved()
        {
            Gui.InProgram(() =>
            {
                var button = Gtk.Button.NewWithLabel("OK");
                Assert.Equal("OK", button.GetLabel());
                // The icon name replaces the label, and the child set next replaces both.
                button.SetIconName("document-save");
                Assert.Equal("document-save", button.GetIconName());
                var child = Gtk.Label.New("custom");
                button.SetChild(child);
                Assert.Same(child, button.GetChild());

                var window = Show(button);
                int clicks = 0;
                // The handler is kept in a variable so that the same delegate can be removed with
                // -= below.
                GObject.SignalHandler<Gtk.Button> onClicked = (sender, _) =>
                {
                    Assert.Same(button, sender);
                    clicks++;
                };
                button.OnClicked += onClicked;
                // Activate emits clicked and returns true; the count is read after pumping the
                // main loop.
                Assert.True(button.Activate());
                Assert.True(Gui.Pump(() => clicks == 1));

                button.OnClicked -= onClicked;
                // Activated again after the handler was removed. Settle gives a late click 500 ms
                // to arrive, and the count must stay at 1.
                button.Activate();
                Settle(500);
                Assert.Equal(1, clicks);
                window.Destroy();
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void LabelShowsMarkupMnemonicsWrappingAndSelection()
        {
            Gui.InProgram(() =>
            {
                var label = Gtk.Label.New("plain");
                Assert.Equal("plain", label.GetText());
                // Markup parsing strips the tags from the text, while GetLabel keeps the markup
                // source and use-markup is turned on.
                label.SetMarkup("<b>x</b>");
                Assert.Equal("x", label.GetText());
                Assert.Equal("<b>x</b>", label.GetLabel());
                Assert.True(label.GetUseMarkup());

                var mnemonic = Gtk.Label.NewWithMnemonic("_Save");
                // The underscore marks S as the mnemonic: the text drops it, and the keyval is
                // that of 'S' (83).
                Assert.Equal("Save", mnemonic.GetText());
                Assert.Equal((uint)'S', mnemonic.GetMnemonicKeyval());

                label.SetWrap(true);
                Assert.True(label.GetWrap());
                label.SetWrapMode(Pango.WrapMode.Char);
                Assert.Equal(Pango.WrapMode.Char, label.GetWrapMode());
                label.SetEllipsize(Pango.EllipsizeMode.End);
                Assert.Equal(Pango.EllipsizeMode.End, label.Ellipsize);
                label.SetLines(2);
                Assert.Equal(2, label.GetLines());

                var selectable = Gtk.Label.New("hello world");
                selectable.SetSelectable(true);
                Assert.True(selectable.GetSelectable());
                // Characters 6 to 11 of "hello world" are "world", and GetSelectionBounds returns
                // them when a selection exists.
                selectable.SelectRegion(6, 11);
                Assert.True(selectable.GetSelectionBounds(out int start, out int end));
                Assert.Equal((6, 11), (start, end));
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void ScaleShowsItsValueThroughTheFormatFunction()
        {
            Gui.InProgram(() =>
            {
                // Range 0 to 100 with step 5. The value 40 set next lies within it and reads back
                // unchanged, also through the adjustment.
                var scale = Gtk.Scale.NewWithRange(Gtk.Orientation.Horizontal, 0, 100, 5);
                scale.SetValue(40);
                Assert.Equal(40, scale.GetValue());
                Assert.Equal(40, scale.GetAdjustment().GetValue());
                scale.SetDigits(1);
                Assert.Equal(1, scale.Digits);
                scale.SetDrawValue(true);
                Assert.True(scale.GetDrawValue());
                scale.ValuePos = Gtk.PositionType.Left;
                Assert.Equal(Gtk.PositionType.Left, scale.GetValuePos());
                // Marks with and without markup text, then cleared, so none remain when the scale
                // is shown.
                scale.AddMark(50, Gtk.PositionType.Bottom, "half");
                scale.AddMark(0, Gtk.PositionType.Top, null);
                scale.ClearMarks();

                var values = new List<double>();
                // Receives the scale and each value to display. {value:0} rounds to whole numbers,
                // so 40 shows as "40 percent" even with one digit set above.
                scale.SetFormatValueFunc((sender, value) =>
                {
                    Assert.Same(scale, sender);
                    values.Add(value);
                    return $"{value:0} percent";
                });
                var window = Show(scale);
                // The format function is only called once the shown scale lays out its value.
                Assert.True(Gui.Pump(() => values.Count > 0));
                Assert.Contains(40.0, values);
                // The drawn value's layout holds the string returned by the format function.
                Assert.Equal("40 percent", scale.GetLayout().GetText());
                window.Destroy();
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void ScaleButtonsReportValueChangesAndHoldTheirParts()
        {
            Gui.InProgram(() =>
            {
                // Range 0 to 100 with step 10 and two icon names, read back later through Icons.
                var button = Gtk.ScaleButton.New(0, 100, 10, new[] { "audio-volume-muted", "audio-volume-high" });
                button.SetValue(30);
                Assert.Equal(30, button.GetValue());
                Assert.Equal(30, button.GetAdjustment().GetValue());

                var adjustment = Gtk.Adjustment.New(5, 0, 10, 1, 1, 0);
                // The new adjustment replaces the old one, so the button now reports that
                // adjustment's value, 5.
                button.SetAdjustment(adjustment);
                Assert.Same(adjustment, button.GetAdjustment());
                Assert.Equal(5, button.Value);

                var changes = new List<double>();
                button.OnValueChanged += (_, args) => changes.Add(args.Value);
                button.SetValue(7);
                // Checked right after SetValue without pumping, so value-changed is emitted during
                // the call.
                Assert.Equal(new[] { 7.0 }, changes);
                // Changing the adjustment directly also reaches the button's handler, with the new
                // value 2.
                adjustment.SetValue(2);
                Assert.Equal(new[] { 7.0, 2.0 }, changes);

                Assert.IsAssignableFrom<Gtk.Widget>(button.GetPopup());
                Assert.IsAssignableFrom<Gtk.Widget>(button.GetPlusButton());
                Assert.IsAssignableFrom<Gtk.Widget>(button.GetMinusButton());

                Assert.Equal(new[] { "audio-volume-muted", "audio-volume-high" }, button.Icons);
                button.Icons = new[] { "audio-volume-low" };
                Assert.Equal(new[] { "audio-volume-low" }, button.Icons);

                var volume = Gtk.VolumeButton.New();
                volume.SetValue(0.25);
                Assert.Equal(0.25, volume.GetValue());
                // A volume button works on 0 to 1, so 0.25 reads back as is and the upper bound is
                // 1.
                Assert.Equal(1, volume.GetAdjustment().GetUpper());
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void ScrolledWindowScrollsAViewportToTheBottomEdge()
        {
            Gui.InProgram(() =>
            {
                var content = Gtk.Label.New("tall");
                // 2000 pixels of height make the content far taller than the 200-pixel window, so
                // there is room to scroll.
                content.SetSizeRequest(100, 2000);
                // The viewport starts without adjustments; once inside the scrolled window it
                // shares the window's vertical adjustment, as checked below.
                var viewport = Gtk.Viewport.New(null!, null!);
                viewport.SetChild(content);
                Assert.Same(content, viewport.GetChild());
                var scrolled = Gtk.ScrolledWindow.New();
                scrolled.SetChild(viewport);
                Assert.Same(viewport, scrolled.GetChild());
                // No horizontal scrollbar and a vertical one always shown.
                scrolled.SetPolicy(Gtk.PolicyType.Never, Gtk.PolicyType.Always);
                Assert.Equal(Gtk.PolicyType.Never, scrolled.HscrollbarPolicy);
                Assert.Equal(Gtk.PolicyType.Always, scrolled.VscrollbarPolicy);
                scrolled.SetMinContentHeight(120);
                Assert.Equal(120, scrolled.GetMinContentHeight());

                var edges = new List<Gtk.PositionType>();
                scrolled.OnEdgeReached += (_, args) => edges.Add(args.Pos);
                var window = Show(scrolled, 200, 200);
                var vadjustment = scrolled.GetVadjustment();
                Assert.Same(vadjustment, viewport.GetVadjustment());
                // Waits for layout: until allocation the adjustment has no page size, and upper
                // must exceed page size for a scroll to be possible.
                Assert.True(Gui.Pump(() => vadjustment.GetUpper() > vadjustment.GetPageSize() && vadjustment.GetPageSize() > 0));

                // upper minus page size is the largest scroll position (for example 2000 - 200 =
                // 1800), and reaching it emits edge-reached at the bottom.
                vadjustment.SetValue(vadjustment.GetUpper() - vadjustment.GetPageSize());
                Assert.True(Gui.Pump(() => edges.Contains(Gtk.PositionType.Bottom)));
                window.Destroy();
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void PopoverPopsUpOnAShownButtonAndReportsClosing()
        {
            Gui.InProgram(() =>
            {
                var button = Gtk.Button.NewWithLabel("menu");
                var popover = Gtk.Popover.New();
                var content = Gtk.Label.New("inside");
                popover.SetChild(content);
                Assert.Same(content, popover.GetChild());
                // The popover is attached to the button, so it is unparented again below before
                // the window is destroyed.
                popover.SetParent(button);
                popover.Position = Gtk.PositionType.Bottom;
                Assert.Equal(Gtk.PositionType.Bottom, popover.GetPosition());
                int closed = 0;
                popover.OnClosed += (_, _) => closed++;
                // Popup needs the button to be shown, so the window is presented first.
                var window = Show(button);

                popover.Popup();
                // Popup is asynchronous; the loop waits for the popover to be visible and its
                // content mapped.
                Assert.True(Gui.Pump(() => popover.GetVisible() && content.GetMapped()));
                Assert.NotNull(popover.GetSurface());
                popover.Popdown();
                // Popdown hides the popover and emits closed exactly once.
                Assert.True(Gui.Pump(() => !popover.GetVisible() && closed == 1));

                popover.Unparent();
                window.Destroy();
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void PopoverMenuShowsTheItemsOfItsModel()
        {
            Gui.InProgram(() =>
            {
                var menu = Gio.Menu.New();
                menu.Append("Open", "app.open");
                menu.Append("Quit", "app.quit");
                var popover = Gtk.PopoverMenu.NewFromModel(menu);
                Assert.Same(menu, popover.GetMenuModel());
                var button = Gtk.Button.NewWithLabel("menu");
                popover.SetParent(button);
                var window = Show(button);

                popover.Popup();
                Assert.True(Gui.Pump(() => popover.GetVisible()));
                var labels = new List<string>();
                // Visits every descendant depth first and collects the text of each Label. This
                // yields the item labels in model order, and exactly those two, with no other
                // labels in the tree.
                void Walk(Gtk.Widget parent)
                {
                    for (var child = parent.GetFirstChild(); child != null; child = child.GetNextSibling())
                    {
                        if (child is Gtk.Label label)
                        {
                            labels.Add(label.GetText());
                        }
                        Walk(child);
                    }
                }
                Walk(popover);
                Assert.Equal(new[] { "Open", "Quit" }, labels);
                popover.Unparent();
                window.Destroy();
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void WindowPartsKeepTheirLayoutChildAndGroup()
        {
            Gui.InProgram(() =>
            {
                var controls = Gtk.WindowControls.New(Gtk.PackType.Start);
                Assert.Equal(Gtk.PackType.Start, controls.GetSide());
                // The string is in GTK's decoration layout form, with buttons before the colon
                // placed on the start side.
                controls.SetDecorationLayout("close,minimize:");
                Assert.Equal("close,minimize:", controls.GetDecorationLayout());
                // Setting null clears the layout, and the getter then returns null.
                controls.SetDecorationLayout(null);
                Assert.Null(controls.GetDecorationLayout());

                var handle = Gtk.WindowHandle.New();
                var child = Gtk.Label.New("title");
                handle.SetChild(child);
                Assert.Same(child, handle.GetChild());

                var group = Gtk.WindowGroup.New();
                var first = Gtk.Window.New();
                var second = Gtk.Window.New();
                Assert.False(first.HasGroup());
                group.AddWindow(first);
                group.AddWindow(second);
                Assert.Same(group, first.GetGroup());
                Assert.Same(group, second.GetGroup());
                group.RemoveWindow(first);
                Assert.False(first.HasGroup());
                // After removal the window reports no group of its own, and GetGroup returns a
                // different group from the one it left, while the second window stays in it.
                Assert.NotSame(group, first.GetGroup());
                Assert.Same(group, second.GetGroup());
                first.Destroy();
                second.Destroy();
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void PresentedWindowIsANativeWithSurfaceAndRenderer()
        {
            Gui.InProgram(() =>
            {
                var window = Show(Gtk.Label.New("native"));
                // The presented window is used through its Gtk.Native interface.
                Gtk.Native native = window;
                Assert.NotNull(native.GetSurface());
                Assert.NotNull(native.GetRenderer());
                // The offset between the surface and the window's own coordinates is expected to
                // be non-negative on both axes.
                native.GetSurfaceTransform(out double x, out double y);
                Assert.True(x >= 0 && y >= 0, $"transform {x}, {y}");
                window.Destroy();
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void HiddenWindowHasNoSurface()
        {
            Gui.InProgram(() =>
            {
                var window = Gtk.Window.New();
                // A window that was never presented has no surface.
                Assert.Null(window.GetSurface());
                window.Destroy();
                return Task.CompletedTask;
            });
        }
    }
}
