/*
 * Wraps a native GTK list view widget, and its class structure, in managed types that call the
 * native library through raw handles taken from each wrapper's safe handle. Instances come either
 * from the static New factory, which takes extra native references on the model and factory before
 * handing them over, or from CreateIntern, reached through the InstanceFactory interface when the
 * binding layer wraps an existing handle. The Accessible, Buildable, Orientable and Scrollable
 * regions forward interface calls to shared native entry points, always passing this widget's
 * handle first. Settings appear both as Get/Set method pairs and as properties; some properties
 * call the native accessors directly and others go through a static property definition naming the
 * native property. The activate signal is exposed as a managed event whose arguments carry the
 * activated position.
 */
using System;

namespace Gtk {
	[GObject.HandleAttribute<Gtk.Internal.ListViewHandle>]
	public class ListView : Gtk.ListBase, Gtk.Accessible, GObject.GTypeProvider, Gtk.Buildable, Gtk.ConstraintTarget, Gtk.Orientable, Gtk.Scrollable, GObject.InstanceFactory {

		/// <summary>
		/// Returns a wrapper around a new native widget. A null model or factory is sent as
		/// IntPtr.Zero and gets no extra reference.
		/// </summary>
		public static new Gtk.ListView New(Gtk.SelectionModel model, Gtk.ListItemFactory factory) {
			// A model that is not a GObject.Object makes this cast throw InvalidCastException
			// before any native call runs.
			GObject.Object modelOwnedRef = (GObject.Object)model;
			nint model_OwnedRefHandle = modelOwnedRef?.Handle.DangerousGetHandle() ?? IntPtr.Zero;
			// The reference is taken before the native constructor receives the handle, so the
			// constructor can keep one reference while the managed model wrapper keeps its own.
			if (model_OwnedRefHandle != IntPtr.Zero)
				GObject.Internal.Object.Ref(model_OwnedRefHandle);
			// Same pattern as for the model: one extra reference per non-null factory, taken
			// before the constructor call.
			if (factory?.Handle != null)
				GObject.Internal.Object.Ref(factory.Handle.DangerousGetHandle());
			var __result = Gtk.Internal.ListView.New(model_OwnedRefHandle, factory != null ? factory.Handle.DangerousGetHandle() : IntPtr.Zero);
			// Passing false means the new wrapper does not take ownership of the returned handle.
			return Gtk.ListView.CreateIntern(__result, false);
		}
		public ListView(Gtk.Internal.ListViewHandle handle) : base(handle) { }
		public ListView(params GObject.ConstructArgument[] constructArguments) : this(Gtk.Internal.ListViewHandle.For<ListView>(constructArguments)) { }
		public static new GObject.Type GetGType() {
			return Gtk.Internal.ListView.GetGType();
		}

		/// <summary>
		/// Lets the binding layer build a ListView from a raw handle and an ownership flag without
		/// knowing the concrete constructor.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle) => CreateIntern(handle, ownsHandle);

		private static Gtk.ListView CreateIntern(nint handle, bool ownsHandle) => new Gtk.ListView(new Gtk.Internal.ListViewHandle(handle, ownsHandle));
		#region Accessible

		[VersionAttribute("4.14")]
		public unsafe void Announce(string message, Gtk.AccessibleAnnouncementPriority priority) {
			using var message_Owned = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(message);
			Gtk.Internal.Accessible.Announce(this.Handle.DangerousGetHandle(), message_Owned, priority);
		}

		[VersionAttribute("4.10")]
		public unsafe Gtk.Accessible GetAccessibleParent() {
			// The true flag gives the wrapper ownership of the returned reference; a null handle
			// yields a null result instead of a wrapper.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetAccessibleParent(this.Handle.DangerousGetHandle()), true);
		}

		public unsafe Gtk.AccessibleRole GetAccessibleRole() {
			return Gtk.Internal.Accessible.GetAccessibleRole(this.Handle.DangerousGetHandle());
		}

