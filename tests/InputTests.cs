/*
 * Drives real GTK input through the program's main loop. Each GUI test runs inside Gui.InProgram,
 * builds labels from raw gtk calls wrapped as managed widgets, and shows them side by side in a
 * titled window with Show. It then drives that window by title with xdotool. Centre turns a
 * widget's position into X window coordinates, and Drag feeds these to xdotool in eight steps.
 * Xdotool and Wait keep pumping the main loop, so GTK handles the injected events while the
 * outside process runs. The assertions read flags set by the controllers' signal handlers. The pad
 * entry test runs without the program and only checks native struct marshalling.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Xunit;

namespace Welbetor.Tests
{
    /// <summary>
    /// Drag and drop, gestures, pads and shortcut actions on GTK 4.8 under Xvfb; drags and key
    /// presses are made with xdotool.
    /// </summary>
    public class InputTests
    {
        /// <summary>
        /// Raw GTK entry points for the row of labels, called by handle because the box is never
        /// wrapped as a managed widget.
        /// </summary>
        [DllImport("libgtk-4.so.1")] private static extern IntPtr gtk_label_new(string text);
        [DllImport("libgtk-4.so.1")] private static extern IntPtr gtk_box_new(int orientation, int spacing);
        [DllImport("libgtk-4.so.1")] private static extern void gtk_box_set_homogeneous(IntPtr box, bool homogeneous);
        [DllImport("libgtk-4.so.1")] private static extern void gtk_box_append(IntPtr box, IntPtr child);
        [DllImport("libgtk-4.so.1")] private static extern bool gtk_widget_get_mapped(IntPtr widget);

        /// <summary>
        /// Keyval matched by the shortcut trigger together with the Control modifier.
        /// </summary>
        private const uint KeyS = 0x073;

        /// <summary>
        /// GType of a string GObject.Value, so the drop target below accepts only string content.
        /// </summary>
        private static readonly GObject.Type StringType = new GObject.Value("").GetGType();

        private static Gtk.Widget Label(string text)
        {
            // Wraps the new native label as a managed widget, so controllers can be added and
            // Assert.Same can compare it with what GTK hands back.
            return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Widget>(gtk_label_new(text), true);
        }

        /// <summary>
        /// A shown window titled title holding the given widgets side by side.
        /// </summary>
        private static Gtk.Window Show(string title, params Gtk.Widget[] children)
        {
            var window = Gtk.Window.New();
            window.SetTitle(title);
            window.SetDefaultSize(400, 200);
            // Orientation 0 is GTK's horizontal. Homogeneous gives every child an equal slice of
            // the width, so each label's centre lies well inside its own slice: with the 400-pixel
            // default width and two labels, each gets about 200 pixels.
            IntPtr box = gtk_box_new(0, 0);
            gtk_box_set_homogeneous(box, true);
            foreach (var child in children)
            {
                // The box exists only as a pointer, so children go in by their native handles.
                gtk_box_append(box, child.Handle.DangerousGetHandle());
            }
            // Sets the raw box as the window's child through the internal binding, because no
            // managed wrapper of the box exists.
            Gtk.Internal.Window.SetChild(window.Handle.DangerousGetHandle(), box);
            window.Present();
            // Fails the test if GTK has not mapped the window within Pump's five seconds. The
            // extra 300 ms gives the X server time to settle before xdotool searches for the
            // title.
            Assert.True(Gui.Pump(() => gtk_widget_get_mapped(window.Handle.DangerousGetHandle())));
            Wait(300);
            return window;
        }

        /// <summary>
        /// Pumps the main loop instead of sleeping, so redraws and input are still handled during
        /// the wait. Pump's five-second limit caps any wait at about five seconds.
        /// </summary>
        private static void Wait(int milliseconds)
        {
            var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            Gui.Pump(() => DateTime.UtcNow >= end);
        }

        /// <summary>
        /// Runs xdotool with the window titled title as %W, while the main loop runs.
        /// </summary>
        private static void Xdotool(string title, string commands)
        {
            // The shell takes the first visible X window whose name matches the title exactly (the
            // pattern is anchored with ^ and $) and raises it. It then runs commands with each %W
            // replaced by $W. Because of the &&, a failed search runs no commands and gives a
            // non-zero exit code.
            using var process = Process.Start(new ProcessStartInfo("sh", new[] { "-c",
                $"W=$(xdotool search --onlyvisible --name '^{title}$' | head -n 1) && xdotool windowraise $W sleep 0.2 {commands.Replace("%W", "$W")}" })
            {
                // Standard error is captured so that a failing exit code shows xdotool's message
                // as the assertion text.
                RedirectStandardError = true
            })!;
            // The injected pointer and key events are handled only while this thread's loop runs,
            // so the loop is pumped until xdotool exits. A process still running after five
            // seconds fails the test.
            Assert.True(Gui.Pump(() => process.HasExited), "xdotool did not finish");
            Assert.True(process.ExitCode == 0, process.StandardError.ReadToEnd());
        }

        /// <summary>
        /// The centre of widget in the coordinates of window's X window.
        /// </summary>
        private static string Centre(Gtk.Widget widget, Gtk.Window window)
        {
            IntPtr w = window.Handle.DangerousGetHandle();
            // Uses the point half the widget's width across and 10 pixels below its top, then
            // translates it into the window's coordinates.
            Gtk.Internal.Widget.TranslateCoordinates(widget.Handle.DangerousGetHandle(), w,
                Gtk.Internal.Widget.GetWidth(widget.Handle.DangerousGetHandle()) / 2.0, 10, out double x, out double y);
            // Adds the window's surface transform, the offset of its widgets within the X surface,
            // to get coordinates relative to the X window.
            Gtk.Internal.Native.GetSurfaceTransform(w, out double sx, out double sy);
            // Truncates to whole pixels in invariant culture. For example, 100.7, 10 with a
            // transform of 12, 40 gives "112 50".
            return string.Create(CultureInfo.InvariantCulture, $"{(int)(x + sx)} {(int)(y + sy)}");
        }

        /// <summary>
        /// Presses on from, moves to to in steps and lets go.
        /// </summary>
        private static void Drag(string title, Gtk.Window window, Gtk.Widget from, Gtk.Widget to)
        {
            string a = Centre(from, window), b = Centre(to, window);
            string[] p = a.Split(' '), q = b.Split(' ');
            // Parses both points back to integers, so the intermediate positions can be computed.
            int x0 = int.Parse(p[0]), y0 = int.Parse(p[1]), x1 = int.Parse(q[0]), y1 = int.Parse(q[1]);
            // Moves to the source, waits, and presses button 1 before any motion, so GTK sees the
            // press on the source widget.
            var steps = new System.Text.StringBuilder($"mousemove --window %W {a} sleep 0.2 mousedown 1 sleep 0.2 ");
            // Eight moves, each i/8 of the way with integer division. For x from 100 to 300 this
            // gives 125, 150, … 300, so the last move lands exactly on the target. The stepped
            // motion gives GTK pointer movement to start the drag and to track it into the target.
            for (int i = 1; i <= 8; i++)
            {
                steps.Append($"mousemove --window %W {x0 + (x1 - x0) * i / 8} {y0 + (y1 - y0) * i / 8} sleep 0.1 ");
            }
            // Pauses over the target before releasing, so the drop target has seen the pointer
            // arrive when the button comes up.
            steps.Append("sleep 0.3 mouseup 1");
            Xdotool(title, steps.ToString());
        }

        [Fact]
        public void DragFromOneLabelDeliversItsStringToTheOther()
        {
            Gui.InProgram(() =>
            {
                var from = Label("from");
                var to = Label("to");
                var iconLabel = Label("dragging");
                bool prepared = false, began = false, ended = false;
                Gtk.Widget? iconChild = null;
                string? dropped = null;

                var source = Gtk.DragSource.New();
                source.SetActions(Gdk.DragAction.Copy);
                // Supplies the drag's content when the drag starts; the target later extracts this
                // string.
                source.OnPrepare += (_, _) =>
                {
                    prepared = true;
                    return Gdk.ContentProvider.NewForValue(new GObject.Value("dragged text"));
                };
                source.OnDragBegin += (_, args) =>
                {
                    began = true;
                    // Puts iconLabel in the drag icon and reads the child back, so the test can
                    // check that GetChild returns the same managed wrapper.
                    var icon = Gtk.DragIcon.GetForDrag(args.Drag);
                    icon.SetChild(iconLabel);
                    iconChild = icon.GetChild();
                };
                source.OnDragEnd += (_, _) => ended = true;
                from.AddController(source);

                // Accepts only the string GType with the Copy action, which matches both the
                // source's action and the type of its content.
                var target = Gtk.DropTarget.New(StringType, Gdk.DragAction.Copy);
                target.OnDrop += (_, args) =>
                {
                    dropped = args.Value.Extract<string>();
                    return true;
                };
                to.AddController(target);

                var window = Show("Drag test", from, to);
                Drag("Drag test", window, from, to);
                // drag-end comes after the drop, so once it fires all the other flags are settled.
                // Pump gives up after five seconds.
                Assert.True(Gui.Pump(() => ended));

                Assert.True(prepared);
                Assert.True(began);
                Assert.Equal("dragged text", dropped);
                Assert.Same(iconLabel, iconChild);
                Assert.Same(from, source.GetWidget());
                // Once the drag has ended, the source holds no current drag.
                Assert.Null(source.GetDrag());
                window.Close();
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void NoDragStartsWhenPrepareGivesNoContentAndATargetOfAnotherTypeGetsNoDrop()
        {
            Gui.InProgram(() =>
            {
                var from = Label("from");
                var to = Label("to");
                var other = Label("other");
                bool began = false, dropped = false;

                var empty = Gtk.DragSource.New();
                // A prepare handler that returns no content provider means no drag begins, so
                // began must stay false.
                empty.OnPrepare += (_, _) => null;
                empty.OnDragBegin += (_, _) => began = true;
                from.AddController(empty);

                // A second source with fixed content and no actions set. GetActions shows that the
                // default is Copy.
                var source = Gtk.DragSource.New();
                source.SetContent(Gdk.ContentProvider.NewForValue(new GObject.Value("text")));
                to.AddController(source);
                Assert.Equal(Gdk.DragAction.Copy, source.GetActions());

                // Accepts only the GType of an integer value, so the string content of the second
                // source can never drop here.
                var target = Gtk.DropTarget.New(new GObject.Value(0).GetGType(), Gdk.DragAction.Copy);
                target.OnDrop += (_, _) => dropped = true;
                other.AddController(target);

                var window = Show("Reject test", from, to, other);
                Drag("Reject test", window, from, to);
                // Nothing signals a drag that never starts, so the test waits a fixed 300 ms
                // before checking began.
                Wait(300);
                Assert.False(began);

                bool ended = false;
                // Attached only now, so that the first, rejected drag cannot set ended.
                source.OnDragEnd += (_, _) => ended = true;
                // This drag starts and ends, but the types do not match, so the target's drop
                // handler never runs.
                Drag("Reject test", window, to, other);
                Assert.True(Gui.Pump(() => ended));
                Assert.False(dropped);
                window.Close();
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// Xvfb has no touch or pad device, so no gesture or pad action runs here.
        /// </summary>
        [Fact]
        public void GesturesAndAPadControllerAttachAndReadTheirRestState()
        {
            Gui.InProgram(() =>
            {
                var area = Label("gestures");
                var swipe = Gtk.GestureSwipe.New();
                var zoom = Gtk.GestureZoom.New();
                bool signalled = false;
                swipe.OnSwipe += (_, _) => signalled = true;
                zoom.OnScaleChanged += (_, _) => signalled = true;
                area.AddController(swipe);
                area.AddController(zoom);

                var group = Gio.SimpleActionGroup.New();
                ((Gio.ActionMap)group).AddAction(Gio.SimpleAction.New("say", null));
                // Built over group, so the entries below can name its "say" action.
                var pad = Gtk.PadController.New(group, null!);
                // An index or mode of -1 makes an entry apply to every index or mode of that kind.
                pad.SetActionEntries(new[]
                {
                    new Gtk.PadActionEntry { Type = Gtk.PadActionType.Button, Index = 0, Mode = -1, Label = "Say", ActionName = "say" },
                    new Gtk.PadActionEntry { Type = Gtk.PadActionType.Strip, Index = -1, Mode = -1, Label = "Scroll", ActionName = "say" }
                });
                pad.SetAction(Gtk.PadActionType.Ring, 0, -1, "Turn", "say");

                var window = Show("Gesture test", area);
                window.AddController(pad);
                // Without a touch or pad device nothing can fire, so a short fixed wait is enough.
                Wait(200);

                // At rest a swipe has no velocity, and a zoom's scale delta is 1.0.
                Assert.False(swipe.GetVelocity(out _, out _));
                Assert.False(swipe.IsActive());
                Assert.Equal(1.0, zoom.GetScaleDelta());
                Assert.False(zoom.IsActive());
                Assert.False(signalled);
                Assert.Same(area, zoom.GetWidget());
                Assert.Same(group, pad.ActionGroup);
                // The pad controller's widget is the window, because the controller was added to
                // the window and not to the label.
                Assert.Same(window, pad.GetWidget());
                window.Close();
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void PadActionEntriesReachNativeMemoryFieldByField()
        {
            var entries = new[]
            {
                new Gtk.PadActionEntry { Type = Gtk.PadActionType.Ring, Index = 1, Mode = 2, Label = "Turn", ActionName = "pad.turn" },
                new Gtk.PadActionEntry { Type = Gtk.PadActionType.Strip, Index = 3, Mode = -1, Label = "Slide", ActionName = "pad.slide" }
            };
            // Packs the managed entries into one owned native block, which the using declaration
            // frees at the end of the test.
            using var array = Gtk.Internal.PadActionEntryArrayOwnedHandle.Create(entries);
            // Reads two entries back from the same block through an unowned handle, as native code
            // returning them would be read.
            var back = new Gtk.Internal.PadActionEntryArrayUnownedHandle(array.DangerousGetHandle(), 2).ToArray(2);

            // On a 64-bit host each native entry takes 32 bytes: three 4-byte integers, 4 bytes of
            // padding, then two 8-byte string pointers.
            Assert.Equal(32, Marshal.SizeOf<Gtk.Internal.PadActionEntryData>());
            Assert.Equal((Gtk.PadActionType.Strip, 3, -1, "Slide", "pad.slide"),
                (back[1].Type, back[1].Index, back[1].Mode, back[1].Label, back[1].ActionName));
            Assert.Equal((Gtk.PadActionType.Ring, 1, 2, "Turn", "pad.turn"),
                (back[0].Type, back[0].Index, back[0].Mode, back[0].Label, back[0].ActionName));
            GC.KeepAlive(entries);
        }

        [Fact]
        public void KeyPressActivatesTheNamedActionOfItsShortcut()
        {
            Gui.InProgram(() =>
            {
                int said = 0, never = 0;
                var group = Gio.SimpleActionGroup.New();
                var say = Gio.SimpleAction.New("say", null);
                say.OnActivate += (_, _) => said++;
                var other = Gio.SimpleAction.New("never", null);
                other.OnActivate += (_, _) => never++;
                ((Gio.ActionMap)group).AddAction(say);
                ((Gio.ActionMap)group).AddAction(other);

                // The name resolves through action groups inserted on the widget and its
                // ancestors. The window inserts group under the prefix "win".
                var named = Gtk.NamedAction.New("win.say");
                var trigger = Gtk.KeyvalTrigger.New(KeyS, Gdk.ModifierType.ControlMask);
                var controller = Gtk.ShortcutController.New();
                controller.AddShortcut(Gtk.Shortcut.New(trigger, named));
                // A NeverTrigger never matches, so "never" must stay at 0.
                controller.AddShortcut(Gtk.Shortcut.New(Gtk.NeverTrigger.Get(), Gtk.NamedAction.New("win.never")));

                var window = Show("Shortcut test", Label("keys"));
                window.InsertActionGroup("win", group);
                window.AddController(controller);
                // Focuses the window, presses Control+S (which matches the trigger), then presses
                // s alone, which lacks Control and must not activate the action.
                Xdotool("Shortcut test", "windowfocus --sync %W sleep 0.3 key ctrl+s sleep 0.2 key s");
                Assert.True(Gui.Pump(() => said > 0));
                // A further wait, so that any second activation from the plain s would be counted
                // before the asserts.
                Wait(300);

                Assert.Equal(1, said);
                Assert.Equal(0, never);
                Assert.Equal("win.say", named.GetActionName());
                Assert.Equal("win.say", named.ActionName);
                window.Close();
                return Task.CompletedTask;
            });
        }
    }
}
