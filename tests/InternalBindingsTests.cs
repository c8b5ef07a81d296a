/*
 * Checks the internal GTK bindings against the running GTK library, inside Gui.InProgram so that
 * GTK is set up. GetGType results are compared with GTK's type names. Managed class-structure
 * sizes are compared with the class sizes GObject registered. A grid class copy is packed twice
 * into one block and read back. Finally, the test checks that the formats an async drop target
 * hands out are only lent. Native GObject and GDK calls declared here give the values the bindings
 * are measured against.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Xunit;

namespace Welbetor.Tests
{
    /// <summary>
    /// The rest of 001_Gtk/src/Internal: the files build and bind to the host's GTK 4.8.
    /// GraphicsOffload (GTK 4.14) and PopoverBin (GTK 4.22) are not in GTK 4.8 and are not called.
    /// </summary>
    public class InternalBindingsTests
    {
        /// <summary>
        /// Mirrors GObject's GTypeQuery layout: a pointer-sized GType, a name pointer, and the
        /// class and instance sizes. Only ClassSize is read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct TypeQuery
        {
            public nuint Type;
            public IntPtr TypeName;
            public uint ClassSize;
            public uint InstanceSize;
        }

        [DllImport("libgobject-2.0.so.0")]
        private static extern void g_type_query(nuint type, out TypeQuery query);

        [DllImport("libgobject-2.0.so.0")]
        private static extern IntPtr g_type_class_ref(nuint type);

        [DllImport("libgobject-2.0.so.0")]
        private static extern void g_type_class_unref(IntPtr gClass);

        [DllImport("libgtk-4.so.1")]
        private static extern IntPtr gdk_content_formats_parse(string text);

        [DllImport("libgtk-4.so.1")]
        private static extern IntPtr gdk_content_formats_ref(IntPtr formats);

        private static uint ClassSize(nuint type)
        {
            // Asks GObject for the size it recorded for type's class structure.
            g_type_query(type, out var query);
            return query.ClassSize;
        }

        [Fact]
        public void EachGetTypeBindingReturnsTheGtkType()
        {
            Gui.InProgram(() =>
            {
                var expected = new (Func<nuint> getType, string name)[]
                {
                    (Gtk.Internal.DirectoryList.GetGType, "GtkDirectoryList"),
                    (Gtk.Internal.Editable.GetGType, "GtkEditable"),
                    (Gtk.Internal.EditableLabel.GetGType, "GtkEditableLabel"),
                    (Gtk.Internal.Grid.GetGType, "GtkGrid"),
                    (Gtk.Internal.GridLayout.GetGType, "GtkGridLayout"),
                    (Gtk.Internal.GridLayoutChild.GetGType, "GtkGridLayoutChild"),
                    (Gtk.Internal.GridView.GetGType, "GtkGridView"),
                    (Gtk.Internal.HeaderBar.GetGType, "GtkHeaderBar"),
                    (Gtk.Internal.IconPaintable.GetGType, "GtkIconPaintable"),
                    (Gtk.Internal.NoSelection.GetGType, "GtkNoSelection"),
                    (Gtk.Internal.OverlayLayoutChild.GetGType, "GtkOverlayLayoutChild"),
                    (Gtk.Internal.Picture.GetGType, "GtkPicture"),
                };
                foreach (var (getType, name) in expected)
                {
                    // A zero GType would mean the binding's get_type call returned no registered
                    // type.
                    var type = new GObject.Type(getType());
                    Assert.NotEqual((nuint)0, type.Value);
                    Assert.Equal(name, type.Name);
                }
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// The class-structure copies (Copy, Create, the array handles) move SizeOf of the managed
        /// layout: it must be GTK's own class size. (GObject keeps no size for an interface such as
        /// GtkEditable.)
        /// </summary>
        [Fact]
        public void ClassStructLayoutsHaveGtksSizes()
        {
            Gui.InProgram(() =>
            {
                // Pairs each GType with Marshal.SizeOf of the managed class layout its bindings
                // copy.
                var expected = new (nuint type, int size)[]
                {
                    (Gtk.Internal.DirectoryList.GetGType(), Marshal.SizeOf<Gtk.Internal.DirectoryListClassData>()),
                    (Gtk.Internal.EditableLabel.GetGType(), Marshal.SizeOf<Gtk.Internal.EditableLabelClassData>()),
                    (Gtk.Internal.Grid.GetGType(), Marshal.SizeOf<Gtk.Internal.GridClassData>()),
                    (Gtk.Internal.GridLayout.GetGType(), Marshal.SizeOf<Gtk.Internal.GridLayoutClassData>()),
                    (Gtk.Internal.GridLayoutChild.GetGType(), Marshal.SizeOf<Gtk.Internal.GridLayoutChildClassData>()),
                    (Gtk.Internal.IconPaintable.GetGType(), Marshal.SizeOf<Gtk.Internal.IconPaintableClassData>()),
                    (Gtk.Internal.NoSelection.GetGType(), Marshal.SizeOf<Gtk.Internal.NoSelectionClassData>()),
                    (Gtk.Internal.OverlayLayoutChild.GetGType(), Marshal.SizeOf<Gtk.Internal.OverlayLayoutChildClassData>()),
                    (Gtk.Internal.Picture.GetGType(), Marshal.SizeOf<Gtk.Internal.PictureClassData>()),
                };
                foreach (var (type, size) in expected)
                {
                    // Names the type and shows both sizes, so a mismatch shows which layout is off
                    // and by how much.
                    Assert.True(ClassSize(type) == (uint)size, $"{new GObject.Type(type).Name}: GTK {ClassSize(type)}, managed {size}");
                }
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// The one copy of GridClassArray*Handle that builds (Gtk.GridClass.cs) packs class copies
        /// into one block and reads them back as copies of their own.
        /// </summary>
        [Fact]
        public void GridClassArrayHandlesPackAndReadBackTheGridClass()
        {
            Gui.InProgram(() =>
            {
                var gridType = Gtk.Internal.Grid.GetGType();
                // Taking a class reference makes GTK create the class structure and keeps it valid
                // while it is copied. The finally block releases it.
                var klass = g_type_class_ref(gridType);
                try
                {
                    var copy = new Gtk.GridClass(new Gtk.Internal.GridClassUnownedHandle(klass).Copy());
                    // Packs the same managed copy twice into one native block.
                    using var packed = Gtk.Internal.GridClassArrayOwnedHandle.Create(new[] { copy, copy });
                    var read = new Gtk.Internal.GridClassArrayUnownedHandle(packed.DangerousGetHandle(), 2).ToArray(2);

                    Assert.Equal(2, read.Length);
                    foreach (var element in read)
                    {
                        // Each element read back is a fresh copy of its own, not a pointer to
                        // GTK's class structure.
                        Assert.NotEqual(klass, element.Handle.DangerousGetHandle());
                        var data = Marshal.PtrToStructure<Gtk.Internal.GridClassData>(element.Handle.DangerousGetHandle());
                        // The first field, reached through the parent class chain, is the class's
                        // GType. Finding Grid's GType there shows that the bytes copied are Grid's
                        // class.
                        Assert.Equal(gridType, data.ParentClass.ParentClass.GType);
                    }
                    // A null handle reads as a null array when nullable, but throws
                    // InvalidOperationException when an array is required.
                    Assert.Null(Gtk.Internal.GridClassArrayUnownedHandle.NullHandle.ToNullableArray(2));
                    Assert.Throws<InvalidOperationException>(() => Gtk.Internal.GridClassArrayUnownedHandle.NullHandle.ToArray(2));
                }
                finally
                {
                    g_type_class_unref(klass);
                }
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// The asynchronous drop target lends its formats: releasing what GetFormats gave leaves
        /// the target's reference alone.
        /// </summary>
        [Fact]
        public void DropTargetAsyncLendsItsFormats()
        {
            Gui.InProgram(() =>
            {
                // parse gives one reference and the explicit ref adds the test's. The first passes
                // to the target, which takes the formats in full.
                IntPtr formats = gdk_content_formats_ref(gdk_content_formats_parse("text/plain"));
                IntPtr target = Gtk.Internal.DropTargetAsync.New(new Gdk.Internal.ContentFormatsUnownedHandle(formats), Gdk.DragAction.Copy);
                // GetFormats only lends the formats, so disposing the handle it returns must not
                // drop a reference.
                Gtk.Internal.DropTargetAsync.GetFormats(target).Dispose();
                // GdkContentFormats starts with its reference count: the target's and this test's.
                Assert.Equal(2, Marshal.ReadInt32(formats));
                // Releases the test's target; the test's own reference to the formats remains.
                GObject.Internal.Object.Unref(target);
                return Task.CompletedTask;
            });
        }
    }
}