		[VersionAttribute("4.10")]
		public unsafe Gtk.ATContext GetAtContext() {
			// Uses WrapHandle rather than WrapNullableHandle, so a null native result is not
			// mapped to null here.
			return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.ATContext>(Gtk.Internal.Accessible.GetAtContext(this.Handle.DangerousGetHandle()), true);
		}

		[VersionAttribute("4.10")]
		public unsafe bool GetBounds(out int x, out int y, out int width, out int height) {
			return Gtk.Internal.Accessible.GetBounds(this.Handle.DangerousGetHandle(), out x, out y, out width, out height);
		}

		[VersionAttribute("4.10")]
		public unsafe Gtk.Accessible GetFirstAccessibleChild() {
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetFirstAccessibleChild(this.Handle.DangerousGetHandle()), true);
		}

		[VersionAttribute("4.10")]
		public unsafe Gtk.Accessible GetNextAccessibleSibling() {
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(Gtk.Internal.Accessible.GetNextAccessibleSibling(this.Handle.DangerousGetHandle()), true);
		}

		[VersionAttribute("4.10")]
		public unsafe bool GetPlatformState(Gtk.AccessiblePlatformState state) {
			return Gtk.Internal.Accessible.GetPlatformState(this.Handle.DangerousGetHandle(), state);
		}

		public unsafe void ResetProperty(Gtk.AccessibleProperty property) {
			Gtk.Internal.Accessible.ResetProperty(this.Handle.DangerousGetHandle(), property);
		}

		public unsafe void ResetRelation(Gtk.AccessibleRelation relation) {
			Gtk.Internal.Accessible.ResetRelation(this.Handle.DangerousGetHandle(), relation);
		}

		public unsafe void ResetState(Gtk.AccessibleState state) {
			Gtk.Internal.Accessible.ResetState(this.Handle.DangerousGetHandle(), state);
		}

		[VersionAttribute("4.10")]
		public unsafe void SetAccessibleParent(Gtk.Accessible? parent, Gtk.Accessible? nextSibling) {
			nint this_handle = this.Handle.DangerousGetHandle();
			// As in New, an argument that is not a GObject.Object makes the cast throw.
			GObject.Object parentOwnedRef = (GObject.Object)parent;
			nint parentOwnedRef_Handle = parentOwnedRef?.Handle.DangerousGetHandle() ?? IntPtr.Zero;
			GObject.Object nextSiblingOwnedRef = (GObject.Object)nextSibling;
			nint nextSiblingOwnedRef_Handle = nextSiblingOwnedRef?.Handle.DangerousGetHandle() ?? IntPtr.Zero;
			Gtk.Internal.Accessible.SetAccessibleParent(this_handle, parentOwnedRef_Handle, nextSiblingOwnedRef_Handle);
		}

		[VersionAttribute("4.10")]
		public unsafe void UpdateNextAccessibleSibling(Gtk.Accessible? newSibling) {
			nint this_handle = this.Handle.DangerousGetHandle();
			GObject.Object newSiblingOwnedRef = (GObject.Object)newSibling;
			nint newSiblingOwnedRef_Handle = newSiblingOwnedRef?.Handle.DangerousGetHandle() ?? IntPtr.Zero;
			Gtk.Internal.Accessible.UpdateNextAccessibleSibling(this_handle, newSiblingOwnedRef_Handle);
		}

		[VersionAttribute("4.18")]
		public unsafe void UpdatePlatformState(Gtk.AccessiblePlatformState state) {
			Gtk.Internal.Accessible.UpdatePlatformState(this.Handle.DangerousGetHandle(), state);
		}

