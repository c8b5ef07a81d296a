using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Gtk
{
	/// <summary>
	/// Ties this class to CellViewHandle, the handle type used by every constructor below.
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.CellViewHandle>]
	public class CellView : Widget, Accessible, GObject.NativeObject, GObject.GTypeProvider, System.IDisposable, Buildable, CellLayout, ConstraintTarget, Orientable, GObject.InstanceFactory
	{
		/// <summary>Initializes a wrapper using an existing handle.</summary> 
		protected internal CellView(Gtk.Internal.CellViewHandle handle) : base(handle)
		{
		}
		
		/// <summary>Initializes the properties by calling <see cref="GObject.Object.NewWithProperties" />.</summary> 
		[System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
		public CellView(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
		{
		}
		
		/// <summary>Constructor to be used by native code while invoking the constructor.</summary> 
		[System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected CellView(GObject.CreationData data) : base(data)
		{
		}
		
		/// <summary>Initializes the properties by calling <see cref="GObject.Object.NewWithProperties" />.</summary> 
		public static new CellView NewWithProperties(GObject.ConstructArgument[] constructArguments)
		{
			// Goes through CreateInstance, so an object built from properties ends with the same
			// single toggle reference as the other constructors.
			var result = GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments);
			return CreateInstance(result);
		}
		
		/// <summary>Creates a GObject wrapper from a given pointer. Depending on the ownershipt he ref count might be increased. Prefer to use <see cref="GObject.Internal.InstanceWrapper.WrapHandle" /> or <see cref="GObject.Internal.InstanceWrapper.WrapNullableHandle" /> if possible.</summary> 
		public static new CellView NewFromPointer(nint ptr, bool ownsHandle)
		{
			// ownsHandle decides whether the wrapper takes over the reference behind ptr or only
			// borrows it. Passing the wrong value shifts the reference count by one.
			return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.CellView>(ptr, ownsHandle);
		}
		
		/// <summary>Create a new CellView widget.</summary> 
		public static CellView New()
		{
			var result = Gtk.Internal.CellView.New();
			return CreateInstance(result);
		}
		
		/// <summary>Create a new CellView widget.</summary>
		/// <remarks>Allocates self-contained memory to represent the new CellView, with the use of area and context.</remarks>
		/// <param name="area">the CellArea the cellview will use</param>
		/// <param name="context">the CellAreaContext the cellview will use</param>
		public static CellView NewWithContext(Gtk.CellArea area, Gtk.CellAreaContext context)
		{
			// The handles are read here, so a null area or context throws before the
			// native call. DangerousGetHandle adds no reference, so area and context must stay
			// alive until the call returns.
			var result = Gtk.Internal.CellView.NewWithContext(area.Handle.DangerousGetHandle(), context.Handle.DangerousGetHandle());
			return CreateInstance(result);
		}
		
		/// <summary>Create a new CellView widget.</summary>
		/// <remarks>Sets self up to display markup.</remarks>
		/// <param name="markup">the markup string to display</param>
		public static CellView NewWithMarkup(string markup)
		{
			// The UTF-8 copy is freed when the method returns, after CreateInstance has already
			// run.
			using var markupPtr = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(markup);
			var result = Gtk.Internal.CellView.NewWithMarkup(markupPtr);
			return CreateInstance(result);
		}
		
		/// <summary>Create a new CellView widget.</summary>
		/// <remarks>Sets self up to display text.</remarks>
		/// <param name="text">the text string to display</param>
		public static CellView NewWithText(string text)
		{
			// Same lifetime as in NewWithMarkup: the UTF-8 copy lives until the method returns.
			using var textPtr = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(text);
			var result = Gtk.Internal.CellView.NewWithText(textPtr);
			return CreateInstance(result);
		}
		
		/// <summary>Create a new CellView widget.</summary>
		/// <remarks>Sets self up to display a Gdk.Texture.</remarks>
		/// <param name="texture">the picture to display</param>
		public static CellView NewWithTexture(Gdk.Texture texture)
		{
			// A null texture throws when its handle is read, before the native call. DangerousGetHandle adds no
			// reference to the texture.
			var result = Gtk.Internal.CellView.NewWithTexture(texture.Handle.DangerousGetHandle());
			return CreateInstance(result);
		}

		/// <summary>
		/// Wraps a freshly created native widget and takes over its reference. A new widget starts
		/// with one floating reference. The toggle reference raises the count to 2. RefSink then
		/// only clears the floating flag, so the count stays at 2. Unref drops it to 1, leaving the
		/// toggle reference as the only reference the wrapper holds. Changing the order, or
		/// dropping either the sink or the release, leaves the count off by one.
		/// </summary>
		private static CellView CreateInstance (IntPtr ptr)
		{
			var result = new Gtk.CellView (new Gtk.Internal.CellViewHandle (ptr));
			// The toggle reference needs the managed object, so the wrapper has to exist before
			// the reference is sunk and released below.
			GObject.Internal.InstanceCache.AddToggleRef (result);
			GObject.Internal.Object.RefSink(ptr);
			GObject.Internal.Object.Unref(ptr); // Release Ref from native code. It has been increased, because we took ownership. 			
			return result;
		}
			
		/// <summary>
		/// Creates the native object at once, but defers the reference handling to Setup. Setup
		/// receives the wrapper once the base constructor has built it. It repeats the toggle, sink
		/// and release order of CreateInstance, so both paths end with the same count.
		/// </summary>
		private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
		{
			var handle = new Gtk.Internal.CellViewHandle(GObject.Internal.Object.NewWithProperties (GetGType (), arguments));
			return new GObject.CreationData(){Handle = handle, Setup = obj => {
				GObject.Internal.InstanceCache.AddToggleRef (obj);
				var ptr = obj.Handle.DangerousGetHandle();
				GObject.Internal.Object.RefSink(ptr);
				GObject.Internal.Object.Unref(ptr); // Release Ref from native code. It has been increased, because we took ownership. 
				}};
		}
		
		/// <summary>Retrieves the GType of this class.</summary> 
		public static new GObject.Type GetGType() => Gtk.Internal.CellView.GetGType();

		/// <summary>
		/// Only registers the toggle reference. Unlike CreateInstance, it neither sinks nor
		/// releases, so the reference count already on ptr is left as it is.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool owned)
		{
			var result = new Gtk.CellView(new Gtk.Internal.CellViewHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef (result);
		
			return result;
		}

		/// <summary>Requests that the accessible should be announced to accessibility technologies.</summary>
		/// <remarks>This function should not be called for objects that are exposed in the accessible tree, those objects should use [method@Gtk.Accessible.update_state] to notify relevant state changes using Gtk.AccessibleState.BUSY.</remarks>
		/// <param name="message">a string to be announced by the accessibility technology, translated to the current locale</param>
		/// <param name="priority">the priority of the announcement</param>
		[VersionAttribute("4.14")]
		public void Announce(string message, Gtk.AccessibleAnnouncementPriority priority)
		{
			// The UTF-8 copy of message exists only for the duration of the native call.
			using var messagePtr = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(message);
			Gtk.Internal.Accessible.Announce(Handle.DangerousGetHandle(), messagePtr, priority); 
		}
		/// <summary>Gets the accessible-id of the accessible object.</summary>
		/// <remarks>The string might be `NULL`, if the [property@Gtk.Accessible:accessible-id] property has not been set.</remarks>
		[VersionAttribute("4.22")]
		public string GetAccessibleId()
		{
			// The nullable handle type covers an unset id, where the native string is NULL.
			return Gtk.Internal.Accessible.GetAccessibleId(Handle.DangerousGetHandle()).ConvertToString();
		}
		/// <summary>Retrieves the accessible parent for an accessible object.</summary>
		/// <remarks>This function returns `NULL` for top level accessible objects.</remarks>
		[VersionAttribute("4.10")]
		public Gtk.Accessible GetAccessibleParent()
		{
			// Wrapped through AccessibleHelper because the result type is an interface. The true
			// flag means the wrapper takes over the returned reference. A top-level object yields
			// null.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetAccessibleParent(Handle.DangerousGetHandle()), true);
		}
		/// <summary>Retrieves the [enum@Gtk.AccessibleRole] for the given [iface@Gtk.Accessible].</summary>
		/// <remarks>The accessible role cannot change after the accessible instance has been created.</remarks>
		public Gtk.AccessibleRole GetAccessibleRole()
		{
			return Gtk.Internal.Accessible.GetAccessibleRole(Handle.DangerousGetHandle());
		}
		/// <summary>Retrieves the Gtk.ATContext instance associated with the given accessible's platform state.</summary>
		[VersionAttribute("4.10")]
		public Gtk.ATContext GetAtContext()
		{
			// Uses the non-nullable wrapper, so a context is always expected. The true flag means
			// the wrapper takes over the returned reference.
			return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.ATContext>(Gtk.Internal.Accessible.GetAtContext(Handle.DangerousGetHandle()), true);
		}
		/// <summary>Retrieves the bounds of an accessible relative to an ancestor widget that implements the GtkAccessible interface.</summary>
		[VersionAttribute("4.10")]
		public bool GetBounds(out int x, out int y, out int width, out int height)
		{
			return Gtk.Internal.Accessible.GetBounds(Handle.DangerousGetHandle(), out x, out y, out width, out height);
		}
		/// <summary>Retrieves the first accessible child of an accessible object.</summary>
		/// <remarks>Accessible children are GtkAccessible implementations that are exposed in the accessibility tree.</remarks>
		/// <remarks>The accessible objects are fetched at the moment when this function is called. There is no guarantee that this list is complete, or that it won't change after the function has returned. The list should be updated by listening to the Gtk.ATContext::state-change signal in self, using the Gtk.AccessibleProperty.CHILDREN enumeration value.</remarks>
		[VersionAttribute("4.10")]
		public Gtk.Accessible GetFirstAccessibleChild()
		{
			// Like GetAccessibleParent, null means there is no first child. The wrapper takes over
			// the returned reference.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetFirstAccessibleChild(Handle.DangerousGetHandle()), true);
		}
		/// <summary>Retrieves the accessible's next sibling in the accessibility tree.</summary>
		/// <remarks>The list should be updated by listening to the Gtk.ATContext::state-change signal in self, using the Gtk.AccessibleProperty.CHILDREN enumeration value on the parent accessible.</remarks>
		[VersionAttribute("4.10")]
		public Gtk.Accessible GetNextAccessibleSibling()
		{
			// Null means this is the last sibling. The wrapper takes over the returned reference.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetNextAccessibleSibling(Handle.DangerousGetHandle()), true);
		}
		/// <summary>Queries a platform state, such as focus.</summary>
		[VersionAttribute("4.10")]
		public bool GetPlatformState(Gtk.AccessiblePlatformState state)
		{
			return Gtk.Internal.Accessible.GetPlatformState(Handle.DangerousGetHandle(), state);
		}
		/// <summary>Resets the accessible property to its default value.</summary>
		public void ResetProperty(Gtk.AccessibleProperty property)
		{
			Gtk.Internal.Accessible.ResetProperty(Handle.DangerousGetHandle(), property); 
		}
		/// <summary>Resets the accessible relation to its default value.</summary>
		public void ResetRelation(Gtk.AccessibleRelation relation)
		{
			Gtk.Internal.Accessible.ResetRelation(Handle.DangerousGetHandle(), relation); 
		}
		/// <summary>Resets the accessible state to its default value.</summary>
		public void ResetState(Gtk.AccessibleState state)
		{
			Gtk.Internal.Accessible.ResetState(Handle.DangerousGetHandle(), state); 
		}
		/// <summary>Sets the parent of an accessible object.</summary>
		[VersionAttribute("4.10")]
		public void SetAccessibleParent(Gtk.Accessible parent, Gtk.Accessible nextSibling)
		{
			// A null parent or sibling is sent as IntPtr.Zero, and so is any object whose handle
			// is not an ObjectHandle.
			Gtk.Internal.Accessible.SetAccessibleParent(Handle.DangerousGetHandle(), (((parent as GObject.Object)?.Handle as GObject.ObjectHandle)?.DangerousGetHandle() ?? IntPtr.Zero), (((nextSibling as GObject.Object)?.Handle as GObject.ObjectHandle)?.DangerousGetHandle() ?? IntPtr.Zero)); 
		}
		/// <summary>Updates the next accessible sibling.</summary>
		/// <remarks>That might be useful when a new child of a custom Gtk.Accessible is created, and it needs to be linked to an already existing accessible child.</remarks>
		[VersionAttribute("4.10")]
		public void UpdateNextAccessibleSibling(Gtk.Accessible newSibling)
		{
			// A null sibling is sent as IntPtr.Zero.
			Gtk.Internal.Accessible.UpdateNextAccessibleSibling(Handle.DangerousGetHandle(), (((newSibling as GObject.Object)?.Handle as GObject.ObjectHandle)?.DangerousGetHandle() ?? IntPtr.Zero)); 
		}
		/// <summary>Updates a platform state, such as focus.</summary>
		/// <remarks>This function should be called by Gtk.Accessible implementations each time they change the value returned by their gtk_accessible_get_platform_state() implementation, so that assistive technologies can update their state.</remarks>
		[VersionAttribute("4.18")]
		public void UpdatePlatformState(Gtk.AccessiblePlatformState state)
		{
			Gtk.Internal.Accessible.UpdatePlatformState(Handle.DangerousGetHandle(), state); 
		}
		/// <summary>Gets the ID of the buildable object.</summary>
		/// <remarks>GtkBuilder sets the name based on the ID attribute of the `<object>` tag used to construct the buildable.</remarks>
		public string GetBuildableId()
		{
			// The nullable handle type covers an object built without an id.
			return Gtk.Internal.Buildable.GetBuildableId(Handle.DangerousGetHandle()).ConvertToString();
		}
		/// <summary>Adds an attribute mapping to self.</summary>
		/// <remarks>The `column` is the column of the model to get a value from, and the `attribute` is the parameter on cell to be set from the value. So for example if column 2 of the model contains strings, you could have the “text” attribute of a Gtk.CellRendererText get its values from column 2.</remarks>
		/// <param name="cell">a Gtk.CellRenderer</param>
		/// <param name="attribute">an attribute on the renderer</param>
		/// <param name="column">the column position on the model to get the attribute from</param>
		void CellLayout.AddAttribute(Gtk.CellRenderer cell, string attribute, int column)
		{
			// The attribute name is converted to UTF-8 for the call only. column is an index into
			// the model's columns.
			using var attributePtr = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(attribute);
			Gtk.Internal.CellLayout.AddAttribute(Handle.DangerousGetHandle(), cell.Handle.DangerousGetHandle(), attributePtr, column); 
		}
		/// <summary>Unsets all the mappings on all renderers on self.</summary>
		void CellLayout.Clear()
		{
			Gtk.Internal.CellLayout.Clear(Handle.DangerousGetHandle()); 
		}
		/// <summary>Clears all existing attributes previously set with Gtk.CellLayout.AddAttribute.</summary>
		/// <param name="cell">a Gtk.CellRenderer to clear the attribute mapping on</param>
		void CellLayout.ClearAttributes(Gtk.CellRenderer cell)
		{
			Gtk.Internal.CellLayout.ClearAttributes(Handle.DangerousGetHandle(), cell.Handle.DangerousGetHandle()); 
		}
		/// <summary>Returns the underlying Gtk.CellArea which might be self if called on a Gtk.CellArea or an area of cell_layout is a Gtk.CellLayout such as Gtk.IconView.</summary>
		public Gtk.CellArea GetArea()
		{
			// The false flag means the returned reference is borrowed, not taken over. Null comes
			// back as null.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.CellArea>(Gtk.Internal.CellLayout.GetArea(Handle.DangerousGetHandle()), false);
		}
		/// <summary>Packs the `cell` into the end of `cell_layout`.</summary>
		/// <param name="cell">The Gtk.CellRenderer</param>
		/// <param name="expand">`TRUE` if `cell` is to be given extra space allocated to `cell_layout`</param>
		void CellLayout.PackEnd(Gtk.CellRenderer cell, bool expand)
		{
			// The cell's handle is read here, so a null renderer throws before the native call.
			Gtk.Internal.CellLayout.PackEnd(Handle.DangerousGetHandle(), cell.Handle.DangerousGetHandle(), expand); 
		}
		/// <summary>Packs the `cell` into the beginning of `cell_layout`.</summary>
		/// <param name="cell">The Gtk.CellRenderer</param>
		/// <param name="expand">`TRUE` if `cell` is to be given extra space allocated to `cell_layout`</param>
		void CellLayout.PackStart(Gtk.CellRenderer cell, bool expand)
		{
			// Same null behaviour as PackEnd: a null renderer throws when its handle is read.
			Gtk.Internal.CellLayout.PackStart(Handle.DangerousGetHandle(), cell.Handle.DangerousGetHandle(), expand); 
		}
		/// <summary>Re-inserts `cell` at `position`.</summary>
		/// <remarks>Note that `cell` has already to be packed into cell_layout for this to function properly.</remarks>
		/// <param name="cell">A Gtk.CellRenderer to reorder</param>
		/// <param name="position">New position to insert `cell` at</param>
		public void Reorder(Gtk.CellRenderer cell, int position)
		{
			Gtk.Internal.CellLayout.Reorder(Handle.DangerousGetHandle(), cell.Handle.DangerousGetHandle(), position); 
		}
		/// <summary>Sets the Gtk.CellLayoutDataFunc to use for `cell_layout`.</summary>
		/// <remarks>This function is used instead of the standard attributes mapping for setting the column value, and should set the value of `cell_layout`’s cell renderer(s) as appropriate. func may be `NULL` to remove a previously set function.</remarks>
		/// <param name="cell">a Gtk.CellRenderer</param>
		/// <param name="func">the Gtk.CellLayoutDataFunc to use, or `NULL`</param>
		public void SetCellDataFunc(Gtk.CellRenderer cell, Gtk.CellLayoutDataFunc func)
		{
			// The native side calls DestroyNotify when it drops the callback, for example when
			// another function replaces it for this cell. User data stays zero because the wrapper
			// carries func itself.
			Gtk.Internal.CellLayoutDataFuncNotifiedHandler funcWrapper = new Gtk.Internal.CellLayoutDataFuncNotifiedHandler(func);
			Gtk.Internal.CellLayout.SetCellDataFunc(Handle.DangerousGetHandle(), cell.Handle.DangerousGetHandle(), funcWrapper.NativeCallback, System.IntPtr.Zero, funcWrapper.DestroyNotify); 
		}
		/// <summary>Retrieves the orientation of the `orientable`.</summary>
		/// <remarks>See the [property@Gtk.Orientable:orientation] property.</remarks>
		public Gtk.Orientation GetOrientation()
		{
			return Gtk.Internal.Orientable.GetOrientation(Handle.DangerousGetHandle());
		}
		/// <summary>Sets the orientation of the `orientable`.</summary>
		/// <remarks>See the [property@Gtk.Orientable:orientation] property.</remarks>
		/// <param name="orientation">the `GtkOrientable`’s new orientation.</param>
		public void SetOrientation(Gtk.Orientation orientation)
		{
			Gtk.Internal.Orientable.SetOrientation(Handle.DangerousGetHandle(), orientation); 
		}
		/// <summary>Returns the [enum@Gtk.AccessibleRole] for the given Gtk.AccessibleHelper.</summary>
		/// <summary>Sets the Gtk.AccessibleRole for the given Gtk.AccessibleHelper.</summary>
		/// <remarks>Accessible implementations may use it to communicate to assistive technologies the role of the Gtk.Accessible object.</remarks>
		public Gtk.AccessibleRole AccessibleRole
		{
			get
			{
				return Gtk.Internal.Accessible.GetAccessibleRole(Handle.DangerousGetHandle());
			}
			set
			{
			    // The getter calls the native function, while the setter writes the GObject
			    // property. The role cannot change after the instance has been created.
			    Accessible.AccessibleRolePropertyDefinition.Set(this, value);
			}
		}
		/// <summary>Retrieves the orientation of the `orientable`.</summary>
		/// <remarks>See the [property@Gtk.Orientable:orientation] property.</remarks>
		/// <summary>Sets the orientation of the `orientable`.</summary>
		/// <remarks>See the [property@Gtk.Orientable:orientation] property.</remarks>
		Gtk.Orientation Gtk.Orientable.Orientation
		{
			// Explicit interface version of GetOrientation and SetOrientation. It calls the same
			// native functions, so both paths stay consistent.
			get
			{
				return Gtk.Internal.Orientable.GetOrientation(Handle.DangerousGetHandle());
			}
			set
			{
				Gtk.Internal.Orientable.SetOrientation(Handle.DangerousGetHandle(), value);
			}
		}
		/// <summary>Returns the currently displayed row.</summary>
		/// <remarks>See Gtk.CellView.SetDisplayedRow</remarks>
		public Gtk.TreePath GetDisplayedRow()
		{
			var result = Gtk.Internal.CellView.GetDisplayedRow(Handle.DangerousGetHandle());
			// An invalid handle means no row is set, which is reported as null rather than as an
			// empty path.
			return !result.IsInvalid ? new Gtk.TreePath(result) : null;
		}
		/// <summary>Gets whether self is drawn in a sensitive state.</summary>
		public bool GetDrawSensitive()
		{
			var result = Gtk.Internal.CellView.GetDrawSensitive(Handle.DangerousGetHandle());
			return result;
		}
		/// <summary>Returns whether self is configured to request space to fit the entire Gtk.TreeModel.</summary>
		public bool GetFitModel()
		{
			return Gtk.Internal.CellView.GetFitModel(Handle.DangerousGetHandle());
		}
		/// <summary>Returns the model for self.</summary>
		/// <remarks>If no model is used `NULL` is returned.</remarks>
		public Gtk.TreeModel GetModel()
		{
			// Wrapped through TreeModelHelper because TreeModel is an interface. The false flag
			// means the wrapper does not take over the returned reference.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.TreeModelHelper>(Gtk.Internal.CellView.GetModel(Handle.DangerousGetHandle()), false);
		}
		/// <summary>Sets the row of the model that is currently displayed by the Gtk.CellView.</summary>
		/// <remarks>If the path is unset, then the contents of the cellview “stick” at their last value; this is not normally a desired result, but may be a needed intermediate state if say, the model for the Gtk.CellView becomes temporarily empty.</remarks>
		/// <param name="path">a current Gtk.TreePath</param>
		public void SetDisplayedRow(Gtk.TreePath path)
		{
			// A null path is sent as the null handle, which unsets the displayed row. The cells
			// then keep showing their last values.
			Gtk.Internal.CellView.SetDisplayedRow(Handle.DangerousGetHandle(), path?.Handle ?? Gtk.Internal.TreePathUnownedHandle.NullHandle); 
		}
		/// <summary>Sets whether self should be drawn in a sensitive state.</summary>
		/// <param name="drawSensitive">whether self should be drawn sensitive</param>
		public void SetDrawSensitive(bool drawSensitive)
		{
			Gtk.Internal.CellView.SetDrawSensitive(Handle.DangerousGetHandle(), drawSensitive); 
		}
		/// <summary>Sets whether self should request space to fit the entire Gtk.TreeModel.</summary>
		/// <remarks>This is used by Gtk.ComboBox to ensure that the cell view displayed on the combo box’s button always gets enough space and does not resize when selection changes.</remarks>
		/// <param name="fitModel">whether self should request space for the whole model</param>
		public void SetFitModel(bool fitModel)
		{
			Gtk.Internal.CellView.SetFitModel(Handle.DangerousGetHandle(), fitModel); 
		}
		/// <summary>Sets the model for self.</summary>
		/// <remarks>If self already has a model set, it will remove it before setting the new model. If model is %NULL, then it will unset the old model.</remarks>
		/// <param name="model">a Gtk.TreeModel</param>
		public void SetModel(Gtk.TreeModel model)
		{
			// A null model, or a handle that is not an ObjectHandle, is sent as IntPtr.Zero, which
			// unsets the current model.
			Gtk.Internal.CellView.SetModel(Handle.DangerousGetHandle(), (((model as GObject.Object)?.Handle as GObject.ObjectHandle)?.DangerousGetHandle() ?? IntPtr.Zero)); 
		}
		/// <summary>The Gtk.CellArea used to layout cells</summary>
		public Gtk.CellArea CellArea
		{
			get
			{
				// Read-only here. The area is fixed when the object is constructed, through
				// NewWithContext or NewWithProperties.
				return CellAreaPropertyDefinition.Get(this);
			}
		}

		/// <summary>The Gtk.CellAreaContext used to compute the geometry of the cell view.</summary>
		public Gtk.CellAreaContext CellAreaContext
		{
			get
			{
				// Read-only like CellArea. It is set at construction together with the area.
				return CellAreaContextPropertyDefinition.Get(this);
			}
		}

		/// <summary>Whether all cells should be drawn in a sensitive state</summary>
		public bool DrawSensitive
		{
			get
			{
				// Shares the native calls with GetDrawSensitive and SetDrawSensitive, so the
				// property and the methods cannot disagree.
				return Gtk.Internal.CellView.GetDrawSensitive(Handle.DangerousGetHandle());
			}
			set
			{
				Gtk.Internal.CellView.SetDrawSensitive(Handle.DangerousGetHandle(), value);
			}
		}
		/// <summary>Whether or not to request width for the full model</summary>
		public bool FitModel
		{
			get
			{
				// Shares the native calls with GetFitModel and SetFitModel.
				return Gtk.Internal.CellView.GetFitModel(Handle.DangerousGetHandle());
			}
			set
			{
				Gtk.Internal.CellView.SetFitModel(Handle.DangerousGetHandle(), value);
			}
		}

		/// <summary>The model that the cell view displays</summary>
		public Gtk.TreeModel Model
		{
			get
			{
				// Goes through the "model" property rather than GetModel and SetModel. Null unsets
				// the model in both cases.
				return ModelPropertyDefinition.Get(this);
			}
			set
			{
				ModelPropertyDefinition.Set(this, value);
			}
		}

		/// <summary>
		/// The first string is the native property name and must match it exactly. The second is
		/// the managed property name.
		/// </summary>
		public static readonly GObject.Property<Gtk.CellArea, Gtk.CellView> CellAreaPropertyDefinition = new GObject.Property<Gtk.CellArea, Gtk.CellView>("cell-area", "CellArea"); 

		public static readonly GObject.Property<Gtk.CellAreaContext, Gtk.CellView> CellAreaContextPropertyDefinition = new GObject.Property<Gtk.CellAreaContext, Gtk.CellView>("cell-area-context", "CellAreaContext"); 

		public static readonly GObject.Property<bool, Gtk.CellView> DrawSensitivePropertyDefinition = new GObject.Property<bool, Gtk.CellView>("draw-sensitive", "DrawSensitive"); 

		public static readonly GObject.Property<bool, Gtk.CellView> FitModelPropertyDefinition = new GObject.Property<bool, Gtk.CellView>("fit-model", "FitModel"); 

		public static readonly GObject.Property<Gtk.TreeModel, Gtk.CellView> ModelPropertyDefinition = new GObject.Property<Gtk.TreeModel, Gtk.CellView>("model", "Model"); 
	}
}
