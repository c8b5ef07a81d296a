/*
 * Two safe handles for widget-private pointers: the unowned one wraps memory it never frees and
 * shares one lazily built null instance, while the owned one marks ownership but supports neither
 * copying nor releasing.
 */
using GLib;

namespace Gtk.Internal
{
	public class WidgetPrivateUnownedHandle : WidgetPrivateHandle {

		static WidgetPrivateUnownedHandle nullHandle;


		/// <summary>
		/// Built on first read and returned unchanged on every later read.
		/// </summary>
		public static WidgetPrivateUnownedHandle NullHandle => nullHandle ?? (nullHandle = new WidgetPrivateUnownedHandle());

		internal WidgetPrivateUnownedHandle() : base (false) {}

		public WidgetPrivateUnownedHandle(nint ptr) : base (false) => SetHandle(ptr);

		protected override bool ReleaseHandle()
		{
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}

	public class WidgetPrivateOwnedHandle : WidgetPrivateHandle {
		internal WidgetPrivateOwnedHandle() : base(true) {}
		public WidgetPrivateOwnedHandle(nint ptr) : base (true) => SetHandle(ptr);

		public static new WidgetPrivateOwnedHandle FromUnowned(nint ptr) {
			throw new System.NotSupportedException ("Can't create a copy of this handle");
		}

		protected override bool ReleaseHandle()
		{
			throw new System.NotSupportedException("Can't free this handle");
		}
	}

}