		/// <summary>
		/// Reads go straight to the native getter, while writes go through the interface's property
		/// definition.
		/// </summary>
		public Gtk.AccessibleRole AccessibleRole {
			get {
				return Gtk.Internal.Accessible.GetAccessibleRole(this.Handle.DangerousGetHandle());
			}
			set {
				Gtk.Accessible.AccessibleRolePropertyDefinition.Set(this, value);
			}
		}
		#endregion
		#region Buildable

		public unsafe string GetBuildableId() {
			// The native string result is converted to a managed string before returning.
			return Gtk.Internal.Buildable.GetBuildableId(this.Handle.DangerousGetHandle()).ConvertToString();
		}
		#endregion
		#region Orientable

		/// <summary>
		/// Explicit interface implementation that calls the same native accessors as GetOrientation
		/// and SetOrientation.
		/// </summary>
		Gtk.Orientation Gtk.Orientable.Orientation { 
			get {
				return Gtk.Internal.Orientable.GetOrientation(this.Handle.DangerousGetHandle());
			}
			set {
				Gtk.Internal.Orientable.SetOrientation(this.Handle.DangerousGetHandle(), value);
			}
		}

		public unsafe Gtk.Orientation GetOrientation() {
			return Gtk.Internal.Orientable.GetOrientation(this.Handle.DangerousGetHandle());
		}

		public unsafe void SetOrientation(Gtk.Orientation orientation) {
			Gtk.Internal.Orientable.SetOrientation(this.Handle.DangerousGetHandle(), orientation);
		}
		#endregion
		#region Scrollable

		public unsafe bool GetBorder(out Gtk.Border border) {
			// The border is allocated on the managed side first so the native call can fill it
			// through its handle; it is assigned even when the call returns false.
			border = new Gtk.Border();
			return Gtk.Internal.Scrollable.GetBorder(this.Handle.DangerousGetHandle(), border.Handle);
		}

		public unsafe Gtk.Adjustment GetHadjustment() {
			// False means the wrapper does not own the returned reference, unlike the accessible
			// getters above.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.Adjustment>(Gtk.Internal.Scrollable.GetHadjustment(this.Handle.DangerousGetHandle()), false);
		}

		public unsafe Gtk.ScrollablePolicy GetHscrollPolicy() {
			return Gtk.Internal.Scrollable.GetHscrollPolicy(this.Handle.DangerousGetHandle());
		}

		public unsafe Gtk.Adjustment GetVadjustment() {
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.Adjustment>(Gtk.Internal.Scrollable.GetVadjustment(this.Handle.DangerousGetHandle()), false);
		}

		public unsafe Gtk.ScrollablePolicy GetVscrollPolicy() {
			return Gtk.Internal.Scrollable.GetVscrollPolicy(this.Handle.DangerousGetHandle());
		}

		public unsafe void SetHadjustment(Gtk.Adjustment? hadjustment) {
			// Passing null sends IntPtr.Zero.
			Gtk.Internal.Scrollable.SetHadjustment(this.Handle.DangerousGetHandle(), hadjustment != null ? hadjustment.Handle.DangerousGetHandle() : IntPtr.Zero);
		}

		public unsafe void SetHscrollPolicy(Gtk.ScrollablePolicy policy) {
			Gtk.Internal.Scrollable.SetHscrollPolicy(this.Handle.DangerousGetHandle(), policy);
		}

		public unsafe void SetVadjustment(Gtk.Adjustment? vadjustment) {
			Gtk.Internal.Scrollable.SetVadjustment(this.Handle.DangerousGetHandle(), vadjustment != null ? vadjustment.Handle.DangerousGetHandle() : IntPtr.Zero);
		}

		public unsafe void SetVscrollPolicy(Gtk.ScrollablePolicy policy) {
			Gtk.Internal.Scrollable.SetVscrollPolicy(this.Handle.DangerousGetHandle(), policy);
		}

