/*
 * Exposes a native tree view column to managed code: each instance holds a handle, and every
 * method or property passes that handle's raw pointer to a matching function in Gtk.Internal, then
 * converts the result back to a managed value. New, NewWithArea and the InstanceFactory hook all
 * build instances through CreateIntern, while the two public constructors chain straight to the
 * base class. Some cell layout operations exist twice: as explicit CellLayout interface members
 * that call the cell layout functions, and as public members that call the column's own functions.
 * Most properties use the same native getters and setters as the Get and Set methods, while
 * CellArea, Title and Widget go through their static property definitions. Width and XOffset are
 * read-only, and OnClicked connects managed handlers to the native clicked signal through
 * ClickedSignal.
 */
namespace Gtk {
	using System;
	using static GObject.Constants;

	/// <summary>
	/// Names the handle type that carries this class's native pointer.
	/// </summary>
	[global::GObject.Handle<Gtk.Internal.TreeViewColumnHandle>]
	public class TreeViewColumn : GObject.InitiallyUnowned, Gtk.Buildable, GObject.NativeObject, GObject.GTypeProvider, IDisposable, Gtk.CellLayout, GObject.InstanceFactory {
		/// <summary>
		/// Wraps the newly created native column, passing false as the ownedHandle flag, just as
		/// NewWithArea does.
		/// </summary>
		public static TreeViewColumn New ()
		{
			return CreateIntern (Gtk.Internal.TreeViewColumn.New (), false);
		}

		/// <summary>
		/// The area's handle is read before the call, so a null area throws NullReferenceException
		/// before anything native runs.
		/// </summary>
		public static TreeViewColumn NewWithArea (CellArea area)
		{
			return CreateIntern (Gtk.Internal.TreeViewColumn.NewWithArea (area.Handle.DangerousGetHandle ()), false);
		}

		/// <summary>
		/// Hands the handle to the base class, and every member below reads it back through Handle.
		/// </summary>
		public TreeViewColumn (Gtk.Internal.TreeViewColumnHandle handle) : base (handle)
		{
		}

		/// <summary>
		/// Builds a handle for a new instance of this type from the construct arguments, then
		/// chains to the handle constructor, so both constructors end in the same base call.
		/// </summary>
		public TreeViewColumn (params GObject.ConstructArgument[] constructArguments) : this (Gtk.Internal.TreeViewColumnHandle.For<TreeViewColumn> (constructArguments))
		{
		}

		public static GObject.Type GetGType ()
		{
			return Gtk.Internal.TreeViewColumn.GetGType ();
		}

		/// <summary>
		/// Static interface hook that lets generic wrapping code build this class from a raw
		/// pointer; the ownership flag is forwarded unchanged to CreateIntern.
		/// </summary>
		static object GObject.InstanceFactory.Create (IntPtr handle, bool ownedHandle)
		{
			return CreateIntern (handle, ownedHandle);
		}

		/// <summary>
		/// Turns a raw pointer into a TreeViewColumn: the pointer and its ownership flag go into a
		/// new handle, which then goes to the handle constructor.
		/// </summary>
		static TreeViewColumn CreateIntern (IntPtr handle, bool ownedHandle)
		{
			return new TreeViewColumn (new Gtk.Internal.TreeViewColumnHandle (handle, ownedHandle));
		}

		/// <summary>
		/// Uses the nullable string handle type, unlike GetTitle, so a missing id is allowed; the
		/// using declaration disposes the handle only after ConvertToString has produced the
		/// managed string.
		/// </summary>
		public unsafe string GetBuildableId ()
		{
			using GLib.Internal.NullableUtf8StringHandle result = Gtk.Internal.Buildable.GetBuildableId (Handle.DangerousGetHandle ());
			return result.ConvertToString();
		}

