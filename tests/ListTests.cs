/*
 * Exercises list models and their views with real GTK objects inside Gui.InProgram. It covers
 * string lists wrapped in selections, sort and filter models, list views built from a Builder row
 * template, and drop-downs. Helpers read the "string" property of GtkStringObject items and list a
 * model's texts in position order. Another helper walks a widget subtree to collect label texts,
 * so tests can see which rows a ListView has built. Tests compare GTK's results with expected
 * strings and check that getters return the very managed wrappers the caller passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Welbetor.Tests
{
    /// <summary>
    /// List views over selection models, sorters and filters, drop-downs.
    /// </summary>
    public class ListTests
    {
        /// <summary>
        /// Raw GTK and GObject calls for walking a widget tree and reading label text by pointer.
        /// </summary>
        [DllImport("libgtk-4.so.1")] private static extern IntPtr gtk_widget_get_first_child(IntPtr widget);
        [DllImport("libgtk-4.so.1")] private static extern IntPtr gtk_widget_get_next_sibling(IntPtr widget);
        [DllImport("libgtk-4.so.1")] private static extern IntPtr gtk_widget_get_type();
        [DllImport("libgtk-4.so.1")] private static extern IntPtr gtk_label_get_label(IntPtr label);
        [DllImport("libgtk-4.so.1")] private static extern nuint gtk_label_get_type();
        [DllImport("libgobject-2.0.so.0")] private static extern bool g_type_check_instance_is_a(IntPtr instance, nuint type);

        /// <summary>
        /// Each list item's child is a label whose label property is bound, through the item
        /// lookup, to the item's string property, so each row shows its item's string.
        /// </summary>
        private const string RowTemplate = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<interface>
  <template class=""GtkListItem"">
    <property name=""child"">
      <object class=""GtkLabel"">
        <binding name=""label"">
          <lookup name=""string"" type=""GtkStringObject"">
            <lookup name=""item"">GtkListItem</lookup>
          </lookup>
        </binding>
      </object>
    </property>
  </template>
</interface>";

        private static Gtk.BuilderListItemFactory RowFactory()
        {
            // No Builder scope is given; the template's UTF-8 bytes are the whole definition.
            return Gtk.BuilderListItemFactory.NewFromBytes(null, GLib.Bytes.New(Encoding.UTF8.GetBytes(RowTemplate)));
        }

        private static string Text(GObject.Object item) => item.GetProperty<string>("string");

        private static string Text(IntPtr item) => Text(GObject.Internal.InstanceWrapper.WrapHandle<GObject.Object>(item, false));

        /// <summary>
        /// The position must lie inside the model, since the result is taken to be non-null.
        /// </summary>
        private static GObject.Object Item(Gio.ListModel model, uint position) => model.GetObject(position)!;

        private static List<string> Texts(Gio.ListModel model)
        {
            // Reads every item in position order; an empty model gives an empty list.
            return Enumerable.Range(0, (int)model.GetNItems()).Select(i => Text(model.GetObject((uint)i)!)).ToList();
        }

        /// <summary>
        /// The texts of the labels below widget, in widget order.
        /// </summary>
        private static List<string> Labels(IntPtr widget)
        {
            var found = new List<string>();
            // Walks depth first, listing a label's own text before those of its descendants, so
            // the texts come out in widget tree order.
            for (IntPtr child = gtk_widget_get_first_child(widget); child != IntPtr.Zero; child = gtk_widget_get_next_sibling(child))
            {
                if (g_type_check_instance_is_a(child, gtk_label_get_type()))
                {
                    // A label whose text pointer is null is recorded as an empty string.
                    found.Add(Marshal.PtrToStringUTF8(gtk_label_get_label(child)) ?? "");
                }
                found.AddRange(Labels(child));
            }
            return found;
        }

        /// <summary>
        /// The string of a GtkStringObject item.
        /// </summary>
        private static Gtk.Expression StringOfItem() => Gtk.PropertyExpression.New(Gtk.StringObject.GetGType(), null, "string");

        [Fact]
        public void ListViewShowsARowPerItemAndSelectsSeveral()
        {
            Gui.InProgram(() =>
            {
                var items = new[] { "alpha", "beta", "gamma", "delta" };
                var selection = Gtk.MultiSelection.New(Gtk.StringList.New(items));
                var view = Gtk.ListView.New(selection, RowFactory());
                var window = Gtk.Window.New();
                window.SetDefaultSize(300, 300);
                window.SetChild(view);
                window.Present();
                IntPtr viewPtr = view.Handle.DangerousGetHandle();
                // The view builds its rows later, from the main loop, so the loop is pumped until
                // one label per item exists or five seconds pass.
                Assert.True(Gui.Pump(() => Labels(viewPtr).Count == items.Length));
                Assert.Equal(items, Labels(viewPtr));

                var changed = new List<(uint, uint)>();
                // Records the position and item count of each selection change.
                selection.OnSelectionChanged += (_, args) => changed.Add((args.Position, args.NItems));
                // Passing false for unselect-rest adds to the selection, so items 0 and 2 end up
                // selected together.
                Assert.True(selection.SelectItem(0, false));
                Assert.True(selection.SelectItem(2, false));
                Assert.True(selection.IsSelected(0));
                Assert.False(selection.IsSelected(1));
                Assert.True(selection.IsSelected(2));
                using (var selected = selection.GetSelection())
                {
                    Assert.Equal(2UL, selected.GetSize());
                }
                // Each single selection reported one change at its own position with a count of 1.
                Assert.Equal(new[] { (0u, 1u), (2u, 1u) }, changed);

                // UnselectAll returns true here, and the selection bitset then holds nothing.
                Assert.True(selection.UnselectAll());
                using (var none = selection.GetSelection())
                {
                    Assert.Equal(0UL, none.GetSize());
                }
                window.Close();
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void ListViewKeepsTheCallersModelAndFactory()
        {
            Gui.InProgram(() =>
            {
                // The bytes are kept so their length can be compared with what the factory
                // reports.
                var bytes = Encoding.UTF8.GetBytes(RowTemplate);
                var factory = Gtk.BuilderListItemFactory.NewFromBytes(null, GLib.Bytes.New(bytes));
                var list = Gtk.StringList.New(new[] { "x", "y" });
                var selection = Gtk.MultiSelection.New(list);
                var view = Gtk.ListView.New(selection, factory);

                // New took references of its own: the caller's wrappers are the list's, also
                // where the getter names an interface.
                Assert.Same(selection, view.GetModel());
                Assert.Same(selection, view.Model);
                Assert.Same(list, selection.GetModel());
                Assert.Same(factory, view.Factory);
                Assert.Equal(2u, selection.NItems);
                // The factory keeps the template bytes it was given, of the same length.
                Assert.Equal((nuint)bytes.Length, factory.GetBytes().GetSize());
                Assert.Null(factory.GetScope());

                // Dropping the view's model leaves the selection and its list whole and readable.
                view.SetModel(null);
                Assert.Null(view.Model);
                Assert.Equal(new[] { "x", "y" }, Texts(selection));
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void MultiSorterOrdersByTheFirstAndBreaksTiesByTheSecond()
        {
            Gui.InProgram(() =>
            {
                var list = Gtk.StringList.New(new[] { "b2", "a2", "b1", "a1" });
                // byLetter compares the first character and byDigit the second. Sorting by letter
                // and then digit turns b2, a2, b1, a1 into a1, a2, b1, b2.
                var byLetter = Gtk.CustomSorter.New((a, b) => Text(a)[0].CompareTo(Text(b)[0]));
                var byDigit = Gtk.CustomSorter.New((a, b) => Text(a)[1].CompareTo(Text(b)[1]));
                var sorter = Gtk.MultiSorter.New();
                sorter.Append(byLetter);
                sorter.Append(byDigit);
                var sorted = Gtk.SortListModel.New(list, sorter);
                Assert.Equal(new[] { "a1", "a2", "b1", "b2" }, Texts(sorted));
                // A MultiSorter's item count is the number of sorters appended.
                Assert.Equal(2u, sorter.GetNItems());

                var changes = new List<Gtk.SorterChange>();
                sorter.OnChanged += (_, args) => changes.Add(args.Change);
                // Removing the letter sorter emits a changed signal, and the model re-sorts.
                sorter.Remove(0);
                Assert.NotEmpty(changes);
                // By the digit alone; equal items keep the model's order.
                Assert.Equal(new[] { "b1", "a1", "b2", "a2" }, Texts(sorted));
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void SortersChangedSignalReachesItsHandlerAndTheMultiSorter()
        {
            Gui.InProgram(() =>
            {
                // A comparison that always returns 0, so only the signal path is under test.
                var leaf = Gtk.CustomSorter.New((a, b) => 0);
                var sorter = Gtk.MultiSorter.New();
                sorter.Append(leaf);
                var leafChanges = new List<Gtk.SorterChange>();
                int sorterChanges = 0;
                leaf.OnChanged += (s, args) => { Assert.Same(leaf, s); leafChanges.Add(args.Change); };
                sorter.OnChanged += (_, _) => sorterChanges++;

                // The leaf emits its change with itself as sender, and the MultiSorter passes it
                // on as one change of its own.
                leaf.Changed(Gtk.SorterChange.Inverted);
                Assert.Equal(new[] { Gtk.SorterChange.Inverted }, leafChanges);
                Assert.Equal(1, sorterChanges);
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void AnExceptionInACompareFunctionIsRaisedAsUnhandled()
        {
            Gui.InProgram(() =>
            {
                var raised = new List<Exception>();
                EventHandler<Exception> onUnhandled = (_, e) => raised.Add(e);
                // Unsubscribed in finally, so the handler cannot collect exceptions from other
                // tests.
                GLib.UnhandledException.OnUnhandledException += onUnhandled;
                try
                {
                    var items = Gtk.StringList.New(new[] { "x", "y" });
                    var sorter = Gtk.CustomSorter.New((_, _) => throw new InvalidOperationException("compare"));
                    // The failed comparison counts as equal.
                    Assert.Equal(Gtk.Ordering.Equal, sorter.Compare(Item(items, 0), Item(items, 1)));
                }
                finally
                {
                    GLib.UnhandledException.OnUnhandledException -= onUnhandled;
                }
                // Exactly one exception reached the unhandled path, and it is the one thrown.
                Assert.Equal("compare", Assert.Single(raised).Message);
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void MultiFilterKeepsWhatEveryFilterKeepsAndRefiltersOnChange()
        {
            Gui.InProgram(() =>
            {
                // "a" keeps apple, banana and avocado. "an" keeps only banana.
                var list = Gtk.StringList.New(new[] { "apple", "banana", "cherry", "avocado" });
                var withA = Gtk.StringFilter.New(StringOfItem());
                withA.SetSearch("a");
                var withAn = Gtk.StringFilter.New(StringOfItem());
                withAn.SetSearch("an");
                var every = Gtk.EveryFilter.New();
                var filtered = Gtk.FilterListModel.New(list, every);
                // An empty EveryFilter keeps every item.
                Assert.Equal(4u, ((Gio.ListModel)filtered).GetNItems());

                every.Append(withA);
                Assert.Equal(new[] { "apple", "banana", "avocado" }, Texts(filtered));
                every.Append(withAn);
                // An EveryFilter keeps an item only if every filter keeps it, so with both filters
                // only banana remains.
                Assert.Equal(new[] { "banana" }, Texts(filtered));
                // apple contains "a" but not "an", so the combined filter rejects it.
                Assert.False(every.Match(Item(list, 0)));
                Assert.Equal(2u, every.NItems);

                // Removing withA leaves only withAn, which still keeps just banana.
                every.Remove(0);
                Assert.Equal(new[] { "banana" }, Texts(filtered));
                // With no filters left, all four items come back.
                every.Remove(0);
                Assert.Equal(4u, ((Gio.ListModel)filtered).GetNItems());
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void DropDownFromStringsSelectsItsItems()
        {
            Gui.InProgram(() =>
            {
                var dropDown = Gtk.DropDown.NewFromStrings(new[] { "a", "b", "c" });
                var notified = new List<uint>();
                // Records the selected value each time the "selected" property notifies.
                GObject.Object.NotifySignal.Connect(dropDown, (_, _) => notified.Add(dropDown.Selected), detail: "selected");

                dropDown.SetSelected(1);
                Assert.Equal(1u, dropDown.GetSelected());
                Assert.Equal("b", Text(dropDown.SelectedItem!));
                // One SetSelected call gave exactly one notification.
                Assert.Equal(new[] { 1u }, notified);

                dropDown.EnableSearch = true;
                Assert.True(dropDown.GetEnableSearch());
                var expression = StringOfItem();
                dropDown.SetExpression(expression);
                // Expressions are compared by native handle rather than by wrapper identity.
                Assert.Equal(expression.Handle, dropDown.GetExpression()!.Handle);
                Assert.Equal(expression.Handle, dropDown.Expression!.Handle);
                var factory = RowFactory();
                dropDown.Factory = factory;
                Assert.Same(factory, dropDown.GetFactory());
                Assert.Same(factory, dropDown.Factory);
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void DropDownSelectionClearsOutsideTheModelAndNewKeepsTheCallersObjects()
        {
            Gui.InProgram(() =>
            {
                var list = Gtk.StringList.New(new[] { "one", "two" });
                var expression = StringOfItem();
                var dropDown = Gtk.DropDown.New(list, expression);
                Assert.Same(list, dropDown.GetModel());
                Assert.Same(list, dropDown.Model);
                Assert.Equal(expression.Handle, dropDown.GetExpression()!.Handle);
                // A new drop-down over a non-empty model starts with position 0 selected.
                Assert.Equal(0u, dropDown.Selected);

                // uint.MaxValue, a position outside the two-item model, is stored as is and leaves
                // no selected item.
                dropDown.Selected = uint.MaxValue;
                Assert.Equal(uint.MaxValue, dropDown.GetSelected());
                Assert.Null(dropDown.GetSelectedItem());

                // Clearing the expression leaves the model and its strings untouched.
                dropDown.Expression = null;
                Assert.Null(dropDown.GetExpression());
                Assert.Equal(new[] { "one", "two" }, Texts(list));
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void AnExpressionOverAMissingPropertyIsRefused()
        {
            Gui.InProgram(() =>
            {
                // A property name the type lacks is refused with an ArgumentException that names
                // the parameter propertyName.
                var error = Assert.Throws<ArgumentException>(() => Gtk.PropertyExpression.New(Gtk.StringObject.GetGType(), null, "no-such-property"));
                Assert.Equal("propertyName", error.ParamName);
                return Task.CompletedTask;
            });
        }
    }
}