		/// <summary>
		/// Unlike SetHadjustment, this property goes through the Scrollable property definition
		/// rather than the direct native setter.
		/// </summary>
		public Gtk.Adjustment Hadjustment { 
			get {
				return Gtk.Scrollable.HadjustmentPropertyDefinition.Get(this);
			}
			set {
				Gtk.Scrollable.HadjustmentPropertyDefinition.Set(this, value);
			}
		}

		/// <summary>
		/// Same native calls as GetHscrollPolicy and SetHscrollPolicy.
		/// </summary>
		public Gtk.ScrollablePolicy HscrollPolicy { 
			get {
				return Gtk.Internal.Scrollable.GetHscrollPolicy(this.Handle.DangerousGetHandle());
			}
			set {
				Gtk.Internal.Scrollable.SetHscrollPolicy(this.Handle.DangerousGetHandle(), value);
			}
		}

		/// <summary>
		/// Routed through the Scrollable property definition, like Hadjustment.
		/// </summary>
		public Gtk.Adjustment Vadjustment { 
			get {
				return Gtk.Scrollable.VadjustmentPropertyDefinition.Get(this);
			}
			set {
				Gtk.Scrollable.VadjustmentPropertyDefinition.Set(this, value);
			}
		}

		public Gtk.ScrollablePolicy VscrollPolicy { 
			get {
				return Gtk.Internal.Scrollable.GetVscrollPolicy(this.Handle.DangerousGetHandle());
			}
			set {
				Gtk.Internal.Scrollable.SetVscrollPolicy(this.Handle.DangerousGetHandle(), value);
			}
		}
		#endregion

		public unsafe bool GetEnableRubberband() {
			return Gtk.Internal.ListView.GetEnableRubberband(this.Handle.DangerousGetHandle());
		}

		public unsafe Gtk.ListItemFactory GetFactory() {
			// The returned factory is wrapped without ownership; null when no factory is set.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.ListItemFactory>(Gtk.Internal.ListView.GetFactory(this.Handle.DangerousGetHandle()), false);
		}

		[VersionAttribute("4.12")]
		public unsafe Gtk.ListItemFactory GetHeaderFactory() {
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.ListItemFactory>(Gtk.Internal.ListView.GetHeaderFactory(this.Handle.DangerousGetHandle()), false);
		}

		public unsafe Gtk.SelectionModel GetModel() {
			// Wrapped as SelectionModelHelper because the native object is only known through the
			// interface.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.SelectionModelHelper>(Gtk.Internal.ListView.GetModel(this.Handle.DangerousGetHandle()), false);
		}

		public unsafe bool GetShowSeparators() {
			return Gtk.Internal.ListView.GetShowSeparators(this.Handle.DangerousGetHandle());
		}

		public unsafe bool GetSingleClickActivate() {
			return Gtk.Internal.ListView.GetSingleClickActivate(this.Handle.DangerousGetHandle());
		}

		[VersionAttribute("4.12")]
		public unsafe Gtk.ListTabBehavior GetTabBehavior() {
			return Gtk.Internal.ListView.GetTabBehavior(this.Handle.DangerousGetHandle());
		}

		[VersionAttribute("4.12")]
		public unsafe void ScrollTo(uint pos, Gtk.ListScrollFlags flags, Gtk.ScrollInfo? scroll) {
			// A null scroll argument sends the null unowned handle; otherwise an unowned copy of
			// the caller's handle is passed, so the caller's handle stays as it was.
			Gtk.Internal.ListView.ScrollTo(this.Handle.DangerousGetHandle(), pos, flags, scroll?.Handle.UnownedCopy() ?? Gtk.Internal.ScrollInfoUnownedHandle.NullHandle);
		}

		public unsafe void SetEnableRubberband(bool enableRubberband) {
			Gtk.Internal.ListView.SetEnableRubberband(this.Handle.DangerousGetHandle(), enableRubberband);
		}

		public unsafe void SetFactory(Gtk.ListItemFactory? factory) {
			// Null factory is passed as IntPtr.Zero.
			Gtk.Internal.ListView.SetFactory(this.Handle.DangerousGetHandle(), factory != null ? factory.Handle.DangerousGetHandle() : IntPtr.Zero);
		}

