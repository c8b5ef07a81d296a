/*
 * Declares the native entry points of the Gtk library's widget API as static extern methods. It
 * also adapts managed Gtk.WidgetActionActivateFunc delegates into the native-shaped callback form.
 * Widget holds no state: every method takes the raw widget pointer as an IntPtr and leaves the
 * marshalling of strings, variants, rectangles and transforms to the handle types in its
 * signatures. Callers must therefore pass a live pointer and keep each handle valid for the
 * duration of the call. The two handler classes each build a NativeCallback lambda that turns the
 * native widget pointer, UTF-8 action name and optional variant pointer into managed objects
 * before invoking the stored delegate. The async variant also roots itself with a GCHandle until
 * its first invocation.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gtk.Internal {
    /// <summary>
    /// Every member is a static extern bound through DllImport to the library name "Gtk". The
    /// runtime resolves each symbol lazily on its first call, so an entry point absent from the
    /// loaded library fails only at that call, with EntryPointNotFoundException. Return and
    /// parameter bool values use the default marshalling to a 4-byte integer, which matches the C
    /// gboolean type.
    /// </summary>
    public class Widget {
        /// <summary>
        /// Returns the GType of the widget class as nuint, because a GType is an unsigned integer
        /// sized like gsize, and nuint has that width on both 32-bit and 64-bit processes.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_get_type")]
        public static extern nuint GetGType();

        /// <summary>
        /// The default direction is a single global value, which is why neither this getter nor
        /// SetDefaultDirection takes a widget pointer; the per-widget value goes through
        /// GetDirection and SetDirection.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_get_default_direction")]
        public static extern Gtk.TextDirection GetDefaultDirection();

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_default_direction")]
        public static extern void SetDefaultDirection(Gtk.TextDirection dir);

        /// <summary>
        /// actionName is a NonNullableUtf8StringHandle, so the caller must supply a real string;
        /// the handle carries its UTF-8 bytes only for the duration of the call.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_action_set_enabled")]
        public static extern void ActionSetEnabled(IntPtr widget, GLib.Internal.NonNullableUtf8StringHandle actionName, bool enabled);

        [DllImport("Gtk", EntryPoint = "gtk_widget_activate")]
        public static extern bool Activate(IntPtr widget);

        /// <summary>
        /// The action argument travels as a GVariant through VariantHandle, and the bool result
        /// reports whether an action with that name was found and activated.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_activate_action_variant")]
        public static extern bool ActivateAction(IntPtr widget, GLib.Internal.NonNullableUtf8StringHandle name, GLib.Internal.VariantHandle args);

        [DllImport("Gtk", EntryPoint = "gtk_widget_activate_default")]
        public static extern void ActivateDefault(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_add_controller")]
        public static extern void AddController(IntPtr widget, IntPtr controller);

        [DllImport("Gtk", EntryPoint = "gtk_widget_add_css_class")]
        public static extern void AddCssClass(IntPtr widget, GLib.Internal.NonNullableUtf8StringHandle cssClass);

        [DllImport("Gtk", EntryPoint = "gtk_widget_add_mnemonic_label")]
        public static extern void AddMnemonicLabel(IntPtr widget, IntPtr label);

        /// <summary>
        /// The Gtk.TickCallback delegate is marshalled to a function pointer, and .NET keeps a
        /// delegate alive only for the duration of the P/Invoke call. The caller must hold its own
        /// reference for as long as the callback stays registered. The returned uint id is the
        /// value RemoveTickCallback later takes.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_add_tick_callback")]
        public static extern uint AddTickCallback(IntPtr widget, Gtk.TickCallback callback, IntPtr userData, GLib.Internal.DestroyNotify notify);

        /// <summary>
        /// A baseline of -1 means the allocation carries no baseline. The transform is passed as an
        /// unowned Gsk handle, so it remains the caller's to release.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_allocate")]
        public static extern void Allocate(IntPtr widget, int width, int height, int baseline, Gsk.Internal.TransformUnownedHandle transform);

        [DllImport("Gtk", EntryPoint = "gtk_widget_child_focus")]
        public static extern bool ChildFocus(IntPtr widget, Gtk.DirectionType direction);

        /// <summary>
        /// The result goes into the caller-supplied Graphene rectangle handle rather than into a
        /// return value. The bool says whether bounds could be computed relative to target, and on
        /// false the rectangle's contents should not be relied on.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_compute_bounds")]
        public static extern bool ComputeBounds(IntPtr widget, IntPtr target, Graphene.Internal.RectHandle outBounds);

        [DllImport("Gtk", EntryPoint = "gtk_widget_compute_expand")]
        public static extern bool ComputeExpand(IntPtr widget, Gtk.Orientation orientation);

        /// <summary>
        /// The input point and the output point are separate caller-owned Graphene handles; the
        /// bool result follows the same convention as ComputeBounds.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_compute_point")]
        public static extern bool ComputePoint(IntPtr widget, IntPtr target, Graphene.Internal.PointHandle point, Graphene.Internal.PointHandle outPoint);

        /// <summary>
        /// Fills the caller's matrix handle with the transform from widget space to target space,
        /// returning false when no such transform can be computed.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_compute_transform")]
        public static extern bool ComputeTransform(IntPtr widget, IntPtr target, Graphene.Internal.MatrixHandle outTransform);

        [DllImport("Gtk", EntryPoint = "gtk_widget_contains")]
        public static extern bool Contains(IntPtr widget, double x, double y);

        /// <summary>
        /// Each call returns a new context, unlike GetPangoContext further down, which returns the
        /// widget's own. Both come back as a bare IntPtr, so the wrapping code decides how
        /// references are handled.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_create_pango_context")]
        public static extern IntPtr CreatePangoContext(IntPtr widget);

        /// <summary>
        /// text uses the nullable string handle, so a layout can be created with no initial text.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_create_pango_layout")]
        public static extern IntPtr CreatePangoLayout(IntPtr widget, GLib.Internal.NullableUtf8StringHandle text);

        /// <summary>
        /// Carries a Version attribute; widgetType selects whose template children are released,
        /// pairing this call with InitTemplate for the same class.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_dispose_template")]
        [Version ("4.8")]
        public static extern void DisposeTemplate(IntPtr widget, GObject.Type widgetType);

        /// <summary>
        /// Takes the press position and the current position in widget coordinates and returns true
        /// once the pointer has moved farther than the drag threshold.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_drag_check_threshold")]
        public static extern bool DragCheckThreshold(IntPtr widget, int startX, int startY, int currentX, int currentY);

        [DllImport("Gtk", EntryPoint = "gtk_widget_error_bell")]
        public static extern void ErrorBell(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_allocated_baseline")]
        public static extern int GetAllocatedBaseline(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_allocated_height")]
        public static extern int GetAllocatedHeight(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_allocated_width")]
        public static extern int GetAllocatedWidth(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_ancestor")]
        public static extern IntPtr GetAncestor(IntPtr widget, GObject.Type widgetType);

        /// <summary>
        /// Carries a Version attribute; like the other versioned entries, it is found or reported
        /// missing only when first called.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_get_baseline")]
        [Version ("4.12")]
        public static extern int GetBaseline(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_can_focus")]
        public static extern bool GetCanFocus(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_can_target")]
        public static extern bool GetCanTarget(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_child_visible")]
        public static extern bool GetChildVisible(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_clipboard")]
        public static extern IntPtr GetClipboard(IntPtr widget);

        /// <summary>
        /// Writes the widget's current foreground colour into the caller-supplied RGBA handle
        /// instead of returning it.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_get_color")]
        [Version ("4.10")]
        public static extern void GetColor(IntPtr widget, Gdk.Internal.RGBAHandle color);

        /// <summary>
        /// Returns an owned, null-terminated UTF-8 string array handle, so the caller takes
        /// responsibility for that array. SetCssClasses, by contrast, takes a plain array handle as
        /// input.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_get_css_classes")]
        public static extern GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle GetCssClasses(IntPtr widget);

        /// <summary>
        /// The pointer parameter here is named self rather than widget. The string comes back
        /// through an unowned handle, so it must not be released by the caller.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_get_css_name")]
        public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetCssName(IntPtr self);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_cursor")]
        public static extern IntPtr GetCursor(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_direction")]
        public static extern Gtk.TextDirection GetDirection(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_display")]
        public static extern IntPtr GetDisplay(IntPtr widget);

        /// <summary>
        /// Children can be walked by starting from GetFirstChild and following GetNextSibling until
        /// it returns IntPtr.Zero, or backwards from GetLastChild through GetPrevSibling.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_get_first_child")]
        public static extern IntPtr GetFirstChild(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_focus_child")]
        public static extern IntPtr GetFocusChild(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_focus_on_click")]
        public static extern bool GetFocusOnClick(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_focusable")]
        public static extern bool GetFocusable(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_font_map")]
        public static extern IntPtr GetFontMap(IntPtr widget);

        /// <summary>
        /// The font options come back as an unowned handle, so they belong to the widget;
        /// SetFontOptions accepts a null handle, as its nullable annotation shows, to remove them.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_get_font_options")]
        public static extern Cairo.Internal.FontOptionsUnownedHandle GetFontOptions(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_frame_clock")]
        public static extern IntPtr GetFrameClock(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_halign")]
        public static extern Gtk.Align GetHalign(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_has_tooltip")]
        public static extern bool GetHasTooltip(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_height")]
        public static extern int GetHeight(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_hexpand")]
        public static extern bool GetHexpand(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_hexpand_set")]
        public static extern bool GetHexpandSet(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_last_child")]
        public static extern IntPtr GetLastChild(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_layout_manager")]
        public static extern IntPtr GetLayoutManager(IntPtr widget);

        /// <summary>
        /// Carries a Version attribute and pairs with SetLimitEvents below, which carries the same
        /// one.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_get_limit_events")]
        [Version ("4.18")]
        public static extern bool GetLimitEvents(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_mapped")]
        public static extern bool GetMapped(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_margin_bottom")]
        public static extern int GetMarginBottom(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_margin_end")]
        public static extern int GetMarginEnd(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_margin_start")]
        public static extern int GetMarginStart(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_margin_top")]
        public static extern int GetMarginTop(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_name")]
        public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetName(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_native")]
        public static extern IntPtr GetNative(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_next_sibling")]
        public static extern IntPtr GetNextSibling(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_opacity")]
        public static extern double GetOpacity(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_overflow")]
        public static extern Gtk.Overflow GetOverflow(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_pango_context")]
        public static extern IntPtr GetPangoContext(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_parent")]
        public static extern IntPtr GetParent(IntPtr widget);

        /// <summary>
        /// Both Requisition handles are caller-allocated and are filled in place with the minimum
        /// and natural sizes.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_get_preferred_size")]
        public static extern void GetPreferredSize(IntPtr widget, Gtk.Internal.RequisitionHandle minimumSize, Gtk.Internal.RequisitionHandle naturalSize);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_prev_sibling")]
        public static extern IntPtr GetPrevSibling(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_primary_clipboard")]
        public static extern IntPtr GetPrimaryClipboard(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_realized")]
        public static extern bool GetRealized(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_receives_default")]
        public static extern bool GetReceivesDefault(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_request_mode")]
        public static extern Gtk.SizeRequestMode GetRequestMode(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_root")]
        public static extern IntPtr GetRoot(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_scale_factor")]
        public static extern int GetScaleFactor(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_sensitive")]
        public static extern bool GetSensitive(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_settings")]
        public static extern IntPtr GetSettings(IntPtr widget);

        /// <summary>
        /// Returns the width for a horizontal orientation and the height for a vertical one, so a
        /// single entry covers what GetWidth and GetHeight return separately.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_get_size")]
        public static extern int GetSize(IntPtr widget, Gtk.Orientation orientation);

        /// <summary>
        /// The native code writes both out parameters, and a dimension with no explicit request
        /// comes back as -1.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_get_size_request")]
        public static extern void GetSizeRequest(IntPtr widget, out int width, out int height);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_state_flags")]
        public static extern Gtk.StateFlags GetStateFlags(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_style_context")]
        public static extern IntPtr GetStyleContext(IntPtr widget);

        /// <summary>
        /// Looks up a named object in the template of widgetType, as bound for this widget, and
        /// returns IntPtr.Zero when no child of that name exists.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_get_template_child")]
        public static extern IntPtr GetTemplateChild(IntPtr widget, GObject.Type widgetType, GLib.Internal.NonNullableUtf8StringHandle name);

        /// <summary>
        /// The nullable unowned handle lets the tooltip be absent while leaving the string owned by
        /// the widget.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_get_tooltip_markup")]
        public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetTooltipMarkup(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_tooltip_text")]
        public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetTooltipText(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_valign")]
        public static extern Gtk.Align GetValign(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_vexpand")]
        public static extern bool GetVexpand(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_vexpand_set")]
        public static extern bool GetVexpandSet(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_visible")]
        public static extern bool GetVisible(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_get_width")]
        public static extern int GetWidth(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_grab_focus")]
        public static extern bool GrabFocus(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_has_css_class")]
        public static extern bool HasCssClass(IntPtr widget, GLib.Internal.NonNullableUtf8StringHandle cssClass);

        [DllImport("Gtk", EntryPoint = "gtk_widget_has_default")]
        public static extern bool HasDefault(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_has_focus")]
        public static extern bool HasFocus(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_has_visible_focus")]
        public static extern bool HasVisibleFocus(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_hide")]
        public static extern void Hide(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_in_destruction")]
        public static extern bool InDestruction(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_init_template")]
        public static extern void InitTemplate(IntPtr widget);

        /// <summary>
        /// name becomes the prefix for the group's actions; for example, inserting under "win"
        /// makes an action "close" reachable as "win.close". Passing IntPtr.Zero as group removes
        /// the group inserted under that name.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_insert_action_group")]
        public static extern void InsertActionGroup(IntPtr widget, GLib.Internal.NonNullableUtf8StringHandle name, IntPtr group);

        /// <summary>
        /// A previousSibling of IntPtr.Zero places the widget first among parent's children,
        /// whereas InsertBefore with a zero nextSibling places it last.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_insert_after")]
        public static extern void InsertAfter(IntPtr widget, IntPtr parent, IntPtr previousSibling);

        [DllImport("Gtk", EntryPoint = "gtk_widget_insert_before")]
        public static extern void InsertBefore(IntPtr widget, IntPtr parent, IntPtr nextSibling);

        [DllImport("Gtk", EntryPoint = "gtk_widget_is_ancestor")]
        public static extern bool IsAncestor(IntPtr widget, IntPtr ancestor);

        [DllImport("Gtk", EntryPoint = "gtk_widget_is_drawable")]
        public static extern bool IsDrawable(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_is_focus")]
        public static extern bool IsFocus(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_is_sensitive")]
        public static extern bool IsSensitive(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_is_visible")]
        public static extern bool IsVisible(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_keynav_failed")]
        public static extern bool KeynavFailed(IntPtr widget, Gtk.DirectionType direction);

        [DllImport("Gtk", EntryPoint = "gtk_widget_map")]
        public static extern void Map(IntPtr widget);

        /// <summary>
        /// A forSize of -1 measures without a constraint in the other orientation. For example,
        /// Horizontal with -1 yields the unconstrained minimum and natural widths. Both baselines
        /// come back as -1 when the widget reports none.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_measure")]
        public static extern void Measure(IntPtr widget, Gtk.Orientation orientation, int forSize, out int minimum, out int natural, out int minimumBaseline, out int naturalBaseline);

        [DllImport("Gtk", EntryPoint = "gtk_widget_mnemonic_activate")]
        public static extern bool MnemonicActivate(IntPtr widget, bool groupCycling);

        [DllImport("Gtk", EntryPoint = "gtk_widget_observe_children")]
        public static extern IntPtr ObserveChildren(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_observe_controllers")]
        public static extern IntPtr ObserveControllers(IntPtr widget);

        /// <summary>
        /// x and y are in this widget's coordinate space; the result is the deepest descendant
        /// found at that point, or IntPtr.Zero, with flags deciding whether insensitive or
        /// non-targetable widgets count.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_pick")]
        public static extern IntPtr Pick(IntPtr widget, double x, double y, Gtk.PickFlags flags);

        [DllImport("Gtk", EntryPoint = "gtk_widget_queue_allocate")]
        public static extern void QueueAllocate(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_queue_draw")]
        public static extern void QueueDraw(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_queue_resize")]
        public static extern void QueueResize(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_realize")]
        public static extern void Realize(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_remove_controller")]
        public static extern void RemoveController(IntPtr widget, IntPtr controller);

        [DllImport("Gtk", EntryPoint = "gtk_widget_remove_css_class")]
        public static extern void RemoveCssClass(IntPtr widget, GLib.Internal.NonNullableUtf8StringHandle cssClass);

        [DllImport("Gtk", EntryPoint = "gtk_widget_remove_mnemonic_label")]
        public static extern void RemoveMnemonicLabel(IntPtr widget, IntPtr label);

        /// <summary>
        /// id must be the value returned by AddTickCallback for the same widget.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_remove_tick_callback")]
        public static extern void RemoveTickCallback(IntPtr widget, uint id);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_can_focus")]
        public static extern void SetCanFocus(IntPtr widget, bool canFocus);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_can_target")]
        public static extern void SetCanTarget(IntPtr widget, bool canTarget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_child_visible")]
        public static extern void SetChildVisible(IntPtr widget, bool childVisible);

        /// <summary>
        /// Replaces the widget's whole class list with the null-terminated array, rather than
        /// adding to it as AddCssClass does.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_set_css_classes")]
        public static extern void SetCssClasses(IntPtr widget, GLib.Internal.Utf8StringArrayNullTerminatedHandle classes);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_cursor")]
        public static extern void SetCursor(IntPtr widget, IntPtr cursor);

        /// <summary>
        /// The name handle is nullable, and passing null removes the widget's cursor.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_set_cursor_from_name")]
        public static extern void SetCursorFromName(IntPtr widget, GLib.Internal.NullableUtf8StringHandle name);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_direction")]
        public static extern void SetDirection(IntPtr widget, Gtk.TextDirection dir);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_focus_child")]
        public static extern void SetFocusChild(IntPtr widget, IntPtr child);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_focus_on_click")]
        public static extern void SetFocusOnClick(IntPtr widget, bool focusOnClick);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_focusable")]
        public static extern void SetFocusable(IntPtr widget, bool focusable);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_font_map")]
        public static extern void SetFontMap(IntPtr widget, IntPtr fontMap);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_font_options")]
        public static extern void SetFontOptions(IntPtr widget, Cairo.Internal.FontOptionsHandle? options);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_halign")]
        public static extern void SetHalign(IntPtr widget, Gtk.Align align);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_has_tooltip")]
        public static extern void SetHasTooltip(IntPtr widget, bool hasTooltip);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_hexpand")]
        public static extern void SetHexpand(IntPtr widget, bool expand);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_hexpand_set")]
        public static extern void SetHexpandSet(IntPtr widget, bool set);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_layout_manager")]
        public static extern void SetLayoutManager(IntPtr widget, IntPtr layoutManager);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_limit_events")]
        [Version ("4.18")]
        public static extern void SetLimitEvents(IntPtr widget, bool limitEvents);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_margin_bottom")]
        public static extern void SetMarginBottom(IntPtr widget, int margin);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_margin_end")]
        public static extern void SetMarginEnd(IntPtr widget, int margin);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_margin_start")]
        public static extern void SetMarginStart(IntPtr widget, int margin);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_margin_top")]
        public static extern void SetMarginTop(IntPtr widget, int margin);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_name")]
        public static extern void SetName(IntPtr widget, GLib.Internal.NonNullableUtf8StringHandle name);

        /// <summary>
        /// Opacity runs from 0.0, fully transparent, to 1.0, fully opaque.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_set_opacity")]
        public static extern void SetOpacity(IntPtr widget, double opacity);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_overflow")]
        public static extern void SetOverflow(IntPtr widget, Gtk.Overflow overflow);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_parent")]
        public static extern void SetParent(IntPtr widget, IntPtr parent);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_receives_default")]
        public static extern void SetReceivesDefault(IntPtr widget, bool receivesDefault);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_sensitive")]
        public static extern void SetSensitive(IntPtr widget, bool sensitive);

        /// <summary>
        /// Either dimension may be -1 to leave that direction without an explicit request, matching
        /// what GetSizeRequest reports back.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_set_size_request")]
        public static extern void SetSizeRequest(IntPtr widget, int width, int height);

        /// <summary>
        /// With clear set to true, the given flags replace the current state; with false, they are
        /// added to it. UnsetStateFlags removes only the flags passed to it.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_set_state_flags")]
        public static extern void SetStateFlags(IntPtr widget, Gtk.StateFlags flags, bool clear);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_tooltip_markup")]
        public static extern void SetTooltipMarkup(IntPtr widget, GLib.Internal.NullableUtf8StringHandle markup);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_tooltip_text")]
        public static extern void SetTooltipText(IntPtr widget, GLib.Internal.NullableUtf8StringHandle text);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_valign")]
        public static extern void SetValign(IntPtr widget, Gtk.Align align);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_vexpand")]
        public static extern void SetVexpand(IntPtr widget, bool expand);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_vexpand_set")]
        public static extern void SetVexpandSet(IntPtr widget, bool set);

        [DllImport("Gtk", EntryPoint = "gtk_widget_set_visible")]
        public static extern void SetVisible(IntPtr widget, bool visible);

        [DllImport("Gtk", EntryPoint = "gtk_widget_should_layout")]
        public static extern bool ShouldLayout(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_show")]
        public static extern void Show(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_snapshot_child")]
        public static extern void SnapshotChild(IntPtr widget, IntPtr child, IntPtr snapshot);

        /// <summary>
        /// destX and destY are written by native code. A false result means the two widgets share
        /// no common ancestor, and the outputs should then be ignored.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_translate_coordinates")]
        public static extern bool TranslateCoordinates(IntPtr srcWidget, IntPtr destWidget, double srcX, double srcY, out double destX, out double destY);

        [DllImport("Gtk", EntryPoint = "gtk_widget_trigger_tooltip_query")]
        public static extern void TriggerTooltipQuery(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_unmap")]
        public static extern void Unmap(IntPtr widget);

        /// <summary>
        /// Reverses SetParent, InsertAfter or InsertBefore, detaching the widget from its current
        /// parent.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_widget_unparent")]
        public static extern void Unparent(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_unrealize")]
        public static extern void Unrealize(IntPtr widget);

        [DllImport("Gtk", EntryPoint = "gtk_widget_unset_state_flags")]
        public static extern void UnsetStateFlags(IntPtr widget, Gtk.StateFlags flags);
    }

    /// <summary>
    /// Wraps a managed Gtk.WidgetActionActivateFunc so native code can call it at a later time. The
    /// handler roots itself through a GCHandle, so neither it nor its NativeCallback delegate can
    /// be collected before the first callback arrives.
    /// </summary>
    public class WidgetActionActivateFuncAsyncHandler
    {
        /// <summary>
        /// The managed delegate that receives the already converted widget, action name and
        /// parameter.
        /// </summary>
        private Gtk.WidgetActionActivateFunc managedCallback;
        /// <summary>
        /// A normal GCHandle to this handler. Through it, both managedCallback and the
        /// NativeCallback delegate stay reachable while native code holds only a function pointer.
        /// </summary>
        private GCHandle gch;
        /// <summary>
        /// The native-shaped delegate whose function pointer is given to native code; it is a
        /// public field so that the caller can pass it on directly.
        /// </summary>
        public WidgetActionActivateFunc NativeCallback;

        public WidgetActionActivateFuncAsyncHandler(Gtk.WidgetActionActivateFunc managed)
        {
            managedCallback = managed;
            // Allocated in the constructor, so the handler is rooted from creation until the
            // callback below frees the handle.
            gch = GCHandle.Alloc (this);
            NativeCallback = (IntPtr widget, GLib.Internal.NonNullableUtf8StringHandle actionName, IntPtr parameter) =>
            {
                // The raw widget pointer is wrapped as a Gtk.Widget through InstanceWrapper, with
                // false passed as the second argument.
                var __widget = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Widget>(widget, false);
                // The UTF-8 action name is converted to a managed string before the delegate runs,
                // so the delegate never sees the native handle.
                var __actionName = actionName.ConvertToString();
                // A zero pointer becomes a null parameter. Any other pointer is turned into an
                // owned handle through FromUnowned and wrapped in a GLib.Variant.
                var __parameter = parameter == System.IntPtr.Zero ? null : new GLib.Variant(GLib.Internal.VariantOwnedHandle.FromUnowned(parameter));
                managedCallback (__widget, __actionName, __parameter);
                // Releases the root once the managed delegate has returned, so each handler serves
                // a single invocation; calling Free again on the same freed handle would make
                // GCHandle throw InvalidOperationException.
                gch.Free ();
            };
        }
    }
    /// <summary>
    /// The same conversion as the async handler, but with no GCHandle, so whoever creates it must
    /// keep it referenced for as long as native code may call NativeCallback.
    /// </summary>
    public class WidgetActionActivateFuncCallHandler
    {
        private Gtk.WidgetActionActivateFunc managedCallback;
        public WidgetActionActivateFunc NativeCallback;

        public WidgetActionActivateFuncCallHandler(Gtk.WidgetActionActivateFunc managed)
        {
            managedCallback = managed;
            NativeCallback = (IntPtr widget, GLib.Internal.NonNullableUtf8StringHandle actionName, IntPtr parameter) =>
            {
                var __widget = GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Widget>(widget, false);
                var __actionName = actionName.ConvertToString();
                var __parameter = parameter == System.IntPtr.Zero ? null : new GLib.Variant(GLib.Internal.VariantOwnedHandle.FromUnowned(parameter));
                // Nothing is released after the call, so this callback can be invoked any number
                // of times while its holder keeps the handler alive.
                managedCallback (__widget, __actionName, __parameter);

            };
        }
    }
}
