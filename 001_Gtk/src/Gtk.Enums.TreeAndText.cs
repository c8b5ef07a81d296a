namespace Gtk
{
	public enum SortType
	{
		Ascending = 0,
		Descending = 1
	}

	[System.Flags]
	public enum TreeModelFlags : uint
	{
		ItersPersist = 1,
		ListOnly = 2
	}

	public enum TreeViewColumnSizing
	{
		GrowOnly = 0,
		Autosize = 1,
		Fixed = 2
	}

	/// <summary>
	/// GTK 4.16: which edits a TextBuffer's commit notifier hears of.
	/// </summary>
	[System.Flags]
	public enum TextBufferNotifyFlags : uint
	{
		BeforeInsert = 1,
		AfterInsert = 2,
		BeforeDelete = 4,
		AfterDelete = 8
	}
}
