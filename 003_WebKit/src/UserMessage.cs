namespace WebKit
{
    using System;
    using System.Runtime.Versioning;

    [UnsupportedOSPlatform("OSX")]
    [UnsupportedOSPlatform("Windows")]
    public sealed class UserMessage : GObject.InitiallyUnowned, GObject.GTypeProvider
    {
        [Version("2.28")]
        public static UserMessage New(string name, GLib.Variant? parameters)
        {
            using var name_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
            // A null parameters argument becomes the native null handle rather than throwing, so a
            // message can be built from a name alone.
            return new UserMessage(WebKit.Internal.UserMessage.New(name_native, parameters?.Handle ?? GLib.Internal.VariantUnownedHandle.NullHandle), false);
        }
        [Version("2.28")]
        public static UserMessage NewWithFdList(string name, GLib.Variant? parameters, Gio.UnixFDList fdList)
        {
            using var name_native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
            // A null fdList is passed as IntPtr.Zero, even though the parameter is not declared
            // nullable.
            return new UserMessage(WebKit.Internal.UserMessage.NewWithFdList(name_native, parameters?.Handle ?? GLib.Internal.VariantUnownedHandle.NullHandle, fdList is null ? IntPtr.Zero : fdList.Handle), false);
        }
        protected internal UserMessage(IntPtr ptr, bool ownedRef) : base(ptr, ownedRef) { }
        protected internal UserMessage(params GObject.ConstructArgument[] constructArguments) : base(constructArguments) { }
        public UserMessage() : this(Array.Empty<GObject.ConstructArgument>()) { }
        public static new GObject.Type GetGType() => WebKit.Internal.UserMessage.GetGType();
        [Version("2.28")]
        public Gio.UnixFDList GetFdList()
        {
            // The descriptor list is wrapped with ownedRef false, so the wrapper does not take
            // over a reference.
            return GObject.Internal.ObjectWrapper.WrapNullableHandle<Gio.UnixFDList>(WebKit.Internal.UserMessage.GetFdList(Handle), false);
        }
        [Version("2.28")]
        public string GetName()
        {
            return WebKit.Internal.UserMessage.GetName(Handle).ConvertToString();
        }
        [Version("2.28")]
        public GLib.Variant? GetParameters()
        {
            var parameters_native = WebKit.Internal.UserMessage.GetParameters(Handle);
            // An invalid native handle maps to null. Otherwise the returned Variant is built from
            // an owned copy of the borrowed handle rather than from the handle itself.
            return parameters_native.IsInvalid ? null : new GLib.Variant(parameters_native.OwnedCopy());
        }
        [Version("2.28")]
        public void SendReply(UserMessage reply)
        {
            // The reply argument's handle is read directly, so a null reply throws before any
            // native call is made.
            WebKit.Internal.UserMessage.SendReply(Handle, reply.Handle);
        }
        public Gio.UnixFDList FdList
        {
            get
            {
                return FdListPropertyDefinition.Get(this);
            }
        }
        public string Name
        {
            get
            {
                return NamePropertyDefinition.Get(this);
            }
        }
        /// <summary>
        /// Pairs the GObject property names "fd-list" and "name" with their C# names. The FdList
        /// and Name getters go through these definitions.
        /// </summary>
        public static readonly GObject.Property<Gio.UnixFDList, UserMessage> FdListPropertyDefinition = new GObject.Property<Gio.UnixFDList, UserMessage>("fd-list", "FdList");
        public static readonly GObject.Property<string, UserMessage> NamePropertyDefinition = new GObject.Property<string, UserMessage>("name", "Name");
    }
}
