/*
 * Runs WebKitGTK through the program's bindings: web views, network sessions, custom URI schemes,
 * the security manager, user scripts and style sheets, content filters and user messages. View
 * builds a WebView from only the objects it is given, TitleBecomes waits on the page title through
 * Gui.Pump, and Server answers HTTP on a free loopback port, so most tests load a page and wait
 * for a title that the page or injected content sets. Asynchronous calls are started with a
 * callback that stores its Finish result or exception, and the test then pumps until that value
 * appears. Servers and the proxy listener are closed by using or finally even when an assertion
 * fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using WebKit;
using Xunit;

namespace Welbetor.Tests
{
    public class WebKitTests
    {
        /// <summary>
        /// Each object becomes a construct property only when given, so omitted ones keep WebKit's
        /// defaults.
        /// </summary>
        internal static WebView View(WebContext? context = null, NetworkSession? session = null, UserContentManager? manager = null)
        {
            var arguments = new List<GObject.ConstructArgument>();
            if (context != null) arguments.Add(new GObject.ConstructArgument("web-context", new GObject.Value(context)));
            if (session != null) arguments.Add(new GObject.ConstructArgument("network-session", new GObject.Value(session)));
            if (manager != null) arguments.Add(new GObject.ConstructArgument("user-content-manager", new GObject.Value(manager)));
            return WebView.NewWithProperties(arguments.ToArray());
        }

        /// <summary>
        /// The result is what Gui.Pump reports for the title matching, and callers assert it.
        /// </summary>
        internal static bool TitleBecomes(WebView view, string title) => Gui.Pump(() => view.GetTitle() == title);

        /// <summary>
        /// A server on 127.0.0.1 that answers each path with body, its type and an X-Test header.
        /// </summary>
        internal sealed class Server : IDisposable
        {
            private readonly HttpListener listener = new();
            public string Address { get; }

            public Server(Func<string, (string Type, string Body)> answer)
            {
                // Binding to port 0 lets the OS pick a free port; the probe is stopped at once so
                // HttpListener can take that port under its prefix.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Address = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
                probe.Stop();
                listener.Prefixes.Add(Address);
                listener.Start();
                // The accept loop runs in the background; once Dispose closes the listener,
                // GetContextAsync throws and the loop returns.
                _ = Task.Run(async () =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext context;
                        try { context = await listener.GetContextAsync(); } catch (Exception) { return; }
                        // Only the request's path reaches answer; host and query play no part.
                        var (type, body) = answer(context.Request.Url!.AbsolutePath);
                        byte[] bytes = Encoding.UTF8.GetBytes(body);
                        context.Response.ContentType = type;
                        context.Response.AddHeader("X-Test", "yes");
                        // The announced length is the UTF-8 byte count of body, not its character
                        // count.
                        context.Response.ContentLength64 = bytes.Length;
                        await context.Response.OutputStream.WriteAsync(bytes);
                        context.Response.Close();
                    }
                });
            }

            public void Dispose() => listener.Close();
        }

        [Fact]
        public void WrappersOfWebKitObjectsComeBackAsTheirOwnClasses()
        {
            Gui.InProgram(() =>
            {
                IntPtr context = WebKit.Internal.WebContext.New();
                // A raw handle from the native constructor, wrapped through the generic
                // GObject.Object entry point, must still come back as a WebContext.
                Assert.IsType<WebContext>(GObject.Internal.InstanceWrapper.WrapHandle<GObject.Object>(context, true));
                Assert.IsType<NetworkSession>(NetworkSession.GetDefault());
                Assert.IsType<SecurityManager>(WebContext.GetDefault().GetSecurityManager());
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void NetworkSessionsKeepTheirSettingsAndGoThroughTheProxy()
        {
            // A hand-written proxy on a free port serves one connection: it reads only the request
            // line and answers with a page whose title echoes the request target.
            var proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            _ = Task.Run(async () =>
            {
                using var client = await proxy.AcceptTcpClientAsync();
                using var stream = client.GetStream();
                string requestLine = new StreamReader(stream).ReadLine() ?? "";
                byte[] body = Encoding.UTF8.GetBytes($"<title>proxied {requestLine.Split(' ')[1]}</title>");
                await stream.WriteAsync(Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Type: text/html\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n"));
                await stream.WriteAsync(body);
            });
            try
            {
                Gui.InProgram(() =>
                {
                    var session = NetworkSession.NewEphemeral();
                    Assert.True(session.GetIsEphemeral());
                    // Creating an ephemeral session leaves the default session persistent.
                    Assert.False(NetworkSession.GetDefault()!.GetIsEphemeral());
                    session.SetTlsErrorsPolicy(TLSErrorsPolicy.Ignore);
                    Assert.Equal(TLSErrorsPolicy.Ignore, session.GetTlsErrorsPolicy());
                    session.SetItpEnabled(true);
                    Assert.True(session.GetItpEnabled());

                    // proxied.test is not on the ignore list and .test names don't resolve, so the
                    // page can only load through this proxy.
                    var settings = NetworkProxySettings.New($"http://127.0.0.1:{((IPEndPoint)proxy.LocalEndpoint).Port}", new[] { "ignored.test" });
                    session.SetProxySettings(NetworkProxyMode.Custom, settings);
                    var view = View(session: session);
                    view.LoadUri("http://proxied.test/page");
                    Assert.True(TitleBecomes(view, "proxied http://proxied.test/page"), view.GetTitle());
                    return Task.CompletedTask;
                });
            }
            finally
            {
                // Stopped in finally so the port is freed even when an assertion fails.
                proxy.Stop();
            }
        }

        [Fact]
        public void DownloadStartedReachesItsHandler()
        {
            using var server = new Server(_ => ("application/octet-stream", "data"));
            Gui.InProgram(() =>
            {
                var session = NetworkSession.NewEphemeral();
                Download? started = null;
                // The server answers every path with the same octet-stream body; the test only
                // needs the session's download-started signal to fire.
                session.OnDownloadStarted += (_, args) => started = args.Download;
                session.DownloadUri(server.Address + "file.bin");
                Assert.True(Gui.Pump(() => started != null));
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void CustomSchemeIsAnsweredFromAStreamWithStatusAndHeaders()
        {
            Gui.InProgram(() =>
            {
                var context = WebContext.New();
                context.SetCacheModel(CacheModel.DocumentViewer);
                Assert.Equal(CacheModel.DocumentViewer, context.GetCacheModel());
                var seen = new List<string>();
                // Every request is recorded so the first one's URI, scheme, path, method and body
                // can be checked; a GET has no body, so the last field reads True.
                context.RegisterUriScheme("app", request =>
                {
                    seen.Add($"{request.GetUri()} {request.GetScheme()} {request.GetPath()} {request.GetHttpMethod()} {request.GetHttpBody() == null}");
                    if (request.GetPath() == "/broken")
                    {
                        // Finishing with an error makes the view raise load-failed for that URI.
                        request.FinishError(GLib.Error.NewLiteral(GLib.Functions.QuarkFromString("test"), 1, "no such page"));
                        return;
                    }
                    var html = Encoding.UTF8.GetBytes("<html><script>document.title = 'from ' + location.href</script></html>");
                    // The response reads from an in-memory stream of the page's bytes; its script
                    // sets the title from location.href, which shows the page came from this
                    // handler.
                    var response = URISchemeResponse.New(Gio.MemoryInputStream.NewFromBytes(GLib.Bytes.New(html)), html.Length);
                    response.SetStatus(200, "Fine");
                    response.SetContentType("text/html");
                    var headers = Soup.MessageHeaders.New(Soup.MessageHeadersType.Response);
                    headers.Append("X-App", "1");
                    response.SetHttpHeaders(headers);
                    request.FinishWithResponse(response);
                });
                var view = View(context);
                Assert.IsType<WebContext>(view.GetContext());
                view.LoadUri("app://local/index");
                Assert.True(TitleBecomes(view, "from app://local/index"), view.GetTitle());
                Assert.Equal("app://local/index app /index GET True", seen[0]);
                // The status set with SetStatus shows up on the main resource's response.
                Assert.Equal(200u, view.GetMainResource()!.GetResponse()!.GetStatusCode());
                // Not HTTP: the response has no HTTP headers.
                Assert.Null(view.GetMainResource()!.GetResponse()!.GetHttpHeaders());

                string? failed = null;
                // Returning false lets any other load-failed handlers run as well.
                view.OnLoadFailed += (_, args) => { failed = args.FailingUri; return false; };
                view.LoadUri("app://local/broken");
                Assert.True(Gui.Pump(() => failed != null));
                Assert.Equal("app://local/broken", failed);
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void RequestAndResponseOfALoadedPageRead()
        {
            using var server = new Server(_ => ("text/html", "<title>served</title>"));
            Gui.InProgram(() =>
            {
                // The request starts with one address and SetUri replaces it with the test
                // server's page.
                var request = URIRequest.New("http://127.0.0.1/x");
                request.SetUri(server.Address + "page");
                Assert.Equal(server.Address + "page", request.GetUri());
                // A request for about:blank carries no HTTP headers.
                Assert.Null(URIRequest.New("about:blank").GetHttpHeaders());

                var view = View();
                view.LoadUri(request.GetUri());
                Assert.True(TitleBecomes(view, "served"));
                var response = view.GetMainResource()!.GetResponse()!;
                Assert.Equal(server.Address + "page", response.GetUri());
                Assert.Equal(200u, response.GetStatusCode());
                Assert.Equal("text/html", response.GetMimeType());
                // The body is ASCII, so its 21 characters equal the 21 bytes the server announced.
                Assert.Equal((ulong)"<title>served</title>".Length, response.GetContentLength());
                // The server's X-Test header is read through both the getter and the property.
                Assert.Equal("yes", response.GetHttpHeaders()!.GetOne("X-Test"));
                Assert.Equal("yes", response.HttpHeaders.GetOne("X-Test"));
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void SecurityManagerAndOriginsReadBack()
        {
            Gui.InProgram(() =>
            {
                var security = WebContext.New().GetSecurityManager();
                // Each scheme is registered in one category; the queries confirm each
                // registration, and the last one shows a secure scheme is not also local.
                security.RegisterUriSchemeAsLocal("loc");
                security.RegisterUriSchemeAsSecure("sec");
                security.RegisterUriSchemeAsCorsEnabled("cors");
                security.RegisterUriSchemeAsDisplayIsolated("iso");
                security.RegisterUriSchemeAsNoAccess("none");
                Assert.True(security.UriSchemeIsLocal("loc"));
                Assert.True(security.UriSchemeIsSecure("sec"));
                Assert.True(security.UriSchemeIsCorsEnabled("cors"));
                Assert.True(security.UriSchemeIsDisplayIsolated("iso"));
                Assert.True(security.UriSchemeIsNoAccess("none"));
                Assert.False(security.UriSchemeIsLocal("sec"));

                // The origin keeps the non-default port 8443 and drops the path; its string form
                // is protocol, host and port.
                var origin = SecurityOrigin.NewForUri("https://example.org:8443/x");
                Assert.Equal("https", origin.GetProtocol());
                Assert.Equal("example.org", origin.GetHost());
                Assert.Equal(8443, origin.GetPort());
                Assert.Equal("https://example.org:8443", origin.ToString());
                return Task.CompletedTask;
            });
        }
    

        [Fact]
        public void UserScriptsStyleSheetsAndScriptMessagesReachThePage()
        {
            Gui.InProgram(() =>
            {
                var manager = UserContentManager.New();
                // Injected at the end of the document in all frames, the script sets the title
                // after the page's content is in place.
                manager.AddScript(UserScript.New("document.title = 'scripted'", UserContentInjectedFrames.AllFrames, UserScriptInjectionTime.End, null, null));
                var view = View(manager: manager);
                view.LoadHtml("<p>x</p>", "http://127.0.0.1/");
                Assert.True(TitleBecomes(view, "scripted"), view.GetTitle());

                // With scripts removed, the next title comes only from the page's own script,
                // which reads the color the user style sheet gave the paragraph; computed colors
                // are written as "rgb(1, 2, 3)".
                manager.RemoveAllScripts();
                manager.AddStyleSheet(UserStyleSheet.New("p { color: rgb(1, 2, 3) }", UserContentInjectedFrames.AllFrames, UserStyleLevel.User, null, null));
                view.LoadHtml("<p id=p>x</p><script>document.title = getComputedStyle(document.getElementById('p')).color</script>", "http://127.0.0.1/");
                Assert.True(TitleBecomes(view, "rgb(1, 2, 3)"), view.GetTitle());

                string? received = null;
                // note takes plain messages, and ask takes ones that await a reply.
                Assert.True(manager.RegisterScriptMessageHandler("note", null!));
                manager.OnScriptMessageReceived += (_, args) => received = args.Value.ToStringValue();
                Assert.True(manager.RegisterScriptMessageHandlerWithReply("ask", null));
                manager.OnScriptMessageWithReplyReceived += (_, args) =>
                {
                    // The reply resolves the page's postMessage promise, whose then sets the title
                    // to "answer to question".
                    args.Reply.ReturnValue(JavaScriptCore.Value.NewString(args.Value, "answer to " + args.Value.ToStringValue()));
                    return true;
                };
                view.LoadHtml("<script>window.webkit.messageHandlers.note.postMessage('hello');" +
                    "window.webkit.messageHandlers.ask.postMessage('question').then(r => document.title = r)</script>", "http://127.0.0.1/");
                Assert.True(TitleBecomes(view, "answer to question"), view.GetTitle());
                Assert.Equal("hello", received);
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void ContentFiltersAreSavedListedLoadedAppliedAndRemoved()
        {
            using var sandbox = new Sandbox();
            // The page loads blocked.js and after 300 ms sets the title to blocked only if that
            // script never set it, so "blocked" shows the filter stopped the script.
            using var server = new Server(path => path == "/blocked.js"
                ? ("text/javascript", "document.title = 'not blocked'")
                : ("text/html", "<script src=blocked.js></script><script>setTimeout(() => { if (document.title == '') document.title = 'blocked' }, 300)</script>"));
            Gui.InProgram(() =>
            {
                // The store keeps compiled filters in a folder under the sandbox.
                var store = UserContentFilterStore.New(Path.Combine(sandbox.Root, "filters"));
                // The C# literal yields the JSON text blocked\\.js, which decodes to the regular
                // expression blocked\.js with a literal dot.
                string rules = "[{\"trigger\": {\"url-filter\": \"blocked\\\\.js\"}, \"action\": {\"type\": \"block\"}}]";
                UserContentFilter? saved = null;
                store.Save("rules", GLib.Bytes.New(Encoding.UTF8.GetBytes(rules)), null, (_, result) => saved = store.SaveFinish(result));
                Assert.True(Gui.Pump(() => saved != null));
                Assert.Equal("rules", saved!.GetIdentifier());

                Exception? invalid = null;
                // Rules that aren't valid JSON make SaveFinish throw a GException, and the
                // identifier list later holds only rules, not bad.
                store.Save("bad", GLib.Bytes.New(Encoding.UTF8.GetBytes("{ not json")), null, (_, result) =>
                {
                    try { store.SaveFinish(result); } catch (Exception e) { invalid = e; }
                });
                Assert.True(Gui.Pump(() => invalid != null));
                Assert.IsType<GLib.GException>(invalid);

                string[]? identifiers = null;
                store.FetchIdentifiers(null, (_, result) => identifiers = store.FetchIdentifiersFinish(result));
                Assert.True(Gui.Pump(() => identifiers != null));
                Assert.Equal(new[] { "rules" }, identifiers);

                UserContentFilter? loaded = null;
                store.Load("rules", null, (_, result) => loaded = store.LoadFinish(result));
                Assert.True(Gui.Pump(() => loaded != null));
                var manager = UserContentManager.New();
                manager.AddFilter(loaded!);
                var view = View(manager: manager);
                view.LoadUri(server.Address + "page");
                Assert.True(TitleBecomes(view, "blocked"), view.GetTitle());

                bool? removed = null;
                store.Remove("rules", null, (_, result) => removed = store.RemoveFinish(result));
                Assert.True(Gui.Pump(() => removed != null));
                // Reset so the pump waits for the fresh result, not the list from the earlier
                // fetch.
                identifiers = null;
                store.FetchIdentifiers(null, (_, result) => identifiers = store.FetchIdentifiersFinish(result));
                Assert.True(Gui.Pump(() => identifiers != null));
                Assert.Empty(identifiers!);
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void UserMessagesCarryNameParametersAndDescriptorsAndGetTheirAnswer()
        {
            Gui.InProgram(() =>
            {
                var descriptors = Gio.UnixFDList.New();
                using (var file = File.OpenRead("/etc/hostname"))
                {
                    // Appending duplicates the descriptor into the list, so closing the file at
                    // the end of the using block leaves the list's copy open.
                    descriptors.Append((int)file.SafeFileHandle.DangerousGetHandle());
                }
                var message = UserMessage.NewWithFdList("greet", GLib.Variant.NewString("hi"), descriptors);
                Assert.Equal("greet", message.GetName());
                Assert.Equal("hi", message.GetParameters()!.GetString());
                Assert.Equal(1, message.GetFdList().GetLength());

                var view = View();
                view.LoadHtml("<p>x</p>", null);
                Exception? error = null;
                // The page has no handler for this message, so SendMessageToPageFinish throws a
                // GException, which the callback stores for the pump to see.
                view.SendMessageToPage(UserMessage.New("nobody-listens", null), null, (_, result) =>
                {
                    try { view.SendMessageToPageFinish(result); } catch (Exception e) { error = e; }
                });
                Assert.True(Gui.Pump(() => error != null));
                Assert.IsType<GLib.GException>(error);
                return Task.CompletedTask;
            });
        }
    }
}
