/*
 * Binds GtkBuilder. BuilderHandle wraps a builder as a GObject handle. BuilderClassOwnedHandle
 * only points at the opaque class and releases nothing. The Builder class passes builders as raw
 * nint values and strings as GLib handle types. Each fallible call returns a bool or a handle and
 * writes a GError handle to its out parameter. After a false or zero result, read that handle for
 * the reason.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable
namespace Gtk.Internal {
	/// <summary>
	/// The one-argument form leaves ownership to the ObjectHandle default.
	/// </summary>
	public class BuilderHandle : GObject.Internal.ObjectHandle {
		public BuilderHandle (IntPtr handle) : base (handle) {}
		public BuilderHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}
	}

	/// <summary>
	/// GtkBuilderClass is opaque: a handle only points at it and never allocates or frees one.
	/// </summary>
	public class BuilderClassOwnedHandle : SafeHandle {
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// The handle counts as owning, yet release does nothing, so it can be disposed freely
		/// without touching the class.
		/// </summary>
		public BuilderClassOwnedHandle (IntPtr ptr) : base (IntPtr.Zero, true)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle () => true;
	}

	/// <summary>
	/// P/Invoke entry points for gtk_builder_*. Functions that can fail set the GError written to
	/// their last argument, which stays invalid on success.
	/// </summary>
	public class Builder {
		[DllImport("Gtk", EntryPoint = "gtk_builder_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns an empty builder; content is loaded later with the Add functions.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_new")]
		public static extern nint New();

		/// <summary>
		/// Aborts the process on a parse error, as the three New functions do.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_new_from_file")]
		public static extern nint NewFromFile(GLib.Internal.NonNullablePlatformStringHandle filename);

		/// <summary>
		/// The resource path is looked up in the registered GResources.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_new_from_resource")]
		public static extern nint NewFromResource(GLib.Internal.NonNullableUtf8StringHandle resourcePath);

		/// <summary>
		/// A length of -1 tells GTK the string is nul-terminated; otherwise it is a byte count.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_new_from_string")]
		public static extern nint NewFromString(GLib.Internal.NonNullableUtf8StringHandle @string, nint length);

		/// <summary>
		/// Returns false on failure, with the error written to the out handle; objects already
		/// built may remain in the builder.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_add_from_file")]
		public static extern bool AddFromFile(nint builder, GLib.Internal.NonNullablePlatformStringHandle filename, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gtk", EntryPoint = "gtk_builder_add_from_resource")]
		public static extern bool AddFromResource(nint builder, GLib.Internal.NonNullableUtf8StringHandle resourcePath, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gtk", EntryPoint = "gtk_builder_add_from_string")]
		public static extern bool AddFromString(nint builder, GLib.Internal.NonNullableUtf8StringHandle buffer, nint length, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Builds only the objects named in the null-terminated id array, plus what those objects
		/// need.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_add_objects_from_file")]
		public static extern bool AddObjectsFromFile(nint builder, GLib.Internal.NonNullablePlatformStringHandle filename, GLib.Internal.Utf8StringArrayNullTerminatedHandle objectIds, out GLib.Internal.ErrorOwnedHandle error);

		[DllImport("Gtk", EntryPoint = "gtk_builder_add_objects_from_resource")]
		public static extern bool AddObjectsFromResource(nint builder, GLib.Internal.NonNullableUtf8StringHandle resourcePath, GLib.Internal.Utf8StringArrayNullTerminatedHandle objectIds, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// The length follows the same -1 rule as NewFromString.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_add_objects_from_string")]
		public static extern bool AddObjectsFromString(nint builder, GLib.Internal.NonNullableUtf8StringHandle buffer, nint length, GLib.Internal.Utf8StringArrayNullTerminatedHandle objectIds, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Returns a new, floating closure, or zero with the error set.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_create_closure")]
		public static extern GObject.Internal.ClosureOwnedHandle CreateClosure(nint builder, GLib.Internal.NonNullableUtf8StringHandle functionName, Gtk.BuilderClosureFlags flags, nint @object, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Makes an external object visible to builder content under the given name.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_expose_object")]
		public static extern void ExposeObject(nint builder, GLib.Internal.NonNullableUtf8StringHandle name, nint @object);

		/// <summary>
		/// Fills an existing object from a template of the given type; the buffer follows the same
		/// length rule.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_extend_with_template")]
		public static extern bool ExtendWithTemplate(nint builder, nint @object, GObject.Type templateType, GLib.Internal.NonNullableUtf8StringHandle buffer, nint length, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// The current object is the one that signal handlers connect to by default; zero means
		/// none.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_get_current_object")]
		public static extern nint GetCurrentObject(nint builder);

		/// <summary>
		/// The object is the builder's: no reference passes to the caller.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_get_object")]
		public static extern nint GetObject(nint builder, GLib.Internal.NonNullableUtf8StringHandle name);

		/// <summary>
		/// The scope resolves type and callback names while building.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_get_scope")]
		public static extern nint GetScope(nint builder);

		[DllImport("Gtk", EntryPoint = "gtk_builder_get_translation_domain")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetTranslationDomain(nint builder);

		/// <summary>
		/// Returns the GType as nuint; an unknown name gives zero, the invalid type.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_get_type_from_name")]
		public static extern nuint GetTypeFromName(nint builder, GLib.Internal.NonNullableUtf8StringHandle typeName);

		[DllImport("Gtk", EntryPoint = "gtk_builder_set_current_object")]
		public static extern void SetCurrentObject(nint builder, nint currentObject);

		/// <summary>
		/// The scope is passed as a raw pointer, so this binding manages no reference.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_set_scope")]
		public static extern void SetScope(nint builder, nint scope);

		/// <summary>
		/// The handle is nullable here; null means no domain.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_set_translation_domain")]
		public static extern void SetTranslationDomain(nint builder, GLib.Internal.NullableUtf8StringHandle domain);

		/// <summary>
		/// The target type comes from the raw param spec pointer; a false result comes with the
		/// error set.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_value_from_string")]
		public static extern bool ValueFromString(nint builder, nint pspec, GLib.Internal.NonNullableUtf8StringHandle @string, GObject.Internal.ValueHandle value, out GLib.Internal.ErrorOwnedHandle error);

		/// <summary>
		/// Same as ValueFromString, but the target type is given directly as a GObject.Type.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_builder_value_from_string_type")]
		public static extern bool ValueFromStringType(nint builder, GObject.Type type, GLib.Internal.NonNullableUtf8StringHandle @string, GObject.Internal.ValueHandle value, out GLib.Internal.ErrorOwnedHandle error);
	}
}