		/// <summary>
		/// The attribute name becomes a native UTF-8 buffer that lives until the method returns, so
		/// it stays valid for the whole native call; column is the model column index bound to that
		/// attribute.
		/// </summary>
		unsafe void CellLayout.AddAttribute (CellRenderer cell, string attribute, int column)
		{
			using GLib.Internal.NonNullableUtf8StringOwnedHandle attributeStringOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (attribute);
			Gtk.Internal.CellLayout.AddAttribute (this.Handle.DangerousGetHandle (), cell.Handle.DangerousGetHandle (), attributeStringOwnedHandle, column);
		}

		unsafe void CellLayout.Clear ()
		{
			Gtk.Internal.CellLayout.Clear (Handle.DangerousGetHandle ());
		}

		unsafe void CellLayout.ClearAttributes (CellRenderer cell)
		{
			Gtk.Internal.CellLayout.ClearAttributes (Handle.DangerousGetHandle (), cell.Handle.DangerousGetHandle ());
		}

		/// <summary>
		/// The false flag wraps the area without taking ownership, and the nullable wrap yields
		/// null when the native call returns no area. GC.KeepAlive keeps this wrapper reachable
		/// until the native call is done with the raw pointer that DangerousGetHandle handed out.
		/// </summary>
		public unsafe Gtk.CellArea GetArea ()
		{
			var result = GObject.Internal.InstanceWrapper.WrapNullableHandle< Gtk.CellArea> (Gtk.Internal.CellLayout.GetArea (this.Handle.DangerousGetHandle ()), false);
			GC.KeepAlive (this);
			return result;
		}

		unsafe void CellLayout.PackEnd (CellRenderer cell, bool expand)
		{
			Gtk.Internal.CellLayout.PackEnd (Handle.DangerousGetHandle (), cell.Handle.DangerousGetHandle (), expand);
		}

		unsafe void CellLayout.PackStart (CellRenderer cell, bool expand)
		{
			Gtk.Internal.CellLayout.PackStart (Handle.DangerousGetHandle (), cell.Handle.DangerousGetHandle (), expand);
		}

		/// <summary>
		/// Moves cell to position among this column's cells through the cell layout function
		/// instead of a column-specific one.
		/// </summary>
		public unsafe void Reorder (CellRenderer cell, int position)
		{
			Gtk.Internal.CellLayout.Reorder (this.Handle.DangerousGetHandle (), cell.Handle.DangerousGetHandle (), position);
		}

		/// <summary>
		/// Wraps func in a handler object. Its native callback is passed with zero user data, and
		/// its destroy-notify gives the native side a way to report when it no longer needs the
		/// callback.
		/// </summary>
		public unsafe void SetCellDataFunc (CellRenderer cell, Gtk.CellLayoutDataFunc func)
		{
			var funcCallbackNotified = new Gtk.Internal.CellLayoutDataFuncNotifiedHandler (func);
			Gtk.Internal.CellLayout.SetCellDataFunc (this.Handle.DangerousGetHandle (), cell.Handle.DangerousGetHandle (), funcCallbackNotified.NativeCallback, IntPtr.Zero, funcCallbackNotified.DestroyNotify);
		}

		/// <summary>
		/// Performs the same string conversion as the explicit CellLayout.AddAttribute but calls
		/// the column's own native function and keeps this wrapper alive afterward.
		/// </summary>
		public unsafe void AddAttribute (Gtk.CellRenderer cellRenderer, string attribute, int column)
		{
			using GLib.Internal.NonNullableUtf8StringOwnedHandle attributeStringOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (attribute);
			Gtk.Internal.TreeViewColumn.AddAttribute (this.Handle.DangerousGetHandle (), cellRenderer.Handle.DangerousGetHandle (), attributeStringOwnedHandle, column);
			GC.KeepAlive (this);
		}

		/// <summary>
		/// The bool result and both out values come straight from the native call, with no managed
		/// checks.
		/// </summary>
		public unsafe bool CellGetPosition (Gtk.CellRenderer cellRenderer, out int xOffset, out int width)
		{
			bool result = Gtk.Internal.TreeViewColumn.CellGetPosition (this.Handle.DangerousGetHandle (), cellRenderer.Handle.DangerousGetHandle (), out xOffset, out width);
			GC.KeepAlive (this);
			return result;
		}

