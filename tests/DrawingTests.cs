/*
 * Tests drawing in GTK: a DrawingArea's draw function and resize signal, a GLArea's render signal,
 * context and error, and Gtk.Snapshot recording into render nodes and paintables. Widget tests put
 * the widget in a window of its own through Show, wait on counts kept by signal handlers through
 * Gui.Pump, and close the window at the end. Checks that something must not happen run the loop
 * for a fixed time with PumpFor, then compare against a count taken before. The GL test calls
 * libGL directly inside the render handler, where GTK has made the area's context current, to
 * clear and read back one pixel.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Xunit;

namespace Welbetor.Tests
{
    /// <summary>
    /// DrawingArea, GLArea and Snapshot, run in the program on GTK 4.8.
    /// </summary>
    public class DrawingTests
    {
        [DllImport("libGL.so.1")] private static extern void glClearColor(float red, float green, float blue, float alpha);
        [DllImport("libGL.so.1")] private static extern void glClear(uint mask);
        [DllImport("libGL.so.1")] private static extern void glReadPixels(int x, int y, int width, int height, uint format, uint type, byte[] pixels);

        /// <summary>
        /// Standard OpenGL values: the colour buffer bit for glClear, and RGBA with one unsigned
        /// byte per channel for glReadPixels.
        /// </summary>
        private const uint GL_COLOR_BUFFER_BIT = 0x4000;
        private const uint GL_RGBA = 0x1908;
        private const uint GL_UNSIGNED_BYTE = 0x1401;

        /// <summary>
        /// A window of its own around child, shown; the caller closes it.
        /// </summary>
        private static Gtk.Window Show(Gtk.Widget child)
        {
            var window = Gtk.Window.New();
            window.SetChild(child);
            window.Present();
            return window;
        }

        /// <summary>
        /// Runs the main loop for a while, for checks that something does not happen.
        /// </summary>
        private static void PumpFor(int milliseconds)
        {
            var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            // The result is ignored: the condition turns true only when the time is up, so this
            // just keeps the loop running that long.
            Gui.Pump(() => DateTime.UtcNow >= end);
        }

        private static Gdk.RGBA Color(string spec)
        {
            var color = new Gdk.RGBA();
            // Parse takes names such as "red" or "black"; a spec it cannot read fails the test
            // here.
            Assert.True(color.Parse(spec));
            return color;
        }

        private static Graphene.Rect Rect(float x, float y, float width, float height) => new Graphene.Rect().Init(x, y, width, height);

        private static (float X, float Y, float Width, float Height) Bounds(Gsk.RenderNode node)
        {
            node.GetBounds(out var bounds);
            return (bounds.GetX(), bounds.GetY(), bounds.GetWidth(), bounds.GetHeight());
        }

        [Fact]
        public void DrawingAreaDrawsItsContentSizeAndReportsResize()
        {
            Gui.InProgram(async () =>
            {
                var area = Gtk.DrawingArea.New();
                area.ContentWidth = 120;
                area.ContentHeight = 80;
                var draws = new List<(bool HasContext, int Width, int Height)>();
                // Records each call's size and whether the cairo context handle is valid, then
                // fills the whole area red.
                area.SetDrawFunc((drawingArea, cr, width, height) =>
                {
                    Assert.Same(area, drawingArea);
                    draws.Add((!cr.Handle.IsInvalid, width, height));
                    cr.SetSourceRgb(1, 0, 0);
                    cr.Rectangle(0, 0, width, height);
                    cr.Fill();
                });
                var resizes = new List<(int, int)>();
                area.OnResize += (_, args) => resizes.Add((args.Width, args.Height));

                var window = Show(area);
                Assert.True(Gui.Pump(() => draws.Count > 0));
                // The first draw gets the content size set before showing, 120 by 80, and resize
                // has reported the same size.
                Assert.Equal((true, 120, 80), draws[^1]);
                Assert.Equal((120, 80), resizes[^1]);
                Assert.Equal(120, area.GetContentWidth());

                // A larger content size grows the window, and the area gets the new size.
                area.SetContentWidth(200);
                area.SetContentHeight(150);
                // The area is resized and then redrawn at the new size; both are waited for,
                // because they come on later passes of the loop.
                Assert.True(Gui.Pump(() => resizes[^1] == (200, 150)));
                Assert.True(Gui.Pump(() => draws[^1] == (true, 200, 150)));
                window.Close();
            });
        }

        [Fact]
        public void ReplacedDrawFunctionIsNoLongerCalledAndItsFailuresAreReported()
        {
            Gui.InProgram(async () =>
            {
                var area = Gtk.DrawingArea.New();
                area.ContentWidth = 50;
                area.ContentHeight = 50;
                int first = 0, second = 0;
                area.SetDrawFunc((_, _, _, _) => first++);
                var window = Show(area);
                Assert.True(Gui.Pump(() => first > 0));

                // Setting another function redraws with it; the first one is dropped.
                int before = first;
                var failures = new List<Exception>();
                // Kept in a variable so the same delegate can be removed in finally; the event is
                // static, so a handler left behind would collect other tests' failures.
                EventHandler<Exception> report = (_, e) => failures.Add(e);
                GLib.UnhandledException.OnUnhandledException += report;
                try
                {
                    area.SetDrawFunc((_, _, _, _) =>
                    {
                        second++;
                        throw new InvalidOperationException("draw failed");
                    });
                    // The throwing function has run; the old one stayed at its count, and the
                    // thrown exception reached the handler instead of ending the program.
                    Assert.True(Gui.Pump(() => second > 0));
                    Assert.Equal(before, first);
                    Assert.IsType<InvalidOperationException>(Assert.Single(failures));
                }
                finally
                {
                    GLib.UnhandledException.OnUnhandledException -= report;
                }

                // No function: the area draws nothing and the program goes on.
                area.SetDrawFunc(null);
                // Changing the content width asks for a new layout and draw, so any draw function
                // still in place would run during PumpFor.
                area.ContentWidth = 60;
                PumpFor(300);
                // Still exactly 1: the throwing function was not called again after it was
                // replaced by null.
                Assert.Equal(1, second);
                window.Close();
            });
        }

        [Fact]
        public void GLAreaRendersWithItsContextOnMesa()
        {
            Gui.InProgram(async () =>
            {
                var area = Gtk.GLArea.New();
                // Version 3.2 and a depth buffer are asked for before the area is shown; the
                // getters read back what was set.
                area.SetRequiredVersion(3, 2);
                area.HasDepthBuffer = true;
                area.GetRequiredVersion(out int major, out int minor);
                Assert.Equal((3, 2), (major, minor));
                Assert.True(area.GetHasDepthBuffer());
                // AutoRender is on by default, so the area renders when shown without a
                // QueueRender.
                Assert.True(area.AutoRender);

                Gdk.GLContext? rendered = null;
                byte[] pixel = new byte[4];
                area.OnRender += (sender, args) =>
                {
                    rendered = args.Context;
                    glClearColor(0, 1, 0, 1);
                    glClear(GL_COLOR_BUFFER_BIT);
                    // Reads the bottom-left pixel right after clearing to opaque green, so it
                    // should hold 0, 255, 0, 255 in RGBA order.
                    glReadPixels(0, 0, 1, 1, GL_RGBA, GL_UNSIGNED_BYTE, pixel);
                    // Returning true marks the frame as drawn by this handler.
                    return true;
                };
                int width = 0, height = 0;
                area.OnResize += (_, args) => (width, height) = (args.Width, args.Height);

                var window = Show(area);
                // The size is set after Present; the pump waits until the area has both rendered
                // and got a non-zero size, which must end up 160 by 120.
                window.SetDefaultSize(160, 120);
                Assert.True(Gui.Pump(() => rendered != null && width > 0));
                Assert.Null(area.GetError());
                Assert.Same(area.GetContext(), rendered);
                Assert.Same(rendered, area.Context);
                rendered!.GetVersion(out int glMajor, out int glMinor);
                // Folds the version into one number: 3.2 gives 32 and 4.6 gives 46, so any context
                // at or above the required 3.2 passes.
                Assert.True(glMajor * 10 + glMinor >= 32, $"GL {glMajor}.{glMinor}");
                Assert.Equal(new byte[] { 0, 255, 0, 255 }, pixel);
                Assert.Equal((160, 120), (width, height));
                window.Close();
            });
        }

        [Fact]
        public void GLAreaWithAnErrorSetReadsItBackAndStopsRendering()
        {
            Gui.InProgram(async () =>
            {
                var area = Gtk.GLArea.New();
                int renders = 0;
                area.OnRender += (_, _) =>
                {
                    renders++;
                    return true;
                };
                var window = Show(area);
                Assert.True(Gui.Pump(() => renders > 0));

                // A quark for a test-only error domain; the code 7 and the message only need to
                // come back unchanged.
                uint domain = GLib.Functions.QuarkFromString("welbetor-test-error");
                area.SetError(GLib.Error.NewLiteral(domain, 7, "shaders failed to compile"));
                var error = area.GetError();
                Assert.NotNull(error);
                Assert.Equal(7, error.Code);
                Assert.Equal("shaders failed to compile", error.Message);

                // While the error is set the area shows it instead of rendering.
                int before = renders;
                // A render is asked for, but with the error set the count must not change over the
                // next 300 ms.
                area.QueueRender();
                PumpFor(300);
                Assert.Equal(before, renders);

                // Clearing the error lets rendering resume, which the next QueueRender shows.
                area.SetError(null!);
                Assert.Null(area.GetError());
                area.QueueRender();
                Assert.True(Gui.Pump(() => renders > before));
                window.Close();
            });
        }

        [Fact]
        public void SnapshotRecordsColourTranslateClipAndBorderIntoANode()
        {
            Gui.InProgram(async () =>
            {
                var snapshot = Gtk.Snapshot.New();
                snapshot.AppendColor(Color("red"), Rect(0, 0, 100, 50));
                // Everything recorded after this is offset by (10, 20), including the border after
                // Pop, since Pop ends only the clip.
                snapshot.Translate(new Graphene.Point().Init(10, 20));
                snapshot.PushClip(Rect(0, 0, 40, 40));
                // Without the clip this would reach down to 20 + 80.
                snapshot.AppendColor(Color("blue"), Rect(0, 0, 80, 80));
                snapshot.Pop();
                // A 60 by 60 outline with corners of radius 5; after the translation it runs from
                // (10, 20) to (70, 80).
                var outline = new Gsk.RoundedRect().InitFromRect(Rect(0, 0, 60, 60), 5);
                var black = Color("black");
                snapshot.AppendBorder(outline, new float[] { 2, 2, 2, 2 }, new[] { black, black, black, black });

                var node = snapshot.FreeToNode();
                // The bounds are the union of all recorded parts: red (0..100, 0..50), blue
                // clipped to (10..50, 20..60) and the border (10..70, 20..80), giving x from 0 to
                // 100 and y from 0 to 80.
                Assert.Equal((0f, 0f, 100f, 80f), Bounds(node));
                snapshot.Dispose();

                var recorder = Gtk.Snapshot.New();
                recorder.AppendColor(Color("green"), Rect(0, 0, 30, 20));
                // Given a size, the paintable reports it as its intrinsic size, 30 by 20.
                var paintable = recorder.ToPaintable(new Graphene.Size().Init(30, 20));
                Assert.Equal((30, 20), (paintable.GetIntrinsicWidth(), paintable.GetIntrinsicHeight()));
            });
        }

        [Fact]
        public void SnapshotEdgeCases()
        {
            Gui.InProgram(async () =>
            {
                // Nothing recorded gives no node.
                var empty = Gtk.Snapshot.New();
                Assert.Null(empty.ToNode());

                // Without a size the paintable takes the recorded bounds.
                var snapshot = Gtk.Snapshot.New();
                snapshot.AppendColor(Color("red"), Rect(5, 5, 45, 25));
                var paintable = snapshot.ToPaintable(null!);
                // The red rectangle reaches 5 + 45 = 50 across and 5 + 25 = 30 down; the
                // paintable's size runs from the origin to those far edges.
                Assert.Equal((50, 30), (paintable.GetIntrinsicWidth(), paintable.GetIntrinsicHeight()));
            });
        }
    }
}
