/*
 * Wraps a native GTK label widget. Each method takes the raw pointer from the wrapper's Handle and
 * passes it, with converted arguments, to the matching native function, then turns the result back
 * into a managed value. Strings go out through UTF-8 handles that live only inside a using block,
 * so their memory is released as soon as the native call returns. Object results are wrapped
 * through InstanceWrapper, whose boolean flag says whether the wrapper takes over the returned
 * reference. Properties either call the typed Get/Set methods or work by native property name
 * through the static Property definitions near the end, and signals are exposed as .NET events
 * over static Signal definitions.
 */
using GLib;
using Gtk;
using System;

namespace Gtk
{
	/// <summary>
	/// The attribute names LabelHandle as the handle type used for instances of this class.
	/// </summary>
	[GObject.Handle<global::Gtk.Internal.LabelHandle>]
	public class Label : global::Gtk.Widget, global::Gtk.Accessible, global::Gtk.AccessibleText, global::Gtk.Buildable, global::Gtk.ConstraintTarget, GObject.InstanceFactory
	{
		/// <summary>
		/// Converts through the nullable UTF-8 handle type, unlike every setter below, which uses
		/// the non-nullable one. The new native pointer is wrapped by CreateIntern with ownsHandle
		/// false, the same flag the label's own getters pass.
		/// </summary>
		public static global::Gtk.Label New(string str)
		{
			using(var str_ptr = GLib.Internal.NullableUtf8StringOwnedHandle.Create (str))
			{
				return CreateIntern(global::Gtk.Internal.Label.New(str_ptr), false);
			}
		}

		/// <summary>
		/// Same path as New: only the native constructor differs, and the result is also wrapped
		/// with ownsHandle false.
		/// </summary>
		public static global::Gtk.Label NewWithMnemonic(string str)
		{
			using(var str_ptr = GLib.Internal.NullableUtf8StringOwnedHandle.Create (str))
			{
				return CreateIntern(global::Gtk.Internal.Label.NewWithMnemonic(str_ptr), false);
			}
		}

		/// <param name="handle">A <see cref="global::Gtk.Internal.LabelHandle" /> to construct from.</param>
		public Label(global::Gtk.Internal.LabelHandle handle) : base(handle) {}

		/// <summary>
		/// Builds a handle for a new native object from the given construct arguments through
		/// LabelHandle.For&lt;Label&gt;, then chains to the handle constructor.
		/// </summary>
		public Label(params GObject.ConstructArgument[] constructArguments) : this (global::Gtk.Internal.LabelHandle.For<Label>(constructArguments)) {}

		/// <summary>
		/// Declared with new, so it hides the Widget version and returns the native type registered
		/// for labels.
		/// </summary>
		public static new GObject.Type GetGType() => global::Gtk.Internal.Label.GetGType();

		/// <summary>
		/// Static interface member that lets generic wrapping code build a Label from a raw pointer
		/// and an ownership flag. It forwards both unchanged to CreateIntern.
		/// </summary>
		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => CreateIntern(handle, ownsHandle);

		/// <summary>
		/// Shared by New, NewWithMnemonic and the instance factory, so every pointer-based creation
		/// path ends in the same LabelHandle construction.
		/// </summary>
		static private Label CreateIntern(IntPtr handle, bool ownsHandle) {
			return new Label(new global::Gtk.Internal.LabelHandle(handle, ownsHandle));
		}

		/// <summary>
		/// Calls the native Accessible interface function on the label's own pointer. The message
		/// goes through the non-nullable string handle and exists only for the duration of the
		/// call.
		/// </summary>
		[Version("4.14")]
		public void Announce(string message, global::Gtk.AccessibleAnnouncementPriority priority)
		{
			using(var message_ptr = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (message))
			{
				global::Gtk.Internal.Accessible.Announce(this.Handle.DangerousGetHandle(), message_ptr, priority);
			}
		}

		[Version("4.10")]
		public global::Gtk.Accessible GetAccessibleParent()
		{
			// Unlike the label's own getters, this passes true, so the wrapper takes over the
			// reference the call returns. The result is null when there is no accessible parent.
			// The helper type is returned behind the Accessible interface, and a null result passes
			// through unchanged.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<global::Gtk.AccessibleHelper>(global::Gtk.Internal.Accessible.GetAccessibleParent(this.Handle.DangerousGetHandle()), true);
		}

