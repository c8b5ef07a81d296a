/*
 * Drives WebKit web views inside the running program and checks what each view signal hands to its
 * handler. Every test builds a view with View, or with Shown when it needs a realised widget or a
 * real click. It then attaches handlers, loads HTML or sandbox files, and pumps the main loop with
 * Gui.Pump until the page title reaches an expected value. The title is the only channel back from
 * page script, so TitleIs is the usual point where the test waits. Gesture tests first wait for
 * "loaded" from the OnClick prefix, then Click the window found by its title. Each test destroys
 * any window it created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using WebKit;
using Xunit;

namespace Welbetor.Tests
{
    /// <summary>
    /// What a web view hands on to its user: policy decisions, permission requests and queries,
    /// notifications, option menus, print operations, script dialogs and its inspector. Pages
    /// tell the test what they saw through their title.
    /// </summary>
    public class WebKitViewTests
    {
        /// <summary>
        /// Builds a bare, unshown view through NewWithProperties. The network-session argument is
        /// added only when a session is given, so a null session leaves the choice to the view's
        /// construction defaults.
        /// </summary>
        private static WebView View(NetworkSession? session = null)
        {
            var arguments = new List<GObject.ConstructArgument>();
            // Passed at construction so the view belongs to that session from the start. The
            // download test relies on this to hear OnDownloadStarted on the same session.
            if (session != null) arguments.Add(new GObject.ConstructArgument("network-session", new GObject.Value(session)));
            return WebView.NewWithProperties(arguments.ToArray());
        }

        /// <summary>
        /// A view with the given settings ("enable-developer-extras" etc.), shown in a window of
        /// its own, for what needs a realised widget or a real click.
        /// </summary>
        private static (WebView, Gtk.Window) Shown(string title, params string[] settings)
        {
            // Each setting name becomes a boolean construct argument set to true. Only boolean
            // settings can be turned on this way, and none can be turned off.
            var arguments = Array.ConvertAll(settings, name => new GObject.ConstructArgument(name, new GObject.Value(true)));
            // Creates the Settings object from its raw GType so the construct arguments apply at
            // creation, then wraps the handle as the managed Settings type.
            var settingsObject = GObject.Internal.ObjectWrapper.WrapHandle<WebKit.Settings>(
                GObject.Internal.Object.NewWithProperties(new GObject.Type(WebKit.Internal.Settings.GetGType()), arguments), true);
            // The view receives its settings as a construct argument, so they are in force before
            // the first load.
            var view = WebView.NewWithProperties(new[] { new GObject.ConstructArgument("settings", new GObject.Value(settingsObject)) });
            var window = Gtk.Window.New();
            // Click finds the window by this exact title, so each test using Shown passes a title
            // of its own.
            window.SetTitle(title);
            // The 800x700 size keeps the clicks at (200, 150) inside the page body. The inspector
            // test also relies on the view being large enough to dock its inspector.
            window.SetDefaultSize(800, 700);
            window.SetChild(view);
            window.Present();
            return (view, window);
        }

        /// <summary>
        /// A user's click at x, y in the window titled title: what the page counts as a gesture.
        /// </summary>
        private static void Click(string title, int x, int y)
        {
            // xdotool waits (--sync) for a window whose name matches ^title$, moves the pointer to
            // x, y relative to the first match (%1), and clicks button 1. The anchors keep, for
            // example, "notify-True" from matching a longer title.
            using var xdotool = System.Diagnostics.Process.Start("xdotool", $"search --sync --name ^{title}$ mousemove --window %1 {x} {y} click 1")!;
            // Pumps the main loop instead of blocking on the process, so the window keeps handling
            // events while the click arrives.
            Assert.True(Gui.Pump(() => xdotool.HasExited));
            // Fails the test when xdotool itself reports an error, for example when it finds no
            // matching window.
            Assert.Equal(0, xdotool.ExitCode);
        }

        /// <summary>
        /// Adapts a synchronous body to the Task-returning form that Gui.InProgram takes, returning
        /// an already completed task once the body has run.
        /// </summary>
        private static void InProgram(Action body) => Gui.InProgram(() =>
        {
            body();
            return Task.CompletedTask;
        });

        private static void TitleIs(WebView view, string title)
        {
            // When Gui.Pump gives up before the title matches, the failure message shows the title
            // last seen beside the expected one.
            Assert.True(Gui.Pump(() => view.GetTitle() == title), $"title {view.GetTitle()}, expected {title}");
        }

        [Fact]
        public void NavigationIsIgnoredThenUsedAndItsResponseReads()
        {
            // Files are written to the sandbox before InProgram, so they exist before the view
            // loads them.
            using var sandbox = new Sandbox();
            File.WriteAllText(Path.Combine(sandbox.Root, "a.html"),
                "<a id=l href='b.html'>b</a><script>var n = 0; function go() { document.title = 'a' + n++; l.click(); setTimeout(go, 300); } onload = go;</script>");
            File.WriteAllText(Path.Combine(sandbox.Root, "b.html"), "<title>b</title>");
            InProgram(() =>
            {
                var view = View();
                var navigations = new List<NavigationPolicyDecision>();
                ResponsePolicyDecision? response = null;
                string? requested = null, mimeType = null;
                bool supported = false;
                // Returning true tells WebKit the handler settled the decision. Returning false
                // leaves it to WebKit's default handling.
                view.OnDecidePolicy += (_, args) =>
                {
                    var decision = args.Decision;
                    if (args.DecisionType == PolicyDecisionType.NavigationAction)
                    {
                        navigations.Add(Assert.IsType<NavigationPolicyDecision>(decision));
                        // The view's own load is the first; the page's first click is ignored.
                        if (navigations.Count == 2) { decision.Ignore(); return true; }
                        decision.Use();
                        return true;
                    }
                    // a.html has no <title>, so its own response arrives while GetTitle is still
                    // null and is skipped. The first response captured is b.html's, after the
                    // script has set a title. The response == null check keeps that first one.
                    if (args.DecisionType == PolicyDecisionType.Response && response == null && view.GetTitle() != null)
                    {
                        response = Assert.IsType<ResponsePolicyDecision>(decision);
                        requested = response.GetRequest().GetUri();
                        mimeType = response.Response.GetMimeType();
                        supported = response.IsMimeTypeSupported();
                    }
                    // Response decisions are only inspected, never answered, so this branch
                    // returns false and WebKit loads the page normally.
                    return false;
                };
                view.LoadUri("file://" + Path.Combine(sandbox.Root, "a.html"));
                // Trace: decision 1 is the load of a.html (used). The first click comes after the
                // title "a0" and is ignored, so the page stays. go then runs again, sets "a1", and
                // clicks once more; this third decision is used.
                TitleIs(view, "a1");
                TitleIs(view, "b");
                // Three navigations: the initial load, the ignored click, and the used click to
                // b.html, which has no script and asks for nothing more.
                Assert.Equal(3, navigations.Count);
                Assert.EndsWith("/b.html", requested);
                Assert.Equal("text/html", mimeType);
                Assert.True(supported);
            });
        }

        [Fact]
        public void DownloadOfAResponseStartsADownload()
        {
            using var sandbox = new Sandbox();
            File.WriteAllText(Path.Combine(sandbox.Root, "data.html"), "<title>shown</title>");
            InProgram(() =>
            {
                // An ephemeral session is created here so the test can attach its download handler
                // to the same session the view uses.
                var session = NetworkSession.NewEphemeral();
                var view = View(session);
                Download? download = null;
                session.OnDownloadStarted += (_, args) => download = args.Download;
                view.OnDecidePolicy += (_, args) =>
                {
                    if (args.DecisionType != PolicyDecisionType.Response) return false;
                    // Turning the response into a download means the page is never shown, so its
                    // title must not become "shown".
                    args.Decision.Download();
                    return true;
                };
                view.LoadUri("file://" + Path.Combine(sandbox.Root, "data.html"));
                Assert.True(Gui.Pump(() => download != null));
                Assert.NotEqual("shown", view.GetTitle());
                // The download goes to the user's download folder: the test removes it again.
                string? destination = null;
                // The destination is unknown at first, so the loop waits until the property is set
                // and the file at that file URI exists. The destination is kept for the delete
                // below.
                Assert.True(Gui.Pump(() => (destination = download!.GetProperty<string?>("destination")) != null && File.Exists(new Uri(destination).LocalPath)));
                File.Delete(new Uri(destination!).LocalPath);
            });
        }

        /// <summary>
        /// Shared prefix for pages that need a user gesture. The full-height body makes a click at
        /// (200, 150) land on the document, and "loaded" tells the test that the click handler is
        /// installed. Each test appends the body of the document click handler and closes the
        /// script itself.
        /// </summary>
        private const string OnClick = "<body style='height: 100%'><script>document.title = 'loaded'; document.onclick = e => {";

        [Fact]
        public void NotificationPermissionIsAllowedOrDenied()
        {
            InProgram(() =>
            {
                // Runs twice: allowing on localhost and denying on 127.0.0.1. The expected title
                // is the promise result followed by Notification.permission, so both must report
                // the same answer.
                foreach (var (origin, allow, seen) in new[] { ("http://localhost/", true, "granted granted"), ("http://127.0.0.1/", false, "denied denied") })
                {
                    // Bool formatting makes the window titles "notify-True" and "notify-False",
                    // which Click searches for below.
                    var (view, window) = Shown("notify-" + allow);
                    PermissionRequest? request = null;
                    view.OnPermissionRequest += (_, args) =>
                    {
                        request = args.Request;
                        if (allow) request.Allow(); else request.Deny();
                        return true;
                    };
                    // requestPermission is called inside the click handler, so it runs with the
                    // gesture that the real click supplies.
                    view.LoadHtml(OnClick + " Notification.requestPermission().then(p => document.title = p + ' ' + Notification.permission); }</script>", origin);
                    TitleIs(view, "loaded");
                    Click("notify-" + allow, 200, 150);
                    TitleIs(view, seen);
                    Assert.IsType<NotificationPermissionRequest>(request);
                    window.Destroy();
                }
            });
        }

        [Fact]
        public void PointerLockAndUserMediaRequestsAreTheirOwnClasses()
        {
            InProgram(() =>
            {
                // Turns on media streams and WebKit's mock capture devices, so getUserMedia
                // reaches a permission request without real hardware.
                var (view, window) = Shown("requests", "enable-media-stream", "enable-mock-capture-devices");
                var requests = new List<PermissionRequest>();
                view.OnPermissionRequest += (_, args) =>
                {
                    requests.Add(args.Request);
                    args.Request.Deny();
                    return true;
                };
                // One click makes two requests: pointer lock first, then audio. Denying both adds
                // " no lock" from onpointerlockerror and the rejection's error name from the
                // catch.
                view.LoadHtml(OnClick + " document.onpointerlockerror = () => document.title += ' no lock'; document.body.requestPointerLock();"
                    + " navigator.mediaDevices.getUserMedia({ audio: true }).catch(e => document.title += ' ' + e.name); }</script>", "http://localhost/");
                TitleIs(view, "loaded");
                Click("requests", 200, 150);
                TitleIs(view, "loaded no lock NotAllowedError");
                // The request types are checked by index, so the order of the signals must match
                // the order of the calls in the page.
                Assert.IsType<PointerLockPermissionRequest>(requests[0]);
                var media = Assert.IsType<UserMediaPermissionRequest>(requests[1]);
                // The page asked for { audio: true } only, so the request is for audio and not
                // video.
                Assert.Equal((true, false), (media.IsForAudioDevice, media.IsForVideoDevice));
                window.Destroy();
            });
        }

        [Fact]
        public void PermissionStateQueryIsFinishedWithAState()
        {
            InProgram(() =>
            {
                var view = View();
                string? name = null, host = null;
                view.OnQueryPermissionState += (_, args) =>
                {
                    var query = args.Query;
                    name = query.GetName();
                    host = query.GetSecurityOrigin().GetHost();
                    // A handler may keep the query and finish it later, or leave it (false) to WebKit.
                    if (name == "camera") return false;
                    // The answer is sent 200 ms later through Gui.Later, after the handler has
                    // already returned true, so the page waits for it.
                    Gui.Later(() => query.Finish(PermissionState.Granted), 200);
                    return true;
                };
                // Loads a fresh localhost page for each permission name. The page reports the
                // resolved state as "state <value>".
                void Query(WebView page, string permission) => page.LoadHtml("<script>navigator.permissions.query({ name: '" + permission + "' }).then(s => document.title = 'state ' + s.state);</script>", "http://localhost/");
                Query(view, "geolocation");
                TitleIs(view, "state granted");
                Assert.Equal("geolocation", name);
                Assert.Equal("localhost", host);
                // Left unanswered, with a handler or without, the query gets "prompt" at once.
                Query(view, "camera");
                TitleIs(view, "state prompt");
                // A second view with no query handler at all, to check WebKit's own answer.
                var bare = View();
                Query(bare, "camera");
                TitleIs(bare, "state prompt");
            });
        }

        [Fact]
        public void NotificationReadsAndReachesThePage()
        {
            InProgram(() =>
            {
                var (view, window) = Shown("notification");
                var shown = new List<Notification>();
                // Permission must be allowed here, or the page's Notification would never be
                // created.
                view.OnPermissionRequest += (_, args) => { args.Request.Allow(); return true; };
                // Returning true keeps the notification for the test, which then acts on it as a
                // user would.
                view.OnShowNotification += (_, args) => { shown.Add(args.Notification); return true; };
                view.LoadHtml(OnClick + " Notification.requestPermission().then(() => {"
                    + " var n = new Notification('Hello', { body: 'the body', tag: 'one' });"
                    + " n.onclick = () => document.title += ' clicked'; n.onclose = () => document.title += ' closed';"
                    + " document.title = 'shown'; }); }</script>", "http://localhost/");
                TitleIs(view, "loaded");
                Click("notification", 200, 150);
                TitleIs(view, "shown");
                Assert.True(Gui.Pump(() => shown.Count == 1));
                var notification = shown[0];
                Assert.Equal(("Hello", "the body", "one"), (notification.GetTitle(), notification.GetBody(), notification.GetTag()));
                // Clicked fires the page's onclick, which appends " clicked" to the title.
                notification.Clicked();
                TitleIs(view, "shown clicked");
                // Close fires onclose, which appends " closed" to the title.
                notification.Close();
                TitleIs(view, "shown clicked closed");
                window.Destroy();
            });
        }

        [Fact]
        public void OptionMenuReadsItsItemsAndChangesTheSelection()
        {
            InProgram(() =>
            {
                var (view, window) = Shown("select");
                var items = new List<(string, bool, bool, string?)>();
                // Copies each item's label, selected state, enabled state and tooltip while the
                // menu is open.
                view.OnShowOptionMenu += (_, args) =>
                {
                    var menu = args.Menu;
                    for (uint i = 0; i < menu.GetNItems(); i++)
                    {
                        var item = menu.GetItem(i);
                        items.Add((item.GetLabel(), item.IsSelected(), item.IsEnabled(), item.GetTooltip()));
                    }
                    // Deferred with Gui.Later so the selection and close happen after the handler
                    // has returned true. Index 3 is "four", and its change fires onchange, which
                    // sets the title to "four".
                    Gui.Later(() => { menu.SelectItem(3); menu.Close(); });
                    return true;
                };
                view.LoadHtml("<select id=s onchange='document.title = s.value'><option title=tip>one<option selected>two<option disabled>three<option>four</select>"
                    + "<script>document.title = 'loaded'</script>", "http://localhost/");
                TitleIs(view, "loaded");
                // (20, 10) is near the top-left of the page, where the select element sits.
                Click("select", 20, 10);
                TitleIs(view, "four");
                // The title attribute on "one" becomes its tooltip, selected marks "two", and
                // disabled makes "three" report false for enabled.
                Assert.Equal(new[] { ("one", false, true, "tip"), ("two", true, true, null), ("three", false, false, null), ("four", false, true, null) }, items);
                window.Destroy();
            });
        }

        [Fact]
        public void ScriptDialogsOfEachTypeGiveThePageItsAnswer()
        {
            InProgram(() =>
            {
                var view = View();
                var seen = new List<(ScriptDialogType, string)>();
                view.OnScriptDialog += (_, args) =>
                {
                    var dialog = args.Dialog;
                    seen.Add((dialog.GetDialogType(), dialog.GetMessage()));
                    // Confirm is answered with true, so the page's c becomes true.
                    if (dialog.GetDialogType() == ScriptDialogType.Confirm) dialog.ConfirmSetConfirmed(true);
                    // Prompt takes its default "text" plus " and more", giving the title "true
                    // text and more". Alert needs no answer.
                    if (dialog.GetDialogType() == ScriptDialogType.Prompt) dialog.PromptSetText(dialog.PromptGetDefaultText() + " and more");
                    // The wrapper holds the dialog; closing it hands the page its answer.
                    Gui.Later(dialog.Close);
                    return true;
                };
                view.LoadHtml("<script>alert('hi'); var c = confirm('sure?'); var p = prompt('name?', 'text');"
                    + " document.title = c + ' ' + p;</script>", "http://localhost/");
                TitleIs(view, "true text and more");
                Assert.Equal(new[] { (ScriptDialogType.Alert, "hi"), (ScriptDialogType.Confirm, "sure?"), (ScriptDialogType.Prompt, "name?") }, seen);
            });
        }

        [Fact]
        public void BeforeUnloadConfirmKeepsOrLeavesThePage()
        {
            InProgram(() =>
            {
                var (view, window) = Shown("unload");
                // The first beforeunload prompt is answered false (stay) and the second true
                // (leave). A third dialog would find the queue empty and throw.
                var answers = new Queue<bool>(new[] { false, true });
                var types = new List<ScriptDialogType>();
                view.OnScriptDialog += (_, args) =>
                {
                    var dialog = args.Dialog;
                    types.Add(dialog.GetDialogType());
                    dialog.ConfirmSetConfirmed(answers.Dequeue());
                    Gui.Later(dialog.Close);
                    return true;
                };
                // The page asks to stay through preventDefault and returnValue. The click before
                // navigating gives the page the user interaction that browsers require before
                // showing a beforeunload prompt.
                view.LoadHtml(OnClick + " document.title = 'touched'; }; onbeforeunload = e => { e.preventDefault(); e.returnValue = 'stay'; };</script>", "http://localhost/");
                TitleIs(view, "loaded");
                Click("unload", 200, 150);
                TitleIs(view, "touched");
                // The first load raises the prompt, which is answered "stay", so the page remains.
                view.LoadHtml("<title>next</title>", "http://localhost/next");
                Assert.True(Gui.Pump(() => types.Count == 1));
                // Pump is expected to give up here: the title never becomes "next" because the
                // navigation was refused.
                Assert.False(Gui.Pump(() => view.GetTitle() == "next"));
                // The second load raises the prompt again, this time answered "leave", so "next"
                // loads.
                view.LoadHtml("<title>next</title>", "http://localhost/next");
                TitleIs(view, "next");
                Assert.Equal(new[] { ScriptDialogType.BeforeUnloadConfirm, ScriptDialogType.BeforeUnloadConfirm }, types);
                window.Destroy();
            });
        }

        [Fact]
        public void InspectorShowsAttachesDetachesAndCloses()
        {
            InProgram(() =>
            {
                // Developer extras must be on for the view to have a working inspector.
                var (view, window) = Shown("inspected", "enable-developer-extras");
                view.LoadHtml("<title>page</title>", "http://localhost/inspected");
                TitleIs(view, "page");
                var inspector = view.GetInspector();
                var seen = new List<string>();
                // Each handler only records the event and returns false, so WebKit still opens,
                // attaches and detaches the inspector as it would by default.
                inspector.OnOpenWindow += (_, _) => { seen.Add("window"); return false; };
                inspector.OnAttach += (_, _) => { seen.Add("attach"); return false; };
                inspector.OnDetach += (_, _) => { seen.Add("detach"); return false; };
                inspector.OnClosed += (_, _) => seen.Add("closed");
                // Before Show, the inspector has no web view of its own.
                Assert.Null(inspector.GetWebView());
                inspector.Show();
                // A view this big gets its inspector docked.
                Assert.True(Gui.Pump(() => inspector.IsAttached() && inspector.GetWebView() != null), string.Join(",", seen));
                // The engine reports the inspected page for display: "localhost — inspected".
                Assert.True(Gui.Pump(() => inspector.InspectedUri != null));
                Assert.Equal("localhost — inspected", inspector.InspectedUri);
                // Detaching moves the inspector out of the view into its own window, which is why
                // "detach" is followed by "window".
                inspector.Detach();
                Assert.True(Gui.Pump(() => !inspector.IsAttached()), string.Join(",", seen));
                inspector.Attach();
                Assert.True(Gui.Pump(() => inspector.IsAttached()), string.Join(",", seen));
                // Close fires closed last, after the detach listed in the expected order below.
                inspector.Close();
                Assert.True(Gui.Pump(() => seen.Contains("closed")), string.Join(",", seen));
                // Detached, it opens in a window of its own; closed, it is detached first.
                Assert.Equal(new[] { "attach", "detach", "window", "attach", "detach", "closed" }, seen);
                window.Destroy();
            });
        }

        [Fact]
        public void PrintOperationPrintsToAPdfFileOrFails()
        {
            using var sandbox = new Sandbox();
            InProgram(() =>
            {
                var view = View();
                view.LoadHtml("<title>page</title><h1>Printed</h1>", "http://localhost/");
                TitleIs(view, "page");
                // Prints the view to a file through GTK's print-to-file printer as PDF at path.
                // The result string collects any failure messages and ends with "finished", and is
                // returned once finished has arrived.
                string Print(string path)
                {
                    var operation = PrintOperation.New(view);
                    var settings = Gtk.PrintSettings.New();
                    settings.Set("printer", "Print to File");
                    settings.Set("output-file-format", "pdf");
                    settings.Set("output-uri", "file://" + path);
                    operation.SetPrintSettings(settings);
                    string result = "";
                    // Failure messages accumulate before "finished", so the return value shows
                    // both the failure and the end of the operation.
                    operation.OnFailed += (_, args) => result += $"failed: {args.Error!.Message}; ";
                    operation.OnFinished += (_, _) => result += "finished";
                    operation.Print();
                    Assert.True(Gui.Pump(() => result.EndsWith("finished")));
                    return result;
                }
                string pdf = Path.Combine(sandbox.Root, "page.pdf");
                // A printable path gives "finished" alone and a non-empty PDF.
                Assert.Equal("finished", Print(pdf));
                Assert.True(new FileInfo(pdf).Length > 0);
                string missing = Path.Combine(sandbox.Root, "missing", "page.pdf");
                // The folder "missing" is never created, so printing fails with a message naming
                // the path, and finished still follows the failure.
                Assert.Matches($"^failed: .*{missing}.*; finished$", Print(missing));
            });
        }
    }
}
