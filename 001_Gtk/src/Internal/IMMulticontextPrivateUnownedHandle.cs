namespace Gtk.Internal {
	/// <summary>
	/// Borrowed pointer to the private struct, never freed here.
	/// </summary>
	public class IMMulticontextPrivateUnownedHandle : IMMulticontextPrivateHandle {
		public IMMulticontextPrivateUnownedHandle (System.IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}
}