		[VersionAttribute("4.12")]
		public unsafe void SetHeaderFactory(Gtk.ListItemFactory? factory) {
			Gtk.Internal.ListView.SetHeaderFactory(this.Handle.DangerousGetHandle(), factory != null ? factory.Handle.DangerousGetHandle() : IntPtr.Zero);
		}

		public unsafe void SetModel(Gtk.SelectionModel? model) {
			// Unlike New, no extra reference is taken here; a null model is passed as IntPtr.Zero.
			GObject.Object modelOwnedRef = (GObject.Object)model;
			nint modelOwnedRef_Handle = modelOwnedRef?.Handle.DangerousGetHandle() ?? IntPtr.Zero;
			Gtk.Internal.ListView.SetModel(this.Handle.DangerousGetHandle(), modelOwnedRef_Handle);
		}

		public unsafe void SetShowSeparators(bool showSeparators) {
			Gtk.Internal.ListView.SetShowSeparators(this.Handle.DangerousGetHandle(), showSeparators);
		}

		public unsafe void SetSingleClickActivate(bool singleClickActivate) {
			Gtk.Internal.ListView.SetSingleClickActivate(this.Handle.DangerousGetHandle(), singleClickActivate);
		}

		[VersionAttribute("4.12")]
		public unsafe void SetTabBehavior(Gtk.ListTabBehavior tabBehavior) {
			Gtk.Internal.ListView.SetTabBehavior(this.Handle.DangerousGetHandle(), tabBehavior);
		}

		/// <summary>
		/// Pairs the native property name with the managed property name.
		/// </summary>
		public static readonly GObject.Property<bool, ListView> EnableRubberbandPropertyDefinition = new GObject.Property<bool, ListView>("enable-rubberband", "EnableRubberband");

		/// <summary>
		/// Calls the native accessors directly rather than going through
		/// EnableRubberbandPropertyDefinition.
		/// </summary>
		public bool EnableRubberband { 
			get {
				return Gtk.Internal.ListView.GetEnableRubberband(this.Handle.DangerousGetHandle());
			}
			set {
				Gtk.Internal.ListView.SetEnableRubberband(this.Handle.DangerousGetHandle(), value);
			}
		}

		public static readonly GObject.Property<Gtk.ListItemFactory, Gtk.ListView> FactoryPropertyDefinition = new GObject.Property<Gtk.ListItemFactory, Gtk.ListView>("factory", "Factory");

		/// <summary>
		/// Reads and writes go through FactoryPropertyDefinition, not GetFactory and SetFactory.
		/// </summary>
		public Gtk.ListItemFactory Factory { 
			get {
				return FactoryPropertyDefinition.Get(this);
			}
			set {
				FactoryPropertyDefinition.Set(this, value);
			}
		}

		public static readonly GObject.Property<Gtk.ListItemFactory, Gtk.ListView> HeaderFactoryPropertyDefinition = new GObject.Property<Gtk.ListItemFactory, Gtk.ListView>("header-factory", "HeaderFactory");

		public Gtk.ListItemFactory HeaderFactory { 
			get {
				return HeaderFactoryPropertyDefinition.Get(this);
			}
			set {
				HeaderFactoryPropertyDefinition.Set(this, value);
			}
		}

		public static readonly GObject.Property<Gtk.SelectionModel, Gtk.ListView> ModelPropertyDefinition = new GObject.Property<Gtk.SelectionModel, Gtk.ListView>("model", "Model");

		/// <summary>
		/// Goes through ModelPropertyDefinition, so writes do not use the handle conversion done in
		/// SetModel.
		/// </summary>
		public Gtk.SelectionModel Model { 
			get {
				return ModelPropertyDefinition.Get(this);
			}
			set {
				ModelPropertyDefinition.Set(this, value);
			}
		}

