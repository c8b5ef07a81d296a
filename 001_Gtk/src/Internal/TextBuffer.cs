/*
 * Binds the native GTK text buffer API to .NET. TextBufferHandle creates a native instance for a
 * managed TextBuffer subclass through the GObject property constructor and holds the reference it
 * gets back. The static TextBuffer class declares each gtk_text_buffer_* function as an extern
 * resolved from the "Gtk" library. Its entry points take the buffer as a raw pointer, so callers
 * must keep the owning handle alive for the whole call. Iterator arguments are storage supplied by
 * the caller, and many getters fill that storage in instead of returning a value.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// Holds a native text buffer pointer. Release behaviour is left to the GObject base handle,
	/// according to the ownsHandle flag.
	/// </summary>
	public class TextBufferHandle : GObject.Internal.ObjectHandle {
		/// <summary>
		/// Pass ownsHandle as false for pointers the caller does not hold a reference to, such as
		/// ones returned by getters below. Otherwise disposal would drop a reference the handle
		/// never took.
		/// </summary>
		public TextBufferHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}

		/// <summary>
		/// A new native instance of T's type with the given properties; the handle takes over its
		/// reference.
		/// </summary>
		public static TextBufferHandle For<T> (GObject.ConstructArgument[] constructArguments) where T : Gtk.TextBuffer
		{
			// The GType is looked up from the managed type T rather than GetGType below. A
			// registered subclass therefore gets its own native type, and the construct arguments
			// are applied during creation.
			var ptr = GObject.Internal.Object.NewWithProperties (GObject.Internal.TypeDictionary.GetGType (typeof (T)), constructArguments);
			// ownsHandle is true because the new object's initial reference now belongs to this
			// handle.
			return new TextBufferHandle (ptr, true);
		}
	}

	/// <summary>
	/// Raw P/Invoke entry points for gtk_text_buffer_*. Iterators are passed by handle; objects
	/// and the buffer itself as raw pointers.
	/// </summary>
	public class TextBuffer {
		/// <summary>
		/// A GType is a gsize natively, which is why nuint is used: it keeps the width right on
		/// both 32-bit and 64-bit platforms.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_new")]
		public static extern IntPtr New(IntPtr table);

		/// <summary>
		/// The delegate is marshalled to a native function pointer. The caller must keep it
		/// reachable until destroy runs, or the garbage collector may free it while GTK can still
		/// call it. The returned id is the value RemoveCommitNotify expects.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_add_commit_notify")]
		public static extern uint AddCommitNotify(IntPtr buffer, Gtk.TextBufferNotifyFlags flags, Gtk.Internal.TextBufferCommitNotify commitNotify, IntPtr userData, GLib.Internal.DestroyNotify destroy);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_add_mark")]
		public static extern void AddMark(IntPtr buffer, IntPtr mark, TextIterHandle where);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_add_selection_clipboard")]
		public static extern void AddSelectionClipboard(IntPtr buffer, IntPtr clipboard);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_apply_tag")]
		public static extern void ApplyTag(IntPtr buffer, IntPtr tag, TextIterHandle start, TextIterHandle end);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_apply_tag_by_name")]
		public static extern void ApplyTagByName(IntPtr buffer, GLib.Internal.NonNullableUtf8StringHandle name, TextIterHandle start, TextIterHandle end);

		/// <summary>
		/// The bool parameters and return use default P/Invoke marshaling as a 4-byte value, which
		/// matches the int-sized gboolean. The return reports whether anything was actually
		/// deleted.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_backspace")]
		public static extern bool Backspace(IntPtr buffer, TextIterHandle iter, bool interactive, bool defaultEditable);

		/// <summary>
		/// Each Begin call must be balanced by EndIrreversibleAction. Nested pairs count as a
		/// single group.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_begin_irreversible_action")]
		public static extern void BeginIrreversibleAction(IntPtr buffer);

		/// <summary>
		/// Each Begin call must be balanced by EndUserAction. Edits between the two form one undo
		/// step, and nested pairs merge into the outermost group.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_begin_user_action")]
		public static extern void BeginUserAction(IntPtr buffer);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_copy_clipboard")]
		public static extern void CopyClipboard(IntPtr buffer, IntPtr clipboard);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_create_child_anchor")]
		public static extern IntPtr CreateChildAnchor(IntPtr buffer, TextIterHandle iter);

		/// <summary>
		/// A null markName creates an anonymous mark. The returned pointer belongs to the buffer
		/// and is not a new reference, unlike GetSelectionContent.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_create_mark")]
		public static extern IntPtr CreateMark(IntPtr buffer, GLib.Internal.NullableUtf8StringHandle markName, TextIterHandle where, bool leftGravity);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_cut_clipboard")]
		public static extern void CutClipboard(IntPtr buffer, IntPtr clipboard, bool defaultEditable);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_delete")]
		public static extern void Delete(IntPtr buffer, TextIterHandle start, TextIterHandle end);

		/// <summary>
		/// Returns false when any part of the range is not editable. defaultEditable is used
		/// wherever no tag decides editability.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_delete_interactive")]
		public static extern bool DeleteInteractive(IntPtr buffer, TextIterHandle startIter, TextIterHandle endIter, bool defaultEditable);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_delete_mark")]
		public static extern void DeleteMark(IntPtr buffer, IntPtr mark);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_delete_mark_by_name")]
		public static extern void DeleteMarkByName(IntPtr buffer, GLib.Internal.NonNullableUtf8StringHandle name);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_delete_selection")]
		public static extern bool DeleteSelection(IntPtr buffer, bool interactive, bool defaultEditable);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_end_irreversible_action")]
		public static extern void EndIrreversibleAction(IntPtr buffer);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_end_user_action")]
		public static extern void EndUserAction(IntPtr buffer);

		/// <summary>
		/// Writes the first and last positions into the two iterators. Both must already point at
		/// writable iterator storage.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_bounds")]
		public static extern void GetBounds(IntPtr buffer, TextIterHandle start, TextIterHandle end);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_can_redo")]
		public static extern bool GetCanRedo(IntPtr buffer);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_can_undo")]
		public static extern bool GetCanUndo(IntPtr buffer);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_char_count")]
		public static extern int GetCharCount(IntPtr buffer);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_enable_undo")]
		public static extern bool GetEnableUndo(IntPtr buffer);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_end_iter")]
		public static extern void GetEndIter(IntPtr buffer, TextIterHandle iter);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_has_selection")]
		public static extern bool GetHasSelection(IntPtr buffer);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_insert")]
		public static extern IntPtr GetInsert(IntPtr buffer);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_iter_at_child_anchor")]
		public static extern void GetIterAtChildAnchor(IntPtr buffer, TextIterHandle iter, IntPtr anchor);

		/// <summary>
		/// Returns false when lineNumber is past the last line. In that case the iterator is placed
		/// at the end of the buffer rather than left unset.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_iter_at_line")]
		public static extern bool GetIterAtLine(IntPtr buffer, TextIterHandle iter, int lineNumber);

		/// <summary>
		/// byteIndex counts UTF-8 bytes within the line, while GetIterAtLineOffset counts
		/// characters. For the line "éa", 'a' is at byte index 2 but character offset 1.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_iter_at_line_index")]
		public static extern bool GetIterAtLineIndex(IntPtr buffer, TextIterHandle iter, int lineNumber, int byteIndex);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_iter_at_line_offset")]
		public static extern bool GetIterAtLineOffset(IntPtr buffer, TextIterHandle iter, int lineNumber, int charOffset);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_iter_at_mark")]
		public static extern void GetIterAtMark(IntPtr buffer, TextIterHandle iter, IntPtr mark);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_iter_at_offset")]
		public static extern void GetIterAtOffset(IntPtr buffer, TextIterHandle iter, int charOffset);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_line_count")]
		public static extern int GetLineCount(IntPtr buffer);

		/// <summary>
		/// Yields IntPtr.Zero when no mark has that name. The pointer is borrowed from the buffer,
		/// not a new reference.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_mark")]
		public static extern IntPtr GetMark(IntPtr buffer, GLib.Internal.NonNullableUtf8StringHandle name);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_max_undo_levels")]
		public static extern uint GetMaxUndoLevels(IntPtr buffer);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_modified")]
		public static extern bool GetModified(IntPtr buffer);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_selection_bound")]
		public static extern IntPtr GetSelectionBound(IntPtr buffer);

		/// <summary>
		/// Returns false when nothing is selected, that is, when the insert mark and the selection
		/// bound are at the same position.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_selection_bounds")]
		public static extern bool GetSelectionBounds(IntPtr buffer, TextIterHandle start, TextIterHandle end);

		/// <summary>
		/// Returns a new reference.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_selection_content")]
		public static extern IntPtr GetSelectionContent(IntPtr buffer);

		/// <summary>
		/// Unlike GetText, the slice keeps a placeholder character for each embedded paintable or
		/// child anchor, so offsets in the string line up with buffer offsets.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_slice")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle GetSlice(IntPtr buffer, TextIterHandle start, TextIterHandle end, bool includeHiddenChars);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_start_iter")]
		public static extern void GetStartIter(IntPtr buffer, TextIterHandle iter);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_tag_table")]
		public static extern IntPtr GetTagTable(IntPtr buffer);

		/// <summary>
		/// The native call returns a newly allocated string. The owned handle return type takes it
		/// over, so it is freed when that handle is released.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_get_text")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle GetText(IntPtr buffer, TextIterHandle start, TextIterHandle end, bool includeHiddenChars);

		/// <summary>
		/// len is a byte count of the UTF-8 text, and -1 reads up to the terminating NUL. After the
		/// call, iter points just past the inserted text.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_insert")]
		public static extern void Insert(IntPtr buffer, TextIterHandle iter, GLib.Internal.NonNullableUtf8StringHandle text, int len);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_insert_at_cursor")]
		public static extern void InsertAtCursor(IntPtr buffer, GLib.Internal.NonNullableUtf8StringHandle text, int len);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_insert_child_anchor")]
		public static extern void InsertChildAnchor(IntPtr buffer, TextIterHandle iter, IntPtr anchor);

		/// <summary>
		/// Returns false and inserts nothing when the position is not editable, with
		/// defaultEditable applying where no tag decides.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_insert_interactive")]
		public static extern bool InsertInteractive(IntPtr buffer, TextIterHandle iter, GLib.Internal.NonNullableUtf8StringHandle text, int len, bool defaultEditable);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_insert_interactive_at_cursor")]
		public static extern bool InsertInteractiveAtCursor(IntPtr buffer, GLib.Internal.NonNullableUtf8StringHandle text, int len, bool defaultEditable);

		/// <summary>
		/// The markup is parsed into text plus tags. len follows the same byte rule as Insert.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_insert_markup")]
		public static extern void InsertMarkup(IntPtr buffer, TextIterHandle iter, GLib.Internal.NonNullableUtf8StringHandle markup, int len);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_insert_paintable")]
		public static extern void InsertPaintable(IntPtr buffer, TextIterHandle iter, IntPtr paintable);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_insert_range")]
		public static extern void InsertRange(IntPtr buffer, TextIterHandle iter, TextIterHandle start, TextIterHandle end);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_insert_range_interactive")]
		public static extern bool InsertRangeInteractive(IntPtr buffer, TextIterHandle iter, TextIterHandle start, TextIterHandle end, bool defaultEditable);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_move_mark")]
		public static extern void MoveMark(IntPtr buffer, IntPtr mark, TextIterHandle where);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_move_mark_by_name")]
		public static extern void MoveMarkByName(IntPtr buffer, GLib.Internal.NonNullableUtf8StringHandle name, TextIterHandle where);

		/// <summary>
		/// The pasted text goes to overrideLocation instead of the cursor position.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_paste_clipboard")]
		public static extern void PasteClipboard(IntPtr buffer, IntPtr clipboard, TextIterHandle overrideLocation, bool defaultEditable);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_place_cursor")]
		public static extern void PlaceCursor(IntPtr buffer, TextIterHandle where);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_redo")]
		public static extern void Redo(IntPtr buffer);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_remove_all_tags")]
		public static extern void RemoveAllTags(IntPtr buffer, TextIterHandle start, TextIterHandle end);

		/// <summary>
		/// Takes the id returned by AddCommitNotify. Removing it lets GTK call the destroy notify
		/// for that registration.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_remove_commit_notify")]
		public static extern void RemoveCommitNotify(IntPtr buffer, uint commitNotifyHandler);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_remove_selection_clipboard")]
		public static extern void RemoveSelectionClipboard(IntPtr buffer, IntPtr clipboard);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_remove_tag")]
		public static extern void RemoveTag(IntPtr buffer, IntPtr tag, TextIterHandle start, TextIterHandle end);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_remove_tag_by_name")]
		public static extern void RemoveTagByName(IntPtr buffer, GLib.Internal.NonNullableUtf8StringHandle name, TextIterHandle start, TextIterHandle end);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_select_range")]
		public static extern void SelectRange(IntPtr buffer, TextIterHandle ins, TextIterHandle bound);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_set_enable_undo")]
		public static extern void SetEnableUndo(IntPtr buffer, bool enableUndo);

		/// <summary>
		/// A value of 0 removes the limit on stored undo steps.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_set_max_undo_levels")]
		public static extern void SetMaxUndoLevels(IntPtr buffer, uint maxUndoLevels);

		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_set_modified")]
		public static extern void SetModified(IntPtr buffer, bool setting);

		/// <summary>
		/// Replaces the entire buffer contents. len follows the same byte rule as Insert.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_set_text")]
		public static extern void SetText(IntPtr buffer, GLib.Internal.NonNullableUtf8StringHandle text, int len);

		/// <summary>
		/// Use GetCanUndo and GetCanRedo to find out whether a step is available before calling
		/// Undo or Redo.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_text_buffer_undo")]
		public static extern void Undo(IntPtr buffer);
	}
}
