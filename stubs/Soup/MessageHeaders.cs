// Stand-in for the Soup binding package: SoupMessageHeaders over libsoup.
using System;
using System.Runtime.InteropServices;

namespace Soup.Internal
{
    public abstract class MessageHeadersHandle : SafeHandle
    {
        protected MessageHeadersHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public override bool IsInvalid => handle == IntPtr.Zero;

        /// <summary>
        /// A handle with a reference of its own to the same headers.
        /// </summary>
        public MessageHeadersOwnedHandle OwnedCopy() => new(soup_message_headers_ref(handle));

        /// <summary>
        /// A handle with a reference of its own, for a call that takes the reference over.
        /// </summary>
        public MessageHeadersUnownedHandle UnownedCopy() => new(soup_message_headers_ref(handle));

        [DllImport("Soup")] internal static extern IntPtr soup_message_headers_ref(IntPtr headers);
        [DllImport("Soup")] internal static extern void soup_message_headers_unref(IntPtr headers);
    }

    public class MessageHeadersOwnedHandle : MessageHeadersHandle
    {
        public MessageHeadersOwnedHandle() : base(true) { }

        public MessageHeadersOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

        protected override bool ReleaseHandle()
        {
            soup_message_headers_unref(handle);
            return true;
        }
    }

    public class MessageHeadersUnownedHandle : MessageHeadersHandle
    {
        public MessageHeadersUnownedHandle() : base(false) { }

        public MessageHeadersUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

        protected override bool ReleaseHandle() => true;
    }
}

namespace Soup
{
    public enum MessageHeadersType
    {
        Request,
        Response,
        Multipart
    }

    public class MessageHeaders
    {
        public Internal.MessageHeadersHandle Handle { get; }

        public MessageHeaders(Internal.MessageHeadersHandle handle)
        {
            Handle = handle;
        }

        public static MessageHeaders New(MessageHeadersType type) => new(new Internal.MessageHeadersOwnedHandle(soup_message_headers_new(type)));

        public void Append(string name, string value) => soup_message_headers_append(Handle, name, value);

        public string? GetOne(string name) => Marshal.PtrToStringUTF8(soup_message_headers_get_one(Handle, name));

        [DllImport("Soup")] private static extern IntPtr soup_message_headers_new(MessageHeadersType type);
        [DllImport("Soup")] private static extern void soup_message_headers_append(Internal.MessageHeadersHandle headers, string name, string value);
        [DllImport("Soup")] private static extern IntPtr soup_message_headers_get_one(Internal.MessageHeadersHandle headers, string name);
    }
}