		public static readonly GObject.Property<bool, ListView> ShowSeparatorsPropertyDefinition = new GObject.Property<bool, ListView>("show-separators", "ShowSeparators");

		/// <summary>
		/// Direct native calls, matching GetShowSeparators and SetShowSeparators.
		/// </summary>
		public bool ShowSeparators { 
			get {
				return Gtk.Internal.ListView.GetShowSeparators(this.Handle.DangerousGetHandle());
			}
			set {
				Gtk.Internal.ListView.SetShowSeparators(this.Handle.DangerousGetHandle(), value);
			}
		}

		public static readonly GObject.Property<bool, ListView> SingleClickActivatePropertyDefinition = new GObject.Property<bool, ListView>("single-click-activate", "SingleClickActivate");

		public bool SingleClickActivate { 
			get {
				return Gtk.Internal.ListView.GetSingleClickActivate(this.Handle.DangerousGetHandle());
			}
			set {
				Gtk.Internal.ListView.SetSingleClickActivate(this.Handle.DangerousGetHandle(), value);
			}
		}

		public static readonly GObject.Property<Gtk.ListTabBehavior, ListView> TabBehaviorPropertyDefinition = new GObject.Property<Gtk.ListTabBehavior, ListView>("tab-behavior", "TabBehavior");

		/// <summary>
		/// Direct native calls, matching GetTabBehavior and SetTabBehavior.
		/// </summary>
		public Gtk.ListTabBehavior TabBehavior {
			get {
				return Gtk.Internal.ListView.GetTabBehavior(this.Handle.DangerousGetHandle());
			}
			set {
				Gtk.Internal.ListView.SetTabBehavior(this.Handle.DangerousGetHandle(), value);
			}
		}

		/// <summary>
		/// Typed view over the raw signal argument values passed to OnActivate handlers.
		/// </summary>
		public sealed class ActivateSignalArgs : GObject.SignalArgs {
			public uint Position
			{
				get {
					// Index 1 is read because the first signal value is the emitting instance, so
					// the position follows it.
					return Extract<uint>(Args[1]);
				}
			}
		}

		/// <summary>
		/// Binds the native signal name to the managed event name.
		/// </summary>
		public static readonly GObject.Signal<Gtk.ListView, Gtk.ListView.ActivateSignalArgs> ActivateSignal = new GObject.Signal<Gtk.ListView, Gtk.ListView.ActivateSignalArgs>("activate", "OnActivate");
		public event GObject.SignalHandler<Gtk.ListView, Gtk.ListView.ActivateSignalArgs> OnActivate {
			add {
				// Handlers run before the default handler (after: false), with no signal detail.
				ActivateSignal.Connect(this, value, after: false, detail: null);
			}
			remove {
				ActivateSignal.Disconnect(this, value);
			}
		}
	}
	/// <summary>
	/// Wraps an owned handle to the native class structure; two wrappers count as equal when their
	/// handles are equal.
	/// </summary>
	public sealed class ListViewClass {
		public Gtk.Internal.ListViewClassOwnedHandle Handle { get; }
		public ListViewClass(Gtk.Internal.ListViewClassOwnedHandle handle) {
			Handle = handle;
		}
		public bool Equals (ListViewClass? other)
		{
			if (other is null)
				return false;
			// Shortcut for the same instance before comparing handles.
			if (ReferenceEquals(this, other))
				return true;
			return Handle.Equals(other.Handle);
		}
		public override bool Equals(object? obj)
		{
			if (ReferenceEquals(this, obj))
				return true;
			// Any object that is not a ListViewClass becomes null through the as cast, and Equals
			// returns false.
			return Equals(obj as ListViewClass);
		}

		/// <summary>
		/// Hashes the handle, matching Equals, which compares handles.
		/// </summary>
		public override int GetHashCode() => Handle.GetHashCode();
	}
}
