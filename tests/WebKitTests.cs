using System;
using System.Text;
using System.Threading.Tasks;
using WebKit;
using Xunit;

namespace Welbetor.Tests
{
    public class WebKitTests
    {
        private static WebView View(WebContext? context = null, NetworkSession? session = null, UserContentManager? manager = null)
        {
            var arguments = new System.Collections.Generic.List<GObject.ConstructArgument>();
            if (context != null) arguments.Add(new GObject.ConstructArgument("web-context", new GObject.Value(context)));
            if (session != null) arguments.Add(new GObject.ConstructArgument("network-session", new GObject.Value(session)));
            if (manager != null) arguments.Add(new GObject.ConstructArgument("user-content-manager", new GObject.Value(manager)));
            return WebView.NewWithProperties(arguments.ToArray());
        }

        private static bool Loaded(WebView view)
        {
            bool finished = false;
            view.OnLoadChanged += (_, args) => finished |= args.LoadEvent == LoadEvent.Finished;
            return Gui.Pump(() => finished);
        }

        [Fact]
        public void CustomSchemeIsAnsweredFromAStream()
        {
            Gui.InProgram(() =>
            {
                var context = WebContext.New();
                string? path = null;
                context.RegisterUriScheme("app", request =>
                {
                    path = request.GetPath();
                    var html = Encoding.UTF8.GetBytes("<html><script>document.title = 'from ' + location.href</script></html>");
                    request.Finish(Gio.MemoryInputStream.NewFromBytes(GLib.Bytes.New(html)), html.Length, "text/html");
                });
                var view = View(context);
                Assert.IsType<WebContext>(view.GetContext());
                view.LoadUri("app://local/index");
                Assert.True(Gui.Pump(() => view.GetTitle() == "from app://local/index"), view.GetTitle());
                Assert.Equal("/index", path);
                return Task.CompletedTask;
            });
        }
    }
}
