namespace Gtk;

using System;

/// <summary>
/// A tag table holds <c>GtkTextTags</c>.
/// </summary>
[GObject.HandleAttribute<Gtk.Internal.TextTagTableHandle>]
public class TextTagTable : GObject.Object, Gtk.Buildable, GObject.NativeObject, GObject.GTypeProvider, System.IDisposable, GObject.InstanceFactory
{
    /// <summary>
    /// Creates a new <c>GtkTextTagTable</c>.
    /// </summary>
    /// <returns>
    /// a new <c>GtkTextTagTable</c>
    /// </returns>
    public static new TextTagTable New()
    {
        // True marks the new wrapper as owning the returned native reference.
        return TextTagTable.CreateIntern(Gtk.Internal.TextTagTable.New(), true);
    }
    /// <summary>
    /// Internal constructor for use via the type system.
    /// </summary>
    public TextTagTable(Gtk.Internal.TextTagTableHandle handle) : base(handle)
    {
    }

    /// <summary>
    /// Internal constructor for use via the type system.
    /// </summary>
    public TextTagTable(params GObject.ConstructArgument[] constructArguments) : this(Gtk.Internal.TextTagTableHandle.For<TextTagTable>(constructArguments))
    {
    }

    /// <summary>
    /// Gets the runtime type information for this type.
    /// </summary>
    /// <returns>
    /// The registered GObject type.
    /// </returns>
    public static new GObject.Type GetGType() => new GObject.Type(Gtk.Internal.TextTagTable.GetGType());