		/// <summary>
		/// Makes the same native call as the AccessibleRole property getter.
		/// </summary>
		public global::Gtk.AccessibleRole GetAccessibleRole()
		{
			return global::Gtk.Internal.Accessible.GetAccessibleRole(this.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// Uses WrapHandle rather than WrapNullableHandle, so no null path is expected here.
		/// Passing true means the wrapper takes over the reference that the call returns.
		/// </summary>
		[Version("4.10")]
		public global::Gtk.ATContext GetAtContext()
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<global::Gtk.ATContext>(global::Gtk.Internal.Accessible.GetAtContext(this.Handle.DangerousGetHandle()), true);
		}

		/// <summary>
		/// The native boolean is returned unchanged, and all four out values are filled directly by
		/// the native call.
		/// </summary>
		[Version("4.10")]
		public bool GetBounds(out int x, out int y, out int width, out int height)
		{
			return global::Gtk.Internal.Accessible.GetBounds(this.Handle.DangerousGetHandle(), out x, out y, out width, out height);
		}

		/// <summary>
		/// Wrapped the same way as GetAccessibleParent: ownership is taken with true, and a null
		/// pointer passes through as null.
		/// </summary>
		[Version("4.10")]
		public global::Gtk.Accessible GetFirstAccessibleChild()
		{
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<global::Gtk.AccessibleHelper>(global::Gtk.Internal.Accessible.GetFirstAccessibleChild(this.Handle.DangerousGetHandle()), true);
		}

		/// <summary>
		/// Follows the same ownership and null handling as GetFirstAccessibleChild.
		/// </summary>
		[Version("4.10")]
		public global::Gtk.Accessible GetNextAccessibleSibling()
		{
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<global::Gtk.AccessibleHelper>(global::Gtk.Internal.Accessible.GetNextAccessibleSibling(this.Handle.DangerousGetHandle()), true);
		}

		[Version("4.10")]
		public bool GetPlatformState(AccessiblePlatformState state)
		{
			return global::Gtk.Internal.Accessible.GetPlatformState(this.Handle.DangerousGetHandle(), state);
		}

		/// <summary>
		/// Each of the three Reset methods passes its enum value straight to the native Accessible
		/// function of the same name.
		/// </summary>
		public void ResetProperty(global::Gtk.AccessibleProperty property)
		{
			global::Gtk.Internal.Accessible.ResetProperty(this.Handle.DangerousGetHandle(), property);
		}

		public void ResetRelation(global::Gtk.AccessibleRelation relation)
		{
			global::Gtk.Internal.Accessible.ResetRelation(this.Handle.DangerousGetHandle(), relation);
		}

		public void ResetState(global::Gtk.AccessibleState state)
		{
			global::Gtk.Internal.Accessible.ResetState(this.Handle.DangerousGetHandle(), state);
		}

		/// <summary>
		/// A null argument becomes IntPtr.Zero. A non-null one is cast to GObject.Object to reach
		/// its handle, so an Accessible implementation that does not derive from GObject.Object
		/// throws InvalidCastException before any native call is made.
		/// </summary>
		[Version("4.10")]
		public void SetAccessibleParent(Accessible? parent, Accessible? nextSibling)
		{
			global::Gtk.Internal.Accessible.SetAccessibleParent(this.Handle.DangerousGetHandle(), parent == null ? IntPtr.Zero : ((global::GObject.Object) parent).Handle.DangerousGetHandle(), nextSibling == null ? IntPtr.Zero : ((global::GObject.Object) nextSibling).Handle.DangerousGetHandle());
		}

		/// <summary>
		/// Uses the same null-to-zero mapping and GObject.Object cast as SetAccessibleParent.
		/// </summary>
		[Version("4.10")]
		public void UpdateNextAccessibleSibling(Accessible? newSibling)
		{
			global::Gtk.Internal.Accessible.UpdateNextAccessibleSibling(this.Handle.DangerousGetHandle(), newSibling == null ? IntPtr.Zero : ((global::GObject.Object) newSibling).Handle.DangerousGetHandle());
		}

		/// <summary>
		/// Passes the state value straight to the native function.
		/// </summary>
		[Version("4.18")]
		public void UpdatePlatformState(AccessiblePlatformState state)
		{
			global::Gtk.Internal.Accessible.UpdatePlatformState(this.Handle.DangerousGetHandle(), state);
		}

		/// <summary>
		/// The three AccessibleText update methods pass only the label's pointer and their
		/// arguments through.
		/// </summary>
		[Version("4.14")]
		public void UpdateCaretPosition()
		{
			global::Gtk.Internal.AccessibleText.UpdateCaretPosition(this.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// The change kind and the unsigned start and end values go to the native call without any
		/// check or conversion.
		/// </summary>
		[Version("4.14")]
		public void UpdateContents(global::Gtk.AccessibleTextContentChange change, uint start, uint end)
		{
			global::Gtk.Internal.AccessibleText.UpdateContents(this.Handle.DangerousGetHandle(), change, start, end);
		}

		[Version("4.14")]
		public void UpdateSelectionBound()
		{
			global::Gtk.Internal.AccessibleText.UpdateSelectionBound(this.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// The returned native string is converted to a managed string with ConvertToString.
		/// </summary>
		public string GetBuildableId()
		{
			return global::Gtk.Internal.Buildable.GetBuildableId(this.Handle.DangerousGetHandle()).ConvertToString();
		}
		/// <summary>
		/// The getter calls the native function directly, but the setter writes the GObject
		/// property through the definition declared on the Accessible interface.
		/// </summary>
		public global::Gtk.AccessibleRole AccessibleRole { 
			get 
			{
				return global::Gtk.Internal.Accessible.GetAccessibleRole(this.Handle.DangerousGetHandle());
			}
			set
			{
				global::Gtk.Accessible.AccessibleRolePropertyDefinition.Set(this, value);
			}
		}

		/// <summary>
		/// Both accessors go through AttributesPropertyDefinition by property name, not through
		/// GetAttributes and SetAttributes. Declared with new, so it hides the Widget member of the
		/// same name.
		/// </summary>
		public new global::Pango.AttrList Attributes { 
			get 
			{
				return AttributesPropertyDefinition.Get(this);
			}
			set
			{
				AttributesPropertyDefinition.Set(this, value);
			}
		}

		/// <summary>
		/// Read-only, with no setter: it simply returns GetCurrentUri().
		/// </summary>
		public string CurrentUri { 
			get 
			{
				return GetCurrentUri();
			}
		}

		/// <summary>
		/// This property and the others that call Get/Set pairs do no work of their own, so their
		/// value rules are those of the typed methods.
		/// </summary>
		public new global::Pango.EllipsizeMode Ellipsize { 
			get 
			{
				return GetEllipsize();
			}
			set 
			{
				SetEllipsize(value);
			}
		}

		/// <summary>
		/// Reads and writes by property name through ExtraMenuPropertyDefinition, not through
		/// GetExtraMenu and SetExtraMenu.
		/// </summary>
		public new global::Gio.MenuModel ExtraMenu { 
			get 
			{
				return ExtraMenuPropertyDefinition.Get(this);
			}
			set 
			{
				ExtraMenuPropertyDefinition.Set(this, value);
			}
		}

		public new global::Gtk.Justification Justify { 
			get 
			{
				return GetJustify();
			}
			set 
			{
				SetJustify(value);
			}
		}

		/// <summary>
		/// The trailing underscore is needed because C# forbids a member named like its enclosing
		/// type. The definition maps it to the native "label" property.
		/// </summary>
		public string Label_ { 
			get 
			{
				return Label_PropertyDefinition.Get(this);
			}
			set 
			{
				Label_PropertyDefinition.Set(this, value);
			}
		}

		public int Lines { 
			get 
			{
				return GetLines();
			}
			set 
			{
				SetLines(value);
			}
		}

		public int MaxWidthChars { 
			get 
			{
				return GetMaxWidthChars();
			}
			set 
			{
				SetMaxWidthChars(value);
			}
		}

		/// <summary>
		/// Read-only: there is no matching setter anywhere in the class.
		/// </summary>
		public uint MnemonicKeyval { 
			get 
			{
				return GetMnemonicKeyval();
			}
		}

		/// <summary>
		/// Goes through MnemonicWidgetPropertyDefinition by name, not through GetMnemonicWidget and
		/// SetMnemonicWidget.
		/// </summary>
		public global::Gtk.Widget MnemonicWidget { 
			get 
			{
				return MnemonicWidgetPropertyDefinition.Get(this);
			}
			set 
			{
				MnemonicWidgetPropertyDefinition.Set(this, value);
			}
		}

		public new global::Gtk.NaturalWrapMode NaturalWrapMode { 
			get 
			{
				return GetNaturalWrapMode();
			}
			set 
			{
				SetNaturalWrapMode(value);
			}
		}

		public new bool Selectable { 
			get 
			{
				return GetSelectable();
			}
			set 
			{
				SetSelectable(value);
			}
		}

		public bool SingleLineMode { 
			get 
			{
				return GetSingleLineMode();
			}
			set 
			{
				SetSingleLineMode(value);
			}
		}

		/// <summary>
		/// Nullable, and both accessors go through TabsPropertyDefinition instead of GetTabs and
		/// SetTabs.
		/// </summary>
		public new global::Pango.TabArray? Tabs { 
			get 
			{
				return TabsPropertyDefinition.Get(this);
			}
			set 
			{
				TabsPropertyDefinition.Set(this, value);
			}
		}

		public bool UseMarkup { 
			get 
			{
				return GetUseMarkup();
			}
			set 
			{
				SetUseMarkup(value);
			}
		}

		public bool UseUnderline { 
			get 
			{
				return GetUseUnderline();
			}
			set 
			{
				SetUseUnderline(value);
			}
		}

		public int WidthChars { 
			get 
			{
				return GetWidthChars();
			}
			set 
			{
				SetWidthChars(value);
			}
		}

		public bool Wrap { 
			get 
			{
				return GetWrap();
			}
			set 
			{
				SetWrap(value);
			}
		}

		public new global::Pango.WrapMode WrapMode { 
			get 
			{
				return GetWrapMode();
			}
			set 
			{
				SetWrapMode(value);
			}
		}

		public float Xalign { 
			get 
			{
				return GetXalign();
			}
			set 
			{
				SetXalign(value);
			}
		}

		public float Yalign { 
			get 
			{
				return GetYalign();
			}
			set 
			{
				SetYalign(value);
			}
		}

		/// <summary>
		/// An invalid handle means the label has no attribute list, so null is returned. Otherwise
		/// OwnedCopy is called on the handle and the result is wrapped.
		/// </summary>
		public global::Pango.AttrList GetAttributes()
		{
			var _handle = global::Gtk.Internal.Label.GetAttributes(this.Handle.DangerousGetHandle());
			if (_handle.IsInvalid)
				return null;
			return new Pango.AttrList(_handle.OwnedCopy());
		}

		/// <summary>
		/// The native string result is converted with ConvertToString.
		/// </summary>
		public string GetCurrentUri()
		{
			return global::Gtk.Internal.Label.GetCurrentUri(this.Handle.DangerousGetHandle()).ConvertToString();
		}

		public new global::Pango.EllipsizeMode GetEllipsize()
		{
			return global::Gtk.Internal.Label.GetEllipsize(this.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// Passes false, unlike the accessible getters, so the wrapper does not take over the
		/// returned reference. A null pointer yields null.
		/// </summary>
		public new global::Gio.MenuModel GetExtraMenu()
		{
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<global::Gio.MenuModel>(global::Gtk.Internal.Label.GetExtraMenu(this.Handle.DangerousGetHandle()), false);
		}

		public new global::Gtk.Justification GetJustify()
		{
			return global::Gtk.Internal.Label.GetJustify(this.Handle.DangerousGetHandle());
		}

		public string GetLabel()
		{
			return global::Gtk.Internal.Label.GetLabel(this.Handle.DangerousGetHandle()).ConvertToString();
		}

		/// <summary>
		/// Uses the non-nullable WrapHandle with ownsHandle false, so the layout is wrapped without
		/// taking over a reference.
		/// </summary>
		public global::Pango.Layout GetLayout()
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<global::Pango.Layout>(global::Gtk.Internal.Label.GetLayout(this.Handle.DangerousGetHandle()), false);
		}

		/// <summary>
		/// Both offsets are written directly by the native call.
		/// </summary>
		public void GetLayoutOffsets(out int x, out int y)
		{
			global::Gtk.Internal.Label.GetLayoutOffsets(this.Handle.DangerousGetHandle(), out x, out y);
		}

		public int GetLines()
		{
			return global::Gtk.Internal.Label.GetLines(this.Handle.DangerousGetHandle());
		}

		public int GetMaxWidthChars()
		{
			return global::Gtk.Internal.Label.GetMaxWidthChars(this.Handle.DangerousGetHandle());
		}

		public uint GetMnemonicKeyval()
		{
			return global::Gtk.Internal.Label.GetMnemonicKeyval(this.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// Null-tolerant wrap with false, so a label with no mnemonic widget returns null.
		/// </summary>
		public global::Gtk.Widget GetMnemonicWidget()
		{
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<global::Gtk.Widget>(global::Gtk.Internal.Label.GetMnemonicWidget(this.Handle.DangerousGetHandle()), false);
		}

		[Version("4.6")]
		public new global::Gtk.NaturalWrapMode GetNaturalWrapMode()
		{
			return global::Gtk.Internal.Label.GetNaturalWrapMode(this.Handle.DangerousGetHandle());
		}

		public new bool GetSelectable()
		{
			return global::Gtk.Internal.Label.GetSelectable(this.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// The native boolean is returned as-is, and start and end come straight from the native
		/// call.
		/// </summary>
		public bool GetSelectionBounds(out int start, out int end)
		{
			return global::Gtk.Internal.Label.GetSelectionBounds(this.Handle.DangerousGetHandle(), out start, out end);
		}

		public bool GetSingleLineMode()
		{
			return global::Gtk.Internal.Label.GetSingleLineMode(this.Handle.DangerousGetHandle());
		}

		[Version("4.8")]
		public new global::Pango.TabArray? GetTabs()
		{
			// Like GetAttributes, an invalid handle gives null. Unlike GetAttributes, the returned
			// handle is wrapped directly, with no OwnedCopy call.
			var _handle = global::Gtk.Internal.Label.GetTabs(this.Handle.DangerousGetHandle());
			if (_handle.IsInvalid)
				return null;
			return new Pango.TabArray(_handle);
		}

		/// <summary>
		/// Converted with ConvertToString, the same as GetLabel and GetCurrentUri.
		/// </summary>
		public string GetText()
		{
			return global::Gtk.Internal.Label.GetText(this.Handle.DangerousGetHandle()).ConvertToString();
		}

		public bool GetUseMarkup()
		{
			return global::Gtk.Internal.Label.GetUseMarkup(this.Handle.DangerousGetHandle());
		}

		public bool GetUseUnderline()
		{
			return global::Gtk.Internal.Label.GetUseUnderline(this.Handle.DangerousGetHandle());
		}

		public int GetWidthChars()
		{
			return global::Gtk.Internal.Label.GetWidthChars(this.Handle.DangerousGetHandle());
		}

		public bool GetWrap()
		{
			return global::Gtk.Internal.Label.GetWrap(this.Handle.DangerousGetHandle());
		}

		public new global::Pango.WrapMode GetWrapMode()
		{
			return global::Gtk.Internal.Label.GetWrapMode(this.Handle.DangerousGetHandle());
		}

		public float GetXalign()
		{
			return global::Gtk.Internal.Label.GetXalign(this.Handle.DangerousGetHandle());
		}

		public float GetYalign()
		{
			return global::Gtk.Internal.Label.GetYalign(this.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// Both offsets are passed to the native call unchanged, with no range check on this side.
		/// </summary>
		public void SelectRegion(int startOffset, int endOffset)
		{
			global::Gtk.Internal.Label.SelectRegion(this.Handle.DangerousGetHandle(), startOffset, endOffset);
		}

		/// <summary>
		/// A null list becomes AttrListUnownedHandle.NullHandle through ?. and ??. A non-null list
		/// passes its own Handle.
		/// </summary>
		public new void SetAttributes(global::Pango.AttrList attrs)
		{
			global::Gtk.Internal.Label.SetAttributes(this.Handle.DangerousGetHandle(), attrs?.Handle ?? global::Pango.Internal.AttrListUnownedHandle.NullHandle);
		}

		public new void SetEllipsize(global::Pango.EllipsizeMode mode)
		{
			global::Gtk.Internal.Label.SetEllipsize(this.Handle.DangerousGetHandle(), mode);
		}

		public new void SetExtraMenu(global::Gio.MenuModel? model)
		{
			// A null model is passed as IntPtr.Zero, which removes the extra menu.
			global::Gtk.Internal.Label.SetExtraMenu(this.Handle.DangerousGetHandle(), model == null ? IntPtr.Zero : model.Handle.DangerousGetHandle());
		}

		/// <summary>
		/// This and the other plain setters forward the value without any validation.
		/// </summary>
		public new void SetJustify(global::Gtk.Justification jtype)
		{
			global::Gtk.Internal.Label.SetJustify(this.Handle.DangerousGetHandle(), jtype);
		}

		/// <summary>
		/// SetLabel, SetMarkup, SetText and their mnemonic variants all use the non-nullable string
		/// handle, which is disposed right after the native call.
		/// </summary>
		public void SetLabel(string str)
		{
			using(var str_ptr = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (str))
			{
				global::Gtk.Internal.Label.SetLabel(this.Handle.DangerousGetHandle(), str_ptr);
			}
		}

		public void SetLines(int lines)
		{
			global::Gtk.Internal.Label.SetLines(this.Handle.DangerousGetHandle(), lines);
		}

		public void SetMarkup(string str)
		{
			using(var str_ptr = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (str))
			{
				global::Gtk.Internal.Label.SetMarkup(this.Handle.DangerousGetHandle(), str_ptr);
			}
		}

		public void SetMarkupWithMnemonic(string str)
		{
			using(var str_ptr = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (str))
			{
				global::Gtk.Internal.Label.SetMarkupWithMnemonic(this.Handle.DangerousGetHandle(), str_ptr);
			}
		}

		public void SetMaxWidthChars(int nChars)
		{
			global::Gtk.Internal.Label.SetMaxWidthChars(this.Handle.DangerousGetHandle(), nChars);
		}

		/// <summary>
		/// A null widget is sent as IntPtr.Zero. Otherwise the widget's raw pointer is passed.
		/// </summary>
		public void SetMnemonicWidget(global::Gtk.Widget? widget)
		{
			global::Gtk.Internal.Label.SetMnemonicWidget(this.Handle.DangerousGetHandle(), widget == null ? IntPtr.Zero : widget.Handle.DangerousGetHandle());
		}

		[Version("4.6")]
		public new void SetNaturalWrapMode(global::Gtk.NaturalWrapMode wrapMode)
		{
			global::Gtk.Internal.Label.SetNaturalWrapMode(this.Handle.DangerousGetHandle(), wrapMode);
		}

		public new void SetSelectable(bool setting)
		{
			global::Gtk.Internal.Label.SetSelectable(this.Handle.DangerousGetHandle(), setting);
		}

		public void SetSingleLineMode(bool singleLineMode)
		{
			global::Gtk.Internal.Label.SetSingleLineMode(this.Handle.DangerousGetHandle(), singleLineMode);
		}

		/// <summary>
		/// Uses the same null pattern as SetAttributes, with TabArrayUnownedHandle.NullHandle as
		/// the null value.
		/// </summary>
		[Version("4.8")]
		public new void SetTabs(global::Pango.TabArray? tabs)
		{
			global::Gtk.Internal.Label.SetTabs(this.Handle.DangerousGetHandle(), tabs?.Handle ?? global::Pango.Internal.TabArrayUnownedHandle.NullHandle);
		}

		public void SetText(string str)
		{
			using(var str_ptr = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (str))
			{
				global::Gtk.Internal.Label.SetText(this.Handle.DangerousGetHandle(), str_ptr);
			}
		}

		public void SetTextWithMnemonic(string str)
		{
			using(var str_ptr = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (str))
			{
				global::Gtk.Internal.Label.SetTextWithMnemonic(this.Handle.DangerousGetHandle(), str_ptr);
			}
		}

		public void SetUseMarkup(bool setting)
		{
			global::Gtk.Internal.Label.SetUseMarkup(this.Handle.DangerousGetHandle(), setting);
		}

		public void SetUseUnderline(bool setting)
		{
			global::Gtk.Internal.Label.SetUseUnderline(this.Handle.DangerousGetHandle(), setting);
		}

		public void SetWidthChars(int nChars)
		{
			global::Gtk.Internal.Label.SetWidthChars(this.Handle.DangerousGetHandle(), nChars);
		}

		public void SetWrap(bool wrap)
		{
			global::Gtk.Internal.Label.SetWrap(this.Handle.DangerousGetHandle(), wrap);
		}

		public new void SetWrapMode(global::Pango.WrapMode wrapMode)
		{
			global::Gtk.Internal.Label.SetWrapMode(this.Handle.DangerousGetHandle(), wrapMode);
		}

		/// <summary>
		/// The float goes to the native call as given, with no clamping here.
		/// </summary>
		public void SetXalign(float xalign)
		{
			global::Gtk.Internal.Label.SetXalign(this.Handle.DangerousGetHandle(), xalign);
		}

		public void SetYalign(float yalign)
		{
			global::Gtk.Internal.Label.SetYalign(this.Handle.DangerousGetHandle(), yalign);
		}

		/// <summary>
		/// Each definition pairs the native property name, written in kebab-case, with the managed
		/// property name. The properties above that do not call typed methods read and write
		/// through these definitions.
		/// </summary>
		public static readonly GObject.Property<global::Pango.AttrList, Label> AttributesPropertyDefinition = new GObject.Property<global::Pango.AttrList, Label>("attributes", "Attributes");
		public static readonly GObject.Property<global::Pango.EllipsizeMode, Label> EllipsizePropertyDefinition = new GObject.Property<global::Pango.EllipsizeMode, Label>("ellipsize", "Ellipsize");
		public static readonly GObject.Property<global::Gio.MenuModel, Label> ExtraMenuPropertyDefinition = new GObject.Property<global::Gio.MenuModel, Label>("extra-menu", "ExtraMenu");
		public static readonly GObject.Property<global::Gtk.Justification, Label> JustifyPropertyDefinition = new GObject.Property<global::Gtk.Justification, Label>("justify", "Justify");
		public static readonly GObject.Property<string, Label> Label_PropertyDefinition = new GObject.Property<string, Label>("label", "Label_");
		public static readonly GObject.Property<int, Label> LinesPropertyDefinition = new GObject.Property<int, Label>("lines", "Lines");
		public static readonly GObject.Property<int, Label> MaxWidthCharsPropertyDefinition = new GObject.Property<int, Label>("max-width-chars", "MaxWidthChars");
		public static readonly GObject.Property<uint, Label> MnemonicKeyvalPropertyDefinition = new GObject.Property<uint, Label>("mnemonic-keyval", "MnemonicKeyval");
		public static readonly GObject.Property<global::Gtk.Widget, Label> MnemonicWidgetPropertyDefinition = new GObject.Property<global::Gtk.Widget, Label>("mnemonic-widget", "MnemonicWidget");
		public static readonly GObject.Property<global::Gtk.NaturalWrapMode, Label> NaturalWrapModePropertyDefinition = new GObject.Property<global::Gtk.NaturalWrapMode, Label>("natural-wrap-mode", "NaturalWrapMode");
		public static readonly GObject.Property<bool, Label> SelectablePropertyDefinition = new GObject.Property<bool, Label>("selectable", "Selectable");
		public static readonly GObject.Property<bool, Label> SingleLineModePropertyDefinition = new GObject.Property<bool, Label>("single-line-mode", "SingleLineMode");
		public static readonly GObject.Property<global::Pango.TabArray, Label> TabsPropertyDefinition = new GObject.Property<global::Pango.TabArray, Label>("tabs", "Tabs");
		public static readonly GObject.Property<bool, Label> UseMarkupPropertyDefinition = new GObject.Property<bool, Label>("use-markup", "UseMarkup");
		public static readonly GObject.Property<bool, Label> UseUnderlinePropertyDefinition = new GObject.Property<bool, Label>("use-underline", "UseUnderline");
		public static readonly GObject.Property<int, Label> WidthCharsPropertyDefinition = new GObject.Property<int, Label>("width-chars", "WidthChars");
		public static readonly GObject.Property<bool, Label> WrapPropertyDefinition = new GObject.Property<bool, Label>("wrap", "Wrap");
		public static readonly GObject.Property<global::Pango.WrapMode, Label> WrapModePropertyDefinition = new GObject.Property<global::Pango.WrapMode, Label>("wrap-mode", "WrapMode");
		public static readonly GObject.Property<float, Label> XalignPropertyDefinition = new GObject.Property<float, Label>("xalign", "Xalign");
		public static readonly GObject.Property<float, Label> YalignPropertyDefinition = new GObject.Property<float, Label>("yalign", "Yalign");

		/// <summary>
		/// Uri is read from Args[1], the slot after index 0.
		/// </summary>
		public sealed class ActivateLinkSignalArgs : GObject.SignalArgs {
			public string Uri { get => Extract<string>(Args[1]!); }
		}

		/// <summary>
		/// Step, Count and ExtendSelection are read from Args[1], Args[2] and Args[3] in that
		/// order, so those positions must match the signal's parameters.
		/// </summary>
		public sealed class MoveCursorSignalArgs : GObject.SignalArgs {
			public global::Gtk.MovementStep Step { get => Extract<global::Gtk.MovementStep>(Args[1]!); }
			public int Count { get => Extract<int>(Args[2]!); }
			public bool ExtendSelection { get => Extract<bool>(Args[3]!); }
		}

		/// <summary>
		/// Adding a handler connects it with a false flag, and removing it disconnects the same
		/// delegate through the shared static definition.
		/// </summary>
		public static readonly GObject.Signal<Label> ActivateCurrentLinkSignal = new GObject.Signal<Label>("activate-current-link", "OnActivateCurrentLink");
		public event GObject.SignalHandler<Label> OnActivateCurrentLink
		{
			add => ActivateCurrentLinkSignal.Connect(this, value, false);
			remove => ActivateCurrentLinkSignal.Disconnect(this, value);
		}

		/// <summary>
		/// A returning signal: each handler produces a bool, the third type argument, along with
		/// the ActivateLinkSignalArgs carrying the URI.
		/// </summary>
		public static readonly GObject.ReturningSignal<Label, ActivateLinkSignalArgs, bool> ActivateLinkSignal = new GObject.ReturningSignal<Label, ActivateLinkSignalArgs, bool>("activate-link", "OnActivateLink");
		public event GObject.ReturningSignalHandler<Label, ActivateLinkSignalArgs, bool> OnActivateLink
		{
			add => ActivateLinkSignal.Connect(this, value, false);
			remove => ActivateLinkSignal.Disconnect(this, value);
		}

		/// <summary>
		/// Has no arguments, so handlers use the plain SignalHandler&lt;Label&gt; type.
		/// </summary>
		public static readonly GObject.Signal<Label> CopyClipboardSignal = new GObject.Signal<Label>("copy-clipboard", "OnCopyClipboard");
		public event GObject.SignalHandler<Label> OnCopyClipboard
		{
			add => CopyClipboardSignal.Connect(this, value, false);
			remove => CopyClipboardSignal.Disconnect(this, value);
		}

		/// <summary>
		/// Handlers receive MoveCursorSignalArgs, built from the positional Args described above.
		/// </summary>
		public static readonly GObject.Signal<Label, MoveCursorSignalArgs> MoveCursorSignal = new GObject.Signal<Label, MoveCursorSignalArgs>("move-cursor", "OnMoveCursor");
		public event GObject.SignalHandler<Label, MoveCursorSignalArgs> OnMoveCursor
		{
			add => MoveCursorSignal.Connect(this, value, false);
			remove => MoveCursorSignal.Disconnect(this, value);
		}
	}
}
