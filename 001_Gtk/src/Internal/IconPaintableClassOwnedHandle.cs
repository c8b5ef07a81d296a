namespace Gtk.Internal {
	using System;

	/// <summary>
	/// Owns a GLib copy of an IconPaintableClassData struct and frees it with GLib.Functions.Free.
	/// </summary>
	public class IconPaintableClassOwnedHandle : IconPaintableClassHandle {
		public IconPaintableClassOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