    /// <summary>
    /// Lets the type system build a managed wrapper for a native pointer, keeping the caller's
    /// ownership flag.
    /// </summary>
    static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle) => CreateIntern(handle, ownsHandle);

    private static TextTagTable CreateIntern(nint handle, bool ownsHandle)
    {
        return new TextTagTable(new Gtk.Internal.TextTagTableHandle(handle, ownsHandle));
    }

    /// <summary>
    /// Get the id used to identify the object in XML UI definitions
    /// </summary>
    /// <returns>
    /// The id of a_object
    /// </returns>
    /// <remarks>
    /// The returned value is owned by the <c>GtkTextTagTable</c>.
    /// </remarks>
    public string GetBuildableId()
    {
        // The string stays owned by the table, so the nullable handle only reads it for
        // conversion.
        var result_ = (GLib.Internal.NullableUtf8StringHandle)Gtk.Internal.Buildable.GetBuildableId((this.Handle.DangerousGetHandle()));
        return result_.ConvertToString();
    }

    /// <summary>
    /// Add a tag to the table.
    ///
    /// The tag is assigned the highest priority in the table.
    ///
    /// If a tag with the same name is already in the table, <paramref name="tag"/> will
    /// not be added, and %FALSE will be returned.
    /// </summary>
    /// <param name="tag">
    /// a tag
    /// </param>
    /// <returns>
    /// %TRUE on success.
    /// </returns>
    public bool Add(Gtk.TextTag tag)
    {
        // False means a tag with the same name is already present and this tag was not added.
        return Gtk.Internal.TextTagTable.Add(this.Handle.DangerousGetHandle(), tag.Handle.DangerousGetHandle());

    }

    /// <summary>
    /// Calls <paramref name="func"/> on each tag in the table
    /// </summary>
    /// <param name="func">
    /// a function to call on each tag
    /// </param>
    /// <remarks>
    /// <paramref name="func"/> must not add or remove tags from the table.
    /// </remarks>
    public void Foreach(Gtk.TextTagTableForeach func)
    {
        // The handler keeps the managed delegate reachable for the duration of the native call; no
        // user data is passed, since the delegate carries its own state.
        var func_managed = new Gtk.Internal.TextTagTableForeachCallHandler(func);
        Gtk.Internal.TextTagTable.Foreach(this.Handle.DangerousGetHandle(), func_managed.NativeCallback, IntPtr.Zero);
    }

    /// <summary>
    /// Returns the number of tags in the table.
    /// </summary>
    /// <returns>
    /// the number of tags in the table
    /// </returns>
    public int GetSize()
    {
        return Gtk.Internal.TextTagTable.GetSize(this.Handle.DangerousGetHandle());
    }

    /// <summary>
    /// Look up a named tag.
    /// </summary>
    /// <param name="name">
    /// name of a tag
    /// </param>
    /// <returns>
    /// The tag, or <c>NULL</c> if none by that name is in the table.
    /// </returns>
    public Gtk.TextTag? Lookup(string name)
    {
        // The native copy of the name is released when the method returns, after the lookup has
        // used it.
        using var name_owned = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
        // False means the wrapper does not take ownership, because the table keeps the tag; a
        // native null yields a null result.
        return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.TextTag>(Gtk.Internal.TextTagTable.Lookup(this.Handle.DangerousGetHandle(), name_owned), false);

    }

    /// <summary>
    /// Remove a tag from the table.
    ///
    /// If a <c>GtkTextBuffer</c> has this table as its tag table, removing a
    /// tag also removes it from the buffer.
    /// </summary>
    /// <param name="tag">
    /// a tag
    /// </param>
    public void Remove(Gtk.TextTag tag)
    {
        // Removing a tag also removes it from any buffer that uses this table.
        Gtk.Internal.TextTagTable.Remove(this.Handle.DangerousGetHandle(), tag.Handle.DangerousGetHandle());
    }

    public sealed class TagAddedSignalArgs : GObject.SignalArgs {
        /// <summary>
        /// Args[0] is the emitting table, so the tag is at index 1.
        /// </summary>
        public Gtk.TextTag Tag { get => Extract<Gtk.TextTag>(Args[1]); }
    }

    /// <summary>
    /// This signal is emitted when a tag is added to a tag table.
    /// </summary>
    public event GObject.SignalHandler<Gtk.TextTagTable, TagAddedSignalArgs> OnTagAdded
    {
        // Handlers run before the default handler because after is false.
        add => TagAddedSignal.Connect(this, value, after: false);
        remove => TagAddedSignal.Disconnect(this, value);
    }

    public static readonly GObject.Signal<Gtk.TextTagTable, TagAddedSignalArgs> TagAddedSignal = new ("tag-added", nameof(OnTagAdded));

    public sealed class TagChangedSignalArgs : GObject.SignalArgs {
        public Gtk.TextTag Tag { get => Extract<Gtk.TextTag>(Args[1]); }
        /// <summary>
        /// Index 2 carries the flag telling whether the change affects text size.
        /// </summary>
        public bool SizeChanged { get => Extract<bool>(Args[2]); }
    }

    /// <summary>
    /// This signal is emitted when a tag in a tag table changes.
    /// </summary>
    public event GObject.SignalHandler<Gtk.TextTagTable, TagChangedSignalArgs> OnTagChanged
    {
        add => TagChangedSignal.Connect(this, value, after: false);
        remove => TagChangedSignal.Disconnect(this, value);
    }

    public static readonly GObject.Signal<Gtk.TextTagTable, TagChangedSignalArgs> TagChangedSignal = new ("tag-changed", nameof(OnTagChanged));

    public sealed class TagRemovedSignalArgs : GObject.SignalArgs {
        public Gtk.TextTag Tag { get => Extract<Gtk.TextTag>(Args[1]); }
    }

    /// <summary>
    /// This signal is emitted when a tag is removed from a tag table.
    /// </summary>
    public event GObject.SignalHandler<Gtk.TextTagTable, TagRemovedSignalArgs> OnTagRemoved
    {
        add => TagRemovedSignal.Connect(this, value, after: false);
        remove => TagRemovedSignal.Disconnect(this, value);
    }

    public static readonly GObject.Signal<Gtk.TextTagTable, TagRemovedSignalArgs> TagRemovedSignal = new ("tag-removed", nameof(OnTagRemoved));
}