		/// <summary>
		/// The native call fills all four out values, and nothing here checks or adjusts them.
		/// </summary>
		public unsafe void CellGetSize (out int xOffset, out int yOffset, out int width, out int height)
		{
			Gtk.Internal.TreeViewColumn.CellGetSize (this.Handle.DangerousGetHandle (), out xOffset, out yOffset, out width, out height);
			GC.KeepAlive (this);
		}

		public unsafe bool CellIsVisible ()
		{
			bool result = Gtk.Internal.TreeViewColumn.CellIsVisible (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		/// <summary>
		/// The model is cast to GObject.Object to reach its handle, so a model that is not a
		/// GObject.Object throws InvalidCastException and a null model throws
		/// NullReferenceException. The iterator's handle is passed as it is.
		/// </summary>
		public unsafe void CellSetCellData (Gtk.TreeModel treeModel, Gtk.TreeIter iter, bool isExpander, bool isExpanded)
		{
			Gtk.Internal.TreeViewColumn.CellSetCellData (this.Handle.DangerousGetHandle (), ((GObject.Object) treeModel).Handle.DangerousGetHandle (), iter.Handle, isExpander, isExpanded);
			GC.KeepAlive (this);
		}

		public unsafe void Clear ()
		{
			Gtk.Internal.TreeViewColumn.Clear (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
		}

		public unsafe void ClearAttributes (Gtk.CellRenderer cellRenderer)
		{
			Gtk.Internal.TreeViewColumn.ClearAttributes (this.Handle.DangerousGetHandle (), cellRenderer.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
		}

		/// <summary>
		/// Calls the native clicked function for this column; handlers added through OnClicked are
		/// attached to the native signal of the same name.
		/// </summary>
		public unsafe void Clicked ()
		{
			Gtk.Internal.TreeViewColumn.Clicked (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
		}

		public unsafe void FocusCell (Gtk.CellRenderer cell)
		{
			Gtk.Internal.TreeViewColumn.FocusCell (this.Handle.DangerousGetHandle (), cell.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
		}

		public unsafe float GetAlignment ()
		{
			float result = Gtk.Internal.TreeViewColumn.GetAlignment (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		/// <summary>
		/// Uses the non-nullable wrap, unlike GetTreeView and GetWidget, and passes false so the
		/// returned button wrapper does not take ownership.
		/// </summary>
		public unsafe Gtk.Widget GetButton ()
		{
			var result = GObject.Internal.InstanceWrapper.WrapHandle< Gtk.Widget> (Gtk.Internal.TreeViewColumn.GetButton (this.Handle.DangerousGetHandle ()), false);
			GC.KeepAlive (this);
			return result;
		}

		public unsafe bool GetClickable ()
		{
			bool result = Gtk.Internal.TreeViewColumn.GetClickable (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		public unsafe bool GetExpand ()
		{
			bool result = Gtk.Internal.TreeViewColumn.GetExpand (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		public unsafe int GetFixedWidth ()
		{
			int result = Gtk.Internal.TreeViewColumn.GetFixedWidth (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		public unsafe int GetMaxWidth ()
		{
			int result = Gtk.Internal.TreeViewColumn.GetMaxWidth (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		public unsafe int GetMinWidth ()
		{
			int result = Gtk.Internal.TreeViewColumn.GetMinWidth (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		public unsafe bool GetReorderable ()
		{
			bool result = Gtk.Internal.TreeViewColumn.GetReorderable (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		public unsafe bool GetResizable ()
		{
			bool result = Gtk.Internal.TreeViewColumn.GetResizable (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		public unsafe Gtk.TreeViewColumnSizing GetSizing ()
		{
			Gtk.TreeViewColumnSizing result = Gtk.Internal.TreeViewColumn.GetSizing (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		public unsafe int GetSortColumnId ()
		{
			int result = Gtk.Internal.TreeViewColumn.GetSortColumnId (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		public unsafe bool GetSortIndicator ()
		{
			bool result = Gtk.Internal.TreeViewColumn.GetSortIndicator (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		public unsafe Gtk.SortType GetSortOrder ()
		{
			Gtk.SortType result = Gtk.Internal.TreeViewColumn.GetSortOrder (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		public unsafe int GetSpacing ()
		{
			int result = Gtk.Internal.TreeViewColumn.GetSpacing (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		/// <summary>
		/// Reads the title through the non-owned string handle type and copies it into a managed
		/// string before the using declaration disposes that handle.
		/// </summary>
		public unsafe string GetTitle ()
		{
			using GLib.Internal.NonNullableUtf8StringHandle result = Gtk.Internal.TreeViewColumn.GetTitle (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result.ConvertToString();
		}

		/// <summary>
		/// The nullable wrap returns null when the native call reports no tree view, and false
		/// means the result does not take ownership.
		/// </summary>
		public unsafe Gtk.Widget GetTreeView ()
		{
			var result = GObject.Internal.InstanceWrapper.WrapNullableHandle< Gtk.Widget> (Gtk.Internal.TreeViewColumn.GetTreeView (this.Handle.DangerousGetHandle ()), false);
			GC.KeepAlive (this);
			return result;
		}

		public unsafe bool GetVisible ()
		{
			bool result = Gtk.Internal.TreeViewColumn.GetVisible (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		/// <summary>
		/// Returns null when no widget is set natively, through the same nullable, non-owning wrap
		/// as GetTreeView.
		/// </summary>
		public unsafe Gtk.Widget GetWidget ()
		{
			var result = GObject.Internal.InstanceWrapper.WrapNullableHandle< Gtk.Widget> (Gtk.Internal.TreeViewColumn.GetWidget (this.Handle.DangerousGetHandle ()), false);
			GC.KeepAlive (this);
			return result;
		}

		public unsafe int GetWidth ()
		{
			int result = Gtk.Internal.TreeViewColumn.GetWidth (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		public unsafe int GetXOffset ()
		{
			int result = Gtk.Internal.TreeViewColumn.GetXOffset (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
			return result;
		}

		/// <summary>
		/// The cell's handle is read first, so a null cell throws before the native call; expand is
		/// passed through unchanged.
		/// </summary>
		public unsafe void PackEnd (Gtk.CellRenderer cell, bool expand)
		{
			Gtk.Internal.TreeViewColumn.PackEnd (this.Handle.DangerousGetHandle (), cell.Handle.DangerousGetHandle (), expand);
			GC.KeepAlive (this);
		}

		/// <summary>
		/// Behaves like PackEnd but packs from the start side, with the same null and expand
		/// behaviour.
		/// </summary>
		public unsafe void PackStart (Gtk.CellRenderer cell, bool expand)
		{
			Gtk.Internal.TreeViewColumn.PackStart (this.Handle.DangerousGetHandle (), cell.Handle.DangerousGetHandle (), expand);
			GC.KeepAlive (this);
		}

		public unsafe void QueueResize ()
		{
			Gtk.Internal.TreeViewColumn.QueueResize (this.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
		}

		/// <summary>
		/// xalign is passed through without any range check here.
		/// </summary>
		public unsafe void SetAlignment (float xalign)
		{
			Gtk.Internal.TreeViewColumn.SetAlignment (this.Handle.DangerousGetHandle (), xalign);
			GC.KeepAlive (this);
		}

		/// <summary>
		/// Uses the same callback wrapping as the CellLayoutDataFunc overload, but takes a
		/// TreeCellDataFunc and calls the column's own native setter.
		/// </summary>
		public unsafe void SetCellDataFunc (Gtk.CellRenderer cellRenderer, Gtk.TreeCellDataFunc func)
		{
			var funcCallbackNotified = new Gtk.Internal.TreeCellDataFuncNotifiedHandler (func);
			Gtk.Internal.TreeViewColumn.SetCellDataFunc (this.Handle.DangerousGetHandle (), cellRenderer.Handle.DangerousGetHandle (), funcCallbackNotified.NativeCallback, IntPtr.Zero, funcCallbackNotified.DestroyNotify);
			GC.KeepAlive (this);
		}

		public unsafe void SetClickable (bool clickable)
		{
			Gtk.Internal.TreeViewColumn.SetClickable (this.Handle.DangerousGetHandle (), clickable);
			GC.KeepAlive (this);
		}

		public unsafe void SetExpand (bool expand)
		{
			Gtk.Internal.TreeViewColumn.SetExpand (this.Handle.DangerousGetHandle (), expand);
			GC.KeepAlive (this);
		}

		/// <summary>
		/// The width is passed through unchecked; no managed validation happens before the native
		/// call.
		/// </summary>
		public unsafe void SetFixedWidth (int fixedWidth)
		{
			Gtk.Internal.TreeViewColumn.SetFixedWidth (this.Handle.DangerousGetHandle (), fixedWidth);
			GC.KeepAlive (this);
		}

		public unsafe void SetMaxWidth (int maxWidth)
		{
			Gtk.Internal.TreeViewColumn.SetMaxWidth (this.Handle.DangerousGetHandle (), maxWidth);
			GC.KeepAlive (this);
		}

		public unsafe void SetMinWidth (int minWidth)
		{
			Gtk.Internal.TreeViewColumn.SetMinWidth (this.Handle.DangerousGetHandle (), minWidth);
			GC.KeepAlive (this);
		}

		public unsafe void SetReorderable (bool reorderable)
		{
			Gtk.Internal.TreeViewColumn.SetReorderable (this.Handle.DangerousGetHandle (), reorderable);
			GC.KeepAlive (this);
		}

		public unsafe void SetResizable (bool resizable)
		{
			Gtk.Internal.TreeViewColumn.SetResizable (this.Handle.DangerousGetHandle (), resizable);
			GC.KeepAlive (this);
		}

		public unsafe void SetSizing (Gtk.TreeViewColumnSizing type)
		{
			Gtk.Internal.TreeViewColumn.SetSizing (this.Handle.DangerousGetHandle (), type);
			GC.KeepAlive (this);
		}

		public unsafe void SetSortColumnId (int sortColumnId)
		{
			Gtk.Internal.TreeViewColumn.SetSortColumnId (this.Handle.DangerousGetHandle (), sortColumnId);
			GC.KeepAlive (this);
		}

		public unsafe void SetSortIndicator (bool setting)
		{
			Gtk.Internal.TreeViewColumn.SetSortIndicator (this.Handle.DangerousGetHandle (), setting);
			GC.KeepAlive (this);
		}

		public unsafe void SetSortOrder (Gtk.SortType order)
		{
			Gtk.Internal.TreeViewColumn.SetSortOrder (this.Handle.DangerousGetHandle (), order);
			GC.KeepAlive (this);
		}

		public unsafe void SetSpacing (int spacing)
		{
			Gtk.Internal.TreeViewColumn.SetSpacing (this.Handle.DangerousGetHandle (), spacing);
			GC.KeepAlive (this);
		}

		/// <summary>
		/// The title becomes a non-nullable, owned UTF-8 buffer that is freed when the method
		/// returns, after the native setter has run.
		/// </summary>
		public unsafe void SetTitle (string title)
		{
			using GLib.Internal.NonNullableUtf8StringOwnedHandle titleStringOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create (title);
			Gtk.Internal.TreeViewColumn.SetTitle (this.Handle.DangerousGetHandle (), titleStringOwnedHandle);
			GC.KeepAlive (this);
		}

		public unsafe void SetVisible (bool visible)
		{
			Gtk.Internal.TreeViewColumn.SetVisible (this.Handle.DangerousGetHandle (), visible);
			GC.KeepAlive (this);
		}

		/// <summary>
		/// A null widget is sent as a zero pointer instead of throwing, unlike the cell parameters
		/// of the other methods.
		/// </summary>
		public unsafe void SetWidget (Gtk.Widget widget)
		{
			Gtk.Internal.TreeViewColumn.SetWidget (this.Handle.DangerousGetHandle (), widget == null ? IntPtr.Zero : widget.Handle.DangerousGetHandle ());
			GC.KeepAlive (this);
		}

		/// <summary>
		/// Each static definition pairs the native property name with the managed property name;
		/// only CellArea, Title and Widget read or write through their definitions.
		/// </summary>
		public static readonly GObject.Property<float, Gtk.TreeViewColumn> AlignmentPropertyDefinition = new GObject.Property<float, Gtk.TreeViewColumn> ("alignment", "Alignment");

		/// <summary>
		/// Uses the same native calls as GetAlignment and SetAlignment, so both routes always
		/// agree.
		/// </summary>
		public float Alignment {
			get {
				float rawValue = Gtk.Internal.TreeViewColumn.GetAlignment (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
			set {
				Gtk.Internal.TreeViewColumn.SetAlignment (this.Handle.DangerousGetHandle (), value);
				GC.KeepAlive (this);
			}
		}
		public static readonly GObject.Property<Gtk.CellArea, Gtk.TreeViewColumn> CellAreaPropertyDefinition = new GObject.Property<Gtk.CellArea, Gtk.TreeViewColumn> ("cell-area", "CellArea");

		/// <summary>
		/// Read-only; with no direct getter, its value comes through the property definition.
		/// </summary>
		public Gtk.CellArea CellArea => CellAreaPropertyDefinition.Get(this);
		public static readonly GObject.Property<bool, Gtk.TreeViewColumn> ClickablePropertyDefinition = new GObject.Property<bool, Gtk.TreeViewColumn> ("clickable", "Clickable");

		public bool Clickable {
			get {
				bool rawValue = Gtk.Internal.TreeViewColumn.GetClickable (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
			set {
				Gtk.Internal.TreeViewColumn.SetClickable (this.Handle.DangerousGetHandle (), value);
				GC.KeepAlive (this);
			}
		}
		public static readonly GObject.Property<bool, Gtk.TreeViewColumn> ExpandPropertyDefinition = new GObject.Property<bool, Gtk.TreeViewColumn> ("expand", "Expand");

		/// <summary>
		/// Uses the same native calls as GetExpand and SetExpand.
		/// </summary>
		public bool Expand {
			get {
				bool rawValue = Gtk.Internal.TreeViewColumn.GetExpand (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
			set {
				Gtk.Internal.TreeViewColumn.SetExpand (this.Handle.DangerousGetHandle (), value);
				GC.KeepAlive (this);
			}
		}
		public static readonly GObject.Property<int, Gtk.TreeViewColumn> FixedWidthPropertyDefinition = new GObject.Property<int, Gtk.TreeViewColumn> ("fixed-width", "FixedWidth");

		/// <summary>
		/// Uses the same native calls as GetFixedWidth and SetFixedWidth, with no range check on
		/// set.
		/// </summary>
		public int FixedWidth {
			get {
				int rawValue = Gtk.Internal.TreeViewColumn.GetFixedWidth (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
			set {
				Gtk.Internal.TreeViewColumn.SetFixedWidth (this.Handle.DangerousGetHandle (), value);
				GC.KeepAlive (this);
			}
		}
		public static readonly GObject.Property<int, Gtk.TreeViewColumn> MaxWidthPropertyDefinition = new GObject.Property<int, Gtk.TreeViewColumn> ("max-width", "MaxWidth");

		/// <summary>
		/// Uses the same native calls as GetMaxWidth and SetMaxWidth; MinWidth below mirrors it.
		/// </summary>
		public int MaxWidth {
			get {
				int rawValue = Gtk.Internal.TreeViewColumn.GetMaxWidth (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
			set {
				Gtk.Internal.TreeViewColumn.SetMaxWidth (this.Handle.DangerousGetHandle (), value);
				GC.KeepAlive (this);
			}
		}
		public static readonly GObject.Property<int, Gtk.TreeViewColumn> MinWidthPropertyDefinition = new GObject.Property<int, Gtk.TreeViewColumn> ("min-width", "MinWidth");

		public int MinWidth {
			get {
				int rawValue = Gtk.Internal.TreeViewColumn.GetMinWidth (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
			set {
				Gtk.Internal.TreeViewColumn.SetMinWidth (this.Handle.DangerousGetHandle (), value);
				GC.KeepAlive (this);
			}
		}
		public static readonly GObject.Property<bool, Gtk.TreeViewColumn> ReorderablePropertyDefinition = new GObject.Property<bool, Gtk.TreeViewColumn> ("reorderable", "Reorderable");

		public bool Reorderable {
			get {
				bool rawValue = Gtk.Internal.TreeViewColumn.GetReorderable (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
			set {
				Gtk.Internal.TreeViewColumn.SetReorderable (this.Handle.DangerousGetHandle (), value);
				GC.KeepAlive (this);
			}
		}
		public static readonly GObject.Property<bool, Gtk.TreeViewColumn> ResizablePropertyDefinition = new GObject.Property<bool, Gtk.TreeViewColumn> ("resizable", "Resizable");

		public bool Resizable {
			get {
				bool rawValue = Gtk.Internal.TreeViewColumn.GetResizable (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
			set {
				Gtk.Internal.TreeViewColumn.SetResizable (this.Handle.DangerousGetHandle (), value);
				GC.KeepAlive (this);
			}
		}
		public static readonly GObject.Property<Gtk.TreeViewColumnSizing, Gtk.TreeViewColumn> SizingPropertyDefinition = new GObject.Property<Gtk.TreeViewColumnSizing, Gtk.TreeViewColumn> ("sizing", "Sizing");

		/// <summary>
		/// The enum value passes through unchanged in both directions.
		/// </summary>
		public Gtk.TreeViewColumnSizing Sizing {
			get {
				Gtk.TreeViewColumnSizing rawValue = Gtk.Internal.TreeViewColumn.GetSizing (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
			set {
				Gtk.Internal.TreeViewColumn.SetSizing (this.Handle.DangerousGetHandle (), value);
				GC.KeepAlive (this);
			}
		}
		public static readonly GObject.Property<int, Gtk.TreeViewColumn> SortColumnIdPropertyDefinition = new GObject.Property<int, Gtk.TreeViewColumn> ("sort-column-id", "SortColumnId");

		/// <summary>
		/// Uses the same native calls as GetSortColumnId and SetSortColumnId.
		/// </summary>
		public int SortColumnId {
			get {
				int rawValue = Gtk.Internal.TreeViewColumn.GetSortColumnId (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
			set {
				Gtk.Internal.TreeViewColumn.SetSortColumnId (this.Handle.DangerousGetHandle (), value);
				GC.KeepAlive (this);
			}
		}
		public static readonly GObject.Property<bool, Gtk.TreeViewColumn> SortIndicatorPropertyDefinition = new GObject.Property<bool, Gtk.TreeViewColumn> ("sort-indicator", "SortIndicator");

		public bool SortIndicator {
			get {
				bool rawValue = Gtk.Internal.TreeViewColumn.GetSortIndicator (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
			set {
				Gtk.Internal.TreeViewColumn.SetSortIndicator (this.Handle.DangerousGetHandle (), value);
				GC.KeepAlive (this);
			}
		}
		public static readonly GObject.Property<Gtk.SortType, Gtk.TreeViewColumn> SortOrderPropertyDefinition = new GObject.Property<Gtk.SortType, Gtk.TreeViewColumn> ("sort-order", "SortOrder");

		/// <summary>
		/// The SortType value passes through unchanged, like the Sizing property.
		/// </summary>
		public Gtk.SortType SortOrder {
			get {
				Gtk.SortType rawValue = Gtk.Internal.TreeViewColumn.GetSortOrder (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
			set {
				Gtk.Internal.TreeViewColumn.SetSortOrder (this.Handle.DangerousGetHandle (), value);
				GC.KeepAlive (this);
			}
		}
		public static readonly GObject.Property<int, Gtk.TreeViewColumn> SpacingPropertyDefinition = new GObject.Property<int, Gtk.TreeViewColumn> ("spacing", "Spacing");

		public int Spacing {
			get {
				int rawValue = Gtk.Internal.TreeViewColumn.GetSpacing (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
			set {
				Gtk.Internal.TreeViewColumn.SetSpacing (this.Handle.DangerousGetHandle (), value);
				GC.KeepAlive (this);
			}
		}
		public static readonly GObject.Property<string, Gtk.TreeViewColumn> TitlePropertyDefinition = new GObject.Property<string, Gtk.TreeViewColumn> ("title", "Title");

		/// <summary>
		/// Goes through the property definition rather than GetTitle and SetTitle, so string
		/// conversion is left to that definition.
		/// </summary>
		public string Title {
			get => TitlePropertyDefinition.Get(this);
			set => TitlePropertyDefinition.Set(this, value);
		}
		public static readonly GObject.Property<bool, Gtk.TreeViewColumn> VisiblePropertyDefinition = new GObject.Property<bool, Gtk.TreeViewColumn> ("visible", "Visible");

		/// <summary>
		/// Uses the same native calls as GetVisible and SetVisible.
		/// </summary>
		public bool Visible {
			get {
				bool rawValue = Gtk.Internal.TreeViewColumn.GetVisible (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
			set {
				Gtk.Internal.TreeViewColumn.SetVisible (this.Handle.DangerousGetHandle (), value);
				GC.KeepAlive (this);
			}
		}
		public static readonly GObject.Property<Gtk.Widget, Gtk.TreeViewColumn> WidgetPropertyDefinition = new GObject.Property<Gtk.Widget, Gtk.TreeViewColumn> ("widget", "Widget");

		/// <summary>
		/// Uses the property definition, unlike GetWidget and SetWidget, so SetWidget's
		/// null-to-zero mapping does not apply here.
		/// </summary>
		public Gtk.Widget Widget {
			get => WidgetPropertyDefinition.Get(this);
			set => WidgetPropertyDefinition.Set(this, value);
		}
		public static readonly GObject.Property<int, Gtk.TreeViewColumn> WidthPropertyDefinition = new GObject.Property<int, Gtk.TreeViewColumn> ("width", "Width");

		/// <summary>
		/// Read-only: no setter exists, matching the lack of a SetWidth method.
		/// </summary>
		public int Width {
			get {
				int rawValue = Gtk.Internal.TreeViewColumn.GetWidth (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
		}
		public static readonly GObject.Property<int, Gtk.TreeViewColumn> XOffsetPropertyDefinition = new GObject.Property<int, Gtk.TreeViewColumn> ("x-offset", "XOffset");

		/// <summary>
		/// Read-only, like Width, and reads the native value on every access.
		/// </summary>
		public int XOffset {
			get {
				int rawValue = Gtk.Internal.TreeViewColumn.GetXOffset (this.Handle.DangerousGetHandle ());
				GC.KeepAlive (this);
				return rawValue;
			}
		}
		/// <summary>
		/// Pairs the native signal name clicked with the managed event name OnClicked.
		/// </summary>
		public static readonly GObject.Signal<Gtk.TreeViewColumn> ClickedSignal = new GObject.Signal<Gtk.TreeViewColumn> ("clicked", "OnClicked");

		/// <summary>
		/// Adding a handler connects it through ClickedSignal with false and null as the remaining
		/// arguments; removing one passes the same delegate to Disconnect.
		/// </summary>
		public event GObject.SignalHandler<Gtk.TreeViewColumn> OnClicked {
			add {
				ClickedSignal.Connect(this, value, false, null);
			}
			remove {
				ClickedSignal.Disconnect(this, value);
			}
		}
    }
}
