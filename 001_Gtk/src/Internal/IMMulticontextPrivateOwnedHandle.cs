namespace Gtk.Internal {
	/// <summary>
	/// GtkIMMulticontextPrivate is private to GTK: no copy exists, so nothing can own one and
	/// releasing throws.
	/// </summary>
	public class IMMulticontextPrivateOwnedHandle : IMMulticontextPrivateHandle {
		private IMMulticontextPrivateOwnedHandle () : base (true)
		{
		}

		protected override bool ReleaseHandle ()
		{
			throw new System.NotSupportedException ("Can't free this handle");
		}
	}

}
