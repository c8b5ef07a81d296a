/*
 * Runs GTK's tree model, tree column, cell view, text buffer and tag table classes through the
 * program's bindings, each test body running inside the program through InProgram. NewStore builds
 * the same two-column store of three rows for every tree test, and Name, TopLevel and PathString
 * read it back, so any change to that store's layout changes the expected values here. The text
 * tests build their own buffers and tag tables and check text, tag membership, marks and the
 * signals that edits raise. The handler on GLib.UnhandledException, which is process-wide, is
 * removed in a finally block so later tests don't receive its reports.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Gtk;
using Welbetor.Linux.Xplat;
using Xunit;

namespace Welbetor.Tests
{
    /// <summary>
    /// TreeStore, TreeViewColumn, CellView, TextBuffer and TextTagTable, run inside
    /// the program as a library user would call them.
    /// </summary>
    public class TextTreeTests
    {
        /// <summary>
        /// Adapts a synchronous body to Gui.InProgram, which takes a delegate returning a Task: the
        /// body runs to its end and an already completed task is handed back.
        /// </summary>
        private static void InProgram(Action body) => Gui.InProgram(() =>
        {
            body();
            return Task.CompletedTask;
        });

        /// <summary>
        /// A store of a string and an int column: "alpha" 3 with child "alpha-child" 7, "beta" 1.
        /// </summary>
        private static TreeStore NewStore(out TreeIter alpha, out TreeIter child, out TreeIter beta)
        {
            // Column 0 holds strings and column 1 ints; Name reads column 0 and the sort tests key
            // on column 1.
            var store = TreeStore.New(GObject.Type.String, GObject.Type.Int);
            // A null parent appends at the top level; rows are filled both per column with
            // SetValue and in one call with the array form of Set.
            store.Append(out alpha, null!);
            store.SetValue(alpha, 0, new GObject.Value("alpha"));
            store.SetValue(alpha, 1, new GObject.Value(3));
            store.Append(out child, alpha);
            store.Set(child, new[] { 0, 1 }, new[] { new GObject.Value("alpha-child"), new GObject.Value(7) });
            store.Append(out beta, null!);
            store.Set(beta, new[] { 0, 1 }, new[] { new GObject.Value("beta"), new GObject.Value(1) });
            return store;
        }

        private static string Name(TreeStore store, TreeIter iter)
        {
            store.GetValue(iter, 0, out var value);
            return value.Extract<string>();
        }

        private static List<string> TopLevel(TreeStore store)
        {
            var names = new List<string>();
            // GetIterFirst returns false on an empty store, giving an empty list; IterNext
            // advances iter in place over siblings only, so children such as alpha-child are never
            // listed.
            if (store.GetIterFirst(out var iter))
            {
                do
                {
                    names.Add(Name(store, iter));
                } while (store.IterNext(iter));
            }
            return names;
        }

        private static string PathString(TreeStore store, TreePath path)
        {
            // Fails the test if the path names no row, then returns the colon-separated form, e.g.
            // "0:0" for the first child of the first top-level row.
            Assert.True(store.GetIter(out var iter, path));
            return store.GetStringFromIter(iter);
        }

        [Fact]
        public void TreeStoreAppendsSetsIteratesRemovesAndSorts() => InProgram(() =>
        {
            var store = NewStore(out var alpha, out var child, out var beta);

            store.GetValue(alpha, 1, out var number);
            Assert.Equal(3, number.Extract<int>());
            Assert.Equal("alpha-child", Name(store, child));
            Assert.Equal(2, store.GetNColumns());
            Assert.Equal(1, store.IterNChildren(alpha));
            // A null parent counts the top-level rows, alpha and beta.
            Assert.Equal(2, store.IterNChildren(null!));
            Assert.Equal("0:0", store.GetStringFromIter(child));

            var walked = new List<string>();
            // Foreach walks depth first, parent before children; returning false keeps the walk
            // going, so all three rows are visited.
            store.Foreach((model, path, iter) =>
            {
                Assert.Same(store, model);
                walked.Add(Name(store, iter));
                return false;
            });
            Assert.Equal(new[] { "alpha", "alpha-child", "beta" }, walked);

            // Sorting ascending on the int column puts beta (1) before alpha (3); descending
            // reverses it, and alpha-child is not at the top level so TopLevel leaves it out.
            store.SetSortColumnId(1, SortType.Ascending);
            Assert.Equal(new[] { "beta", "alpha" }, TopLevel(store));
            store.SetSortColumnId(1, SortType.Descending);
            Assert.Equal(new[] { "alpha", "beta" }, TopLevel(store));

            store.GetIterFirst(out var first);
            // Remove returns true when the iterator is left on the following row, here beta, which
            // the next line reads through that same iterator.
            Assert.True(store.Remove(first), "the iterator moves on to the next row");
            Assert.Equal("beta", Name(store, first));
            Assert.Equal(new[] { "beta" }, TopLevel(store));
        });

        [Fact]
        public void TreeViewColumnWithTextRendererKeepsItsSettings() => InProgram(() =>
        {
            var store = NewStore(out var alpha, out _, out var beta);
            // The column is never put into a TreeView, so its settings and CellSetCellData are
            // checked on their own.
            var column = TreeViewColumn.New();
            var cell = CellRendererText.New();
            column.PackStart(cell, true);
            // Maps the renderer's text property to column 0 of whichever row CellSetCellData is
            // given.
            column.AddAttribute(cell, "text", 0);

            column.Title = "Name";
            column.SetSizing(TreeViewColumnSizing.Fixed);
            column.SortColumnId = 1;
            column.SetSortOrder(SortType.Descending);

            Assert.Equal("Name", column.GetTitle());
            Assert.Equal(TreeViewColumnSizing.Fixed, column.Sizing);
            Assert.Equal(1, column.GetSortColumnId());
            Assert.Equal(SortType.Descending, column.SortOrder);
            Assert.Null(column.GetTreeView());

            // Copies the mapped column of the given row into the renderer's properties; the two
            // false arguments are the expander flags.
            column.CellSetCellData(store, alpha, false, false);
            Assert.Equal("alpha", cell.GetProperty<string>("text"));
            column.CellSetCellData(store, beta, false, false);
            Assert.Equal("beta", cell.GetProperty<string>("text"));

            // With the mapping cleared CellSetCellData no longer touches text, so the renderer
            // keeps beta from the previous call instead of showing alpha.
            column.ClearAttributes(cell);
            column.CellSetCellData(store, alpha, false, false);
            Assert.Equal("beta", cell.GetProperty<string>("text"));
        });

        [Fact]
        public void CellViewShowsTheDisplayedRow() => InProgram(() =>
        {
            var store = NewStore(out _, out var child, out _);
            var view = CellView.New();
            var cell = CellRendererText.New();
            ((CellLayout)view).PackStart(cell, true);
            ((CellLayout)view).AddAttribute(cell, "text", 0);
            // Before a model and row are set, no row is displayed.
            Assert.Null(view.GetDisplayedRow());

            view.SetModel(store);
            // The row is given as a path; PathString below turns the path the view returns back
            // into "0:0", the child's position.
            view.SetDisplayedRow(store.GetPath(child));

            Assert.Same(store, view.GetModel());
            Assert.Equal("0:0", PathString(store, view.GetDisplayedRow()));
            // The renderer's text is only checked after the view is put into the main window, and
            // through Gui.Pump, which must report the condition met.
            Program.MainWindow!.SetProperty("child", (GObject.Object)view);
            Assert.True(Gui.Pump(() => cell.GetProperty<string>("text") == "alpha-child"), "the row is not shown");
        });

        [Fact]
        public void TreeStoreSortsWithAManagedCompareFunction() => InProgram(() =>
        {
            var store = NewStore(out _, out _, out _);
            // The comparer negates the ordinal comparison, so an ascending sort on column 0 yields
            // names in descending order: beta before alpha.
            store.SetSortFunc(0, (model, a, b) =>
                -string.CompareOrdinal(Name((TreeStore)model, a), Name((TreeStore)model, b)));
            // The custom function is used once column 0 becomes the sort column.
            store.SetSortColumnId(0, SortType.Ascending);
            Assert.Equal(new[] { "beta", "alpha" }, TopLevel(store));
        });

        [Fact]
        public void TreeStoreSignalsRowsInsertedThroughTheModelInterface() => InProgram(() =>
        {
            var store = NewStore(out var alpha, out _, out _);
            var paths = new List<string>();
            // Inside the handler the new row already resolves, so PathString's GetIter assertion
            // holds.
            GObject.SignalHandler<TreeModel, TreeModel.RowInsertedSignalArgs> handler =
                (model, args) => paths.Add(PathString(store, args.Path));
            // Only inserts made while the handler is attached are recorded: the child appended
            // under alpha lands at "0:1", after alpha-child at "0:0", and the later top-level
            // append is not seen.
            store.OnRowInserted += handler;
            store.Append(out _, alpha);
            store.OnRowInserted -= handler;
            store.Append(out _, null!);
            Assert.Equal(new[] { "0:1" }, paths);
        });

        [Fact]
        public void AThrowingCallbackIsReportedAndStopsTheWalk() => InProgram(() =>
        {
            var store = NewStore(out _, out _, out _);
            var reported = new List<Exception>();
            EventHandler<Exception> report = (_, e) => reported.Add(e);
            // An exception thrown by the Foreach callback is reported to this event instead of
            // reaching the caller, since the test goes on past the try block to its assertions.
            GLib.UnhandledException.OnUnhandledException += report;
            int calls = 0;
            try
            {
                store.Foreach((_, _, _) =>
                {
                    calls++;
                    throw new InvalidOperationException("boom");
                });
            }
            finally
            {
                GLib.UnhandledException.OnUnhandledException -= report;
            }
            // One call shows the walk stopped at the first of three rows, and exactly one
            // exception, of the thrown type, was reported.
            Assert.Equal(1, calls);
            Assert.IsType<InvalidOperationException>(Assert.Single(reported));
        });

        [Fact]
        public void TextBufferEditsThroughIteratorsTagsMarksAndSignals() => InProgram(() =>
        {
            var buffer = TextBuffer.New(null);
            buffer.SetText("hello world", -1);
            buffer.GetBounds(out var start, out var end);
            Assert.Equal("hello world", buffer.GetText(start, end, false));

            var tag = TextTag.New("bold");
            // Add returns true because the buffer's own table has no tag named bold yet.
            Assert.True(buffer.GetTagTable().Add(tag));
            // Offset 6 is the w of world, so the tag covers offsets 6 to 11.
            buffer.GetIterAtOffset(out var worldStart, 6);
            buffer.GetEndIter(out var worldEnd);
            buffer.ApplyTag(tag, worldStart, worldEnd);
            // Offset 8, the r of world, lies inside the tagged range and offset 2, the first l of
            // hello, outside it.
            buffer.GetIterAtOffset(out var inWorld, 8);
            buffer.GetIterAtOffset(out var inHello, 2);
            Assert.True(inWorld.HasTag(tag));
            Assert.False(inHello.HasTag(tag));
            buffer.GetIterAtOffset(out worldStart, 6);
            buffer.GetEndIter(out worldEnd);
            buffer.RemoveTag(tag, worldStart, worldEnd);
            buffer.GetIterAtOffset(out inWorld, 8);
            Assert.False(inWorld.HasTag(tag));

            buffer.GetIterAtOffset(out var at3, 3);
            // The true argument gives the mark left gravity; it sits at offset 3, inside hello.
            var mark = buffer.CreateMark("m", at3, true);
            Assert.Same(mark, buffer.GetMark("m"));
            buffer.GetIterAtMark(out var back, mark);
            Assert.Equal(3, back.GetOffset());

            var inserted = new List<(string, int, int)>();
            var deleted = new List<(int, int)>();
            // The insert-text location is read before the text goes in, so appending "!" to the 11
            // characters reports offset 11.
            buffer.OnInsertText += (_, args) => inserted.Add((args.Text, args.Len, args.Location.GetOffset()));
            buffer.OnDeleteRange += (_, args) => deleted.Add((args.Start.GetOffset(), args.End.GetOffset()));
            buffer.GetEndIter(out end);
            // Appending gives "hello world!"; deleting offsets 0 to 6 then removes "hello " and
            // leaves "world!".
            buffer.Insert(end, "!", -1);
            buffer.GetIterAtOffset(out var from, 0);
            buffer.GetIterAtOffset(out var to, 6);
            buffer.Delete(from, to);

            Assert.Equal(new[] { ("!", 1, 11) }, inserted);
            Assert.Equal(new[] { (0, 6) }, deleted);
            Assert.Equal("world!", buffer.Text);
            // The mark at offset 3 lay inside the deleted range, so it ends up at the deletion
            // point, offset 0.
            buffer.GetIterAtMark(out back, mark);
            Assert.Equal(0, back.GetOffset());
        });

        [Fact]
        public void TextTagTableAddsLooksUpRemovesAndWalksItsTags() => InProgram(() =>
        {
            var table = TextTagTable.New();
            var added = new List<TextTag>();
            var removed = new List<TextTag>();
            // The handlers show that each Add and Remove is announced, in call order.
            table.OnTagAdded += (_, args) => added.Add(args.Tag);
            table.OnTagRemoved += (_, args) => removed.Add(args.Tag);
            var bold = TextTag.New("bold");
            var italic = TextTag.New("italic");

            Assert.True(table.Add(bold));
            Assert.True(table.Add(italic));
            Assert.Same(bold, table.Lookup("bold"));
            var walked = new List<TextTag>();
            // The order of Foreach is not asserted, so the walked tags are compared as a set.
            table.Foreach(walked.Add);
            Assert.Equal(2, table.GetSize());
            Assert.Equal(new HashSet<TextTag> { bold, italic }, new HashSet<TextTag>(walked));

            table.Remove(bold);
            Assert.Null(table.Lookup("bold"));
            Assert.Equal(1, table.GetSize());
            Assert.Equal(new[] { bold, italic }, added);
            Assert.Equal(new[] { bold }, removed);
        });

        [Fact]
        public void TextTagTableRefusesASecondTagOfTheSameName() => InProgram(() =>
        {
            var table = TextTagTable.New();
            var first = TextTag.New("bold");
            Assert.True(table.Add(first));
            // A second tag with a name already in the table is refused with false, and the first
            // tag stays under that name; an unknown name looks up as null.
            Assert.False(table.Add(TextTag.New("bold")));
            Assert.Same(first, table.Lookup("bold"));
            Assert.Null(table.Lookup("missing"));
        });

        [Fact]
        public void TextBufferCountsUtf8BytesAndDropsTagsRemovedFromItsTable() => InProgram(() =>
        {
            var table = TextTagTable.New();
            var buffer = TextBuffer.New(table);
            Assert.Same(table, buffer.TagTable);
            var lengths = new List<int>();
            buffer.OnInsertText += (_, args) => lengths.Add(args.Len);
            buffer.InsertAtCursor("héllo wörld", -1);
            buffer.GetBounds(out var start, out var end);
            Assert.Equal("héllo wörld", buffer.GetText(start, end, false));
            // The insert-text length counts UTF-8 bytes: é and ö take two bytes each, so 11
            // characters give 13, while GetCharCount reports the 11 characters.
            Assert.Equal(new[] { 13 }, lengths);
            Assert.Equal(11, buffer.GetCharCount());
            Assert.Null(buffer.GetMark("none"));

            var tag = TextTag.New("em");
            table.Add(tag);
            // ApplyTagByName finds the tag through the buffer's tag table, which is the table
            // created above.
            buffer.ApplyTagByName("em", start, end);
            // Removing a tag from the table also strips it from the buffer's text, so offset 4,
            // the o of héllo, no longer carries it.
            table.Remove(tag);
            buffer.GetIterAtOffset(out var inside, 4);
            Assert.False(inside.HasTag(tag));
        });
    }
}
