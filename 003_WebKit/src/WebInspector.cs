/*
 * Wraps the native web inspector. No public factory appears here; instances are built through the
 * protected internal constructors, either from a pointer or from construct arguments. Attach,
 * Detach, Show and Close forward straight to native calls. The getters read the attached height,
 * whether attaching is possible, the inspected URI and the web view. AttachedHeight and CanAttach
 * call native getters directly, while InspectedUri reads through its property definition. Four
 * events carry bool-returning signals, and OnClosed carries a signal with no return value.
 */
namespace WebKit
{
    using System;
    using System.Runtime.Versioning;

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public sealed class WebInspector : GObject.Object, GObject.GTypeProvider
    {
        /// <summary>
        /// ownedRef tells the base whether this wrapper takes over the reference behind ptr.
        /// </summary>
        protected internal WebInspector(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
        /// <summary>
        /// Used when the object is constructed from GObject construct arguments rather than from an
        /// existing pointer.
        /// </summary>
        protected internal WebInspector(bool owned, params GObject.ConstructArgument[] constructArguments) : base(owned, constructArguments) { }
        public static new GObject.Type GetGType() => WebKit.Internal.WebInspector.GetGType();
        public void Attach()
        {
            WebKit.Internal.WebInspector.Attach(Handle);
        }
        public void Close()
        {
            WebKit.Internal.WebInspector.Close(Handle);
        }
        public void Detach()
        {
            WebKit.Internal.WebInspector.Detach(Handle);
        }
        public uint GetAttachedHeight()
        {
            return WebKit.Internal.WebInspector.GetAttachedHeight(Handle);
        }
        [Version("2.8")]
        public bool GetCanAttach()
        {
            return WebKit.Internal.WebInspector.GetCanAttach(Handle);
        }
        public string GetInspectedUri()
        {
            // Converts the native string returned for the inspected URI into a managed string.
            return WebKit.Internal.WebInspector.GetInspectedUri(Handle).ConvertToString();
        }
        public WebViewBase? GetWebView()
        {
            // Wrapped with ownedRef false, so the returned view wrapper does not own its
            // reference. Before Show the inspector has no view: null.
            return GObject.Internal.ObjectWrapper.WrapNullableHandle<WebViewBase>(WebKit.Internal.WebInspector.GetWebView(Handle), false);
        }
        public bool IsAttached()
        {
            return WebKit.Internal.WebInspector.IsAttached(Handle);
        }
        public void Show()
        {
            WebKit.Internal.WebInspector.Show(Handle);
        }
        public uint AttachedHeight
        {
            get
            {
                // Calls the same native getter as GetAttachedHeight rather than going through
                // AttachedHeightPropertyDefinition.
                return WebKit.Internal.WebInspector.GetAttachedHeight(Handle);
            }
        }
        public bool CanAttach
        {
            get
            {
                // Calls the native getter directly, the same way as GetCanAttach.
                return WebKit.Internal.WebInspector.GetCanAttach(Handle);
            }
        }
        public string InspectedUri
        {
            get
            {
                // Unlike the two properties above, InspectedUri reads through its property
                // definition, "inspected-uri".
                return InspectedUriPropertyDefinition.Get(this);
            }
        }
        /// <summary>
        /// Pairs the GObject property name "attached-height" with its C# name; "can-attach" and
        /// "inspected-uri" follow below.
        /// </summary>
        public static readonly GObject.Property<uint, WebInspector> AttachedHeightPropertyDefinition = new GObject.Property<uint, WebInspector>("attached-height", "AttachedHeight");
        public static readonly GObject.Property<bool, WebInspector> CanAttachPropertyDefinition = new GObject.Property<bool, WebInspector>("can-attach", "CanAttach");
        public static readonly GObject.Property<string, WebInspector> InspectedUriPropertyDefinition = new GObject.Property<string, WebInspector>("inspected-uri", "InspectedUri");
        /// <summary>
        /// Handlers return a bool, which becomes the result of the "attach" signal emission.
        /// BringToFront, Detach and OpenWindow follow the same pattern.
        /// </summary>
        public event GObject.ReturningSignalHandler<WebInspector, bool> OnAttach
        {
            add
            {
                AttachSignal.Connect(this, value);
            }
            remove
            {
                AttachSignal.Disconnect(this, value);
            }
        }
        public static readonly GObject.ReturningSignal<WebInspector, bool> AttachSignal = new GObject.ReturningSignal<WebInspector, bool>("attach", "OnAttach");
        public event GObject.ReturningSignalHandler<WebInspector, bool> OnBringToFront
        {
            add
            {
                BringToFrontSignal.Connect(this, value);
            }
            remove
            {
                BringToFrontSignal.Disconnect(this, value);
            }
        }
        public static readonly GObject.ReturningSignal<WebInspector, bool> BringToFrontSignal = new GObject.ReturningSignal<WebInspector, bool>("bring-to-front", "OnBringToFront");
        /// <summary>
        /// "closed" is a plain signal, so handlers here return nothing.
        /// </summary>
        public event GObject.SignalHandler<WebInspector> OnClosed
        {
            add
            {
                ClosedSignal.Connect(this, value);
            }
            remove
            {
                ClosedSignal.Disconnect(this, value);
            }
        }
        public static readonly GObject.Signal<WebInspector> ClosedSignal = new GObject.Signal<WebInspector>("closed", "OnClosed");
        public event GObject.ReturningSignalHandler<WebInspector, bool> OnDetach
        {
            add
            {
                DetachSignal.Connect(this, value);
            }
            remove
            {
                DetachSignal.Disconnect(this, value);
            }
        }
        public static readonly GObject.ReturningSignal<WebInspector, bool> DetachSignal = new GObject.ReturningSignal<WebInspector, bool>("detach", "OnDetach");
        public event GObject.ReturningSignalHandler<WebInspector, bool> OnOpenWindow
        {
            add
            {
                OpenWindowSignal.Connect(this, value);
            }
            remove
            {
                OpenWindowSignal.Disconnect(this, value);
            }
        }
        public static readonly GObject.ReturningSignal<WebInspector, bool> OpenWindowSignal = new GObject.ReturningSignal<WebInspector, bool>("open-window", "OnOpenWindow");
    }
}
