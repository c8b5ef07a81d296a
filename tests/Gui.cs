using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Welbetor.Linux.Xplat;
using Xunit;

namespace Welbetor.Tests
{
    /// <summary>
    /// Runs a test's body inside the program as its start runs it: Program.Main on the test's
    /// thread, the body once the main window is up, then the main window closed, which must end
    /// the program with exit code 0.
    /// </summary>
    public static class Gui
    {
        private delegate bool SourceFunc(IntPtr data);

        [DllImport("libglib-2.0.so.0")]
        private static extern uint g_timeout_add(uint interval, SourceFunc function, IntPtr data);

        [DllImport("libglib-2.0.so.0")]
        private static extern bool g_main_context_iteration(IntPtr context, bool mayBlock);

        [DllImport("libglib-2.0.so.0")]
        private static extern bool g_source_remove(uint id);

        public static void InProgram(Func<Task> body)
        {
            Gtk.Window? before = Program.MainWindow;
            Exception? failure = null;
            bool started = false;
            SourceFunc poll = _ =>
            {
                if (started || Program.MainWindow == null || Program.MainWindow == before)
                {
                    return !started;
                }
                started = true;
                SynchronizationContext.SetSynchronizationContext(null);
                Run(body).ContinueWith(task =>
                {
                    failure = task.Exception?.InnerException;
                    Later(() => Program.MainWindow!.Close());
                }, TaskContinuationOptions.ExecuteSynchronously);
                return false;
            };
            g_timeout_add(20, poll, IntPtr.Zero);
            // A body that never ends fails the test instead of hanging the run.
            SourceFunc watchdog = _ =>
            {
                failure ??= new TimeoutException("the test's body did not finish in time");
                Program.MainWindow?.Close();
                return false;
            };
            uint watchdogId = g_timeout_add(90000, watchdog, IntPtr.Zero);
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            int exitCode = Program.Main(Array.Empty<string>());
            SynchronizationContext.SetSynchronizationContext(context);
            GC.KeepAlive(poll);
            g_source_remove(watchdogId);
            GC.KeepAlive(watchdog);
            if (failure != null)
            {
                throw new AggregateException(failure);
            }
            Assert.True(started, "the main window did not come up");
            Assert.Equal(0, exitCode);
        }

        private static async Task Run(Func<Task> body) => await body();

        private static readonly System.Collections.Generic.List<SourceFunc> Pending = new();

        /// <summary>
        /// Runs action from the main loop after delay milliseconds.
        /// </summary>
        public static void Later(Action action, uint delay = 0)
        {
            SourceFunc once = null!;
            once = _ =>
            {
                Pending.Remove(once);
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    GLib.UnhandledException.Raise(e);
                }
                return false;
            };
            Pending.Add(once);
            g_timeout_add(delay, once, IntPtr.Zero);
        }

        /// <summary>
        /// Runs the main loop until condition holds or five seconds pass.
        /// </summary>
        public static bool Pump(Func<bool> condition)
        {
            var end = DateTime.UtcNow.AddSeconds(5);
            while (!condition() && DateTime.UtcNow < end)
            {
                g_main_context_iteration(IntPtr.Zero, false);
                Thread.Sleep(5);
            }
            return condition();
        }
    }
}
