/*
 * Declares raw P/Invoke bindings for five GTK interfaces: GtkAccessible, GtkATContext,
 * GtkBuildable, GtkConstraintTarget and GtkOrientable. Each class exposes its GType through
 * GetGType, and some add instance functions. Objects cross the boundary as plain IntPtr values, so
 * these bindings neither add nor drop references. Strings cross as GLib handle types whose kind
 * says whether the caller keeps the memory: an owned handle for the accessible id, an unowned one
 * for the buildable id.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gtk.Internal {
    /// <summary>
    /// Raw P/Invoke entry points for gtk_accessible_*. Object arguments are raw pointers to
    /// live native objects; a zero pointer stands for null where the native side allows it.
    /// </summary>
    public class Accessible {
        /// <summary>
        /// The GType is returned as a native-sized unsigned integer; every GetGType in this file
        /// follows the same pattern.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_accessible_get_type")]
        public static extern nuint GetGType();

        /// <summary>
        /// The message handle is the non-nullable kind, so an announcement always carries text; the
        /// priority passes through as the enum value.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_accessible_announce")]
        public static extern void Announce(IntPtr self, GLib.Internal.NonNullableUtf8StringHandle message, Gtk.AccessibleAnnouncementPriority priority);

        /// <summary>
        /// The id may be null. The handle is the owned kind, unlike the unowned handle that
        /// Buildable.GetBuildableId returns.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_accessible_get_accessible_id")]
        public static extern GLib.Internal.NullableUtf8StringOwnedHandle GetAccessibleId(IntPtr self);

        /// <summary>
        /// Returns a new reference, or zero for a toplevel.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_accessible_get_accessible_parent")]
        public static extern IntPtr GetAccessibleParent(IntPtr self);

        /// <summary>
        /// The role comes back as the managed enum value of the native integer.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_accessible_get_accessible_role")]
        public static extern Gtk.AccessibleRole GetAccessibleRole(IntPtr self);

        [DllImport("Gtk", EntryPoint = "gtk_accessible_get_at_context")]
        public static extern IntPtr GetAtContext(IntPtr self);

        /// <summary>
        /// The bool result says whether bounds are available, so check it before using the four out
        /// values.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_accessible_get_bounds")]
        public static extern bool GetBounds(IntPtr self, out int x, out int y, out int width, out int height);

        [DllImport("Gtk", EntryPoint = "gtk_accessible_get_first_accessible_child")]
        public static extern IntPtr GetFirstAccessibleChild(IntPtr self);

        [DllImport("Gtk", EntryPoint = "gtk_accessible_get_next_accessible_sibling")]
        public static extern IntPtr GetNextAccessibleSibling(IntPtr self);

        /// <summary>
        /// Asks about one platform state per call; the result is a plain bool.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_accessible_get_platform_state")]
        public static extern bool GetPlatformState(IntPtr self, Gtk.AccessiblePlatformState state);

        /// <summary>
        /// The three Reset functions clear one property, relation or state at a time, chosen by its
        /// enum value.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_accessible_reset_property")]
        public static extern void ResetProperty(IntPtr self, Gtk.AccessibleProperty property);

        [DllImport("Gtk", EntryPoint = "gtk_accessible_reset_relation")]
        public static extern void ResetRelation(IntPtr self, Gtk.AccessibleRelation relation);

        [DllImport("Gtk", EntryPoint = "gtk_accessible_reset_state")]
        public static extern void ResetState(IntPtr self, Gtk.AccessibleState state);

        /// <summary>
        /// Both parent and next sibling are raw pointers, and zero stands for null only where the
        /// native side allows it.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_accessible_set_accessible_parent")]
        public static extern void SetAccessibleParent(IntPtr self, IntPtr parent, IntPtr nextSibling);

        [DllImport("Gtk", EntryPoint = "gtk_accessible_update_next_accessible_sibling")]
        public static extern void UpdateNextAccessibleSibling(IntPtr self, IntPtr newSibling);

        [DllImport("Gtk", EntryPoint = "gtk_accessible_update_platform_state")]
        public static extern void UpdatePlatformState(IntPtr self, Gtk.AccessiblePlatformState state);
    }

    /// <summary>
    /// Only the type query is bound for the AT context.
    /// </summary>
    public class ATContext {
        [DllImport("Gtk", EntryPoint = "gtk_at_context_get_type")]
        public static extern nuint GetGType();
    }

    public class Buildable {
        [DllImport("Gtk", EntryPoint = "gtk_buildable_get_type")]
        public static extern nuint GetGType();

        /// <summary>
        /// The id may be null; the unowned handle leaves the string with the buildable.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_buildable_get_buildable_id")]
        public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetBuildableId(IntPtr buildable);
    }

    public class ConstraintTarget {
        [DllImport("Gtk", EntryPoint = "gtk_constraint_target_get_type")]
        public static extern nuint GetGType();
    }

    public class Orientable {
        [DllImport("Gtk", EntryPoint = "gtk_orientable_get_type")]
        public static extern nuint GetGType();

        /// <summary>
        /// Orientation crosses as the Gtk.Orientation enum in both directions.
        /// </summary>
        [DllImport("Gtk", EntryPoint = "gtk_orientable_get_orientation")]
        public static extern Gtk.Orientation GetOrientation(IntPtr orientable);

        [DllImport("Gtk", EntryPoint = "gtk_orientable_set_orientation")]
        public static extern void SetOrientation(IntPtr orientable, Gtk.Orientation orientation);
    }
}
