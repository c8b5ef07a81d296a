/*
 * Binds the native GtkGLArea API for managed callers. Each static method in GLArea passes its raw
 * widget pointer and arguments to the same-named entry point of the native "Gtk" library and
 * returns the result unchanged, without checks of its own. The remaining types move the
 * GtkGLAreaClass structure between native and managed memory. Unowned handles wrap memory they
 * never free, owned handles free theirs through GLib, and the array handles pack or unpack
 * contiguous runs of GLAreaClassData. GLAreaClassData fixes the byte offsets of the three slots,
 * so Marshal copies keep the native layout.
 */
namespace Gtk.Internal {
	
	public class GLArea {
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe nuint gtk_gl_area_get_type();
		
		/// <summary>
		/// Returns the registered GType of GtkGLArea. The nuint matches the pointer-sized native
		/// GType integer, so the value can be handed straight to GObject calls that create or check
		/// instances.
		/// </summary>
		public static nuint GetGType() {
			return gtk_gl_area_get_type();
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_gl_area_attach_buffers(nint area);
		
		public static void AttachBuffers(nint area) {
			gtk_gl_area_attach_buffers(area);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		[VersionAttribute("4.12")]
		static extern unsafe Gdk.GLAPI gtk_gl_area_get_allowed_apis(nint area);
		
		/// <summary>
		/// Carries the same VersionAttribute 4.12 as its import. The returned Gdk.GLAPI is a flag
		/// set, so several APIs can be allowed at once.
		/// </summary>
		[VersionAttribute("4.12")]
		public static Gdk.GLAPI GetAllowedApis(nint area) {
			return gtk_gl_area_get_allowed_apis(area);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		[VersionAttribute("4.12")]
		static extern unsafe Gdk.GLAPI gtk_gl_area_get_api(nint area);
		
		[VersionAttribute("4.12")]
		public static Gdk.GLAPI GetApi(nint area) {
			return gtk_gl_area_get_api(area);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe bool gtk_gl_area_get_auto_render(nint area);
		
		/// <summary>
		/// None of the bool returns or parameters in these imports has a MarshalAs attribute, so
		/// they use the default four-byte Boolean marshalling, which matches GLib's integer-sized
		/// gboolean.
		/// </summary>
		public static bool GetAutoRender(nint area) {
			return gtk_gl_area_get_auto_render(area);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe nint gtk_gl_area_get_context(nint area);
		
		public static nint GetContext(nint area) {
			return gtk_gl_area_get_context(area);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe GLib.Internal.ErrorUnownedHandle gtk_gl_area_get_error(nint area);
		
		/// <summary>
		/// The error comes back in an unowned handle, so releasing the managed wrapper does not
		/// free the native GError the widget keeps.
		/// </summary>
		public static GLib.Internal.ErrorUnownedHandle GetError(nint area){
			return gtk_gl_area_get_error(area);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe bool gtk_gl_area_get_has_depth_buffer(nint area);
		
		public static bool GetHasDepthBuffer(nint area) {
			return gtk_gl_area_get_has_depth_buffer(area);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe bool gtk_gl_area_get_has_stencil_buffer(nint area);
		
		public static bool GetHasStencilBuffer(nint area) {
			return gtk_gl_area_get_has_stencil_buffer(area);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_gl_area_get_required_version(nint area, out int major, out int minor);
		
		/// <summary>
		/// Both parts of the version come back through out parameters, which are marshalled as
		/// pointers to two ints, so the method itself returns nothing.
		/// </summary>
		public static void GetRequiredVersion(nint area, out int major, out int minor) {
			gtk_gl_area_get_required_version(area, out major, out minor);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe bool gtk_gl_area_get_use_es(nint area);
		
		public static bool GetUseEs(nint area) {
			return gtk_gl_area_get_use_es(area);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_gl_area_make_current(nint area);
		
		public static void MakeCurrent(nint area) {
			gtk_gl_area_make_current(area);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_gl_area_queue_render(nint area);
		
		public static void QueueRender(nint area) {
			gtk_gl_area_queue_render(area);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		[VersionAttribute("4.12")]
		static extern unsafe void gtk_gl_area_set_allowed_apis(nint area, Gdk.GLAPI apis);
		
		[VersionAttribute("4.12")]
		public static void SetAllowedApis(nint area, Gdk.GLAPI apis) {
			gtk_gl_area_set_allowed_apis(area, apis);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_gl_area_set_auto_render(nint area, bool autoRender);
		
		public static void SetAutoRender(nint area, bool autoRender) {
			gtk_gl_area_set_auto_render(area, autoRender);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_gl_area_set_error(nint area, GLib.Internal.ErrorHandle error);
		
		public static void SetError(nint area, GLib.Internal.ErrorHandle error) {
			gtk_gl_area_set_error(area, error);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_gl_area_set_has_depth_buffer(nint area, bool hasDepthBuffer);
		
		public static void SetHasDepthBuffer(nint area, bool hasDepthBuffer) {
			gtk_gl_area_set_has_depth_buffer(area, hasDepthBuffer);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_gl_area_set_has_stencil_buffer(nint area, bool hasStencilBuffer);
		
		public static void SetHasStencilBuffer(nint area, bool hasStencilBuffer) {
			gtk_gl_area_set_has_stencil_buffer(area, hasStencilBuffer);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_gl_area_set_required_version(nint area, int major, int minor);
		
		public static void SetRequiredVersion(nint area, int major, int minor) {
			gtk_gl_area_set_required_version(area, major, minor);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_gl_area_set_use_es(nint area, bool useEs);
		
		public static void SetUseEs(nint area, bool useEs) {
			gtk_gl_area_set_use_es(area, useEs);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe nint gtk_gl_area_new();
		
		/// <summary>
		/// Returns the raw pointer of a new GtkGLArea. No handle wraps it here, so the caller
		/// decides how its reference is held.
		/// </summary>
		public static nint New() {
			return gtk_gl_area_new();
		}
	}
	
	public class GLAreaClass {
		
	}
	
	public class GLAreaClassUnownedHandle : GLAreaClassHandle {
	
		/// <summary>
		/// Shared instance whose handle stays zero, so IsInvalid is true. It is created on the
		/// first read of NullHandle and reused after that.
		/// </summary>
		static GLAreaClassUnownedHandle nullHandle;
		public static GLAreaClassUnownedHandle NullHandle { 
			get {
				if (nullHandle is null)
					nullHandle = new GLAreaClassUnownedHandle();
				return nullHandle;
			}
		}
		
		internal GLAreaClassUnownedHandle() : base (false)
		{
		}
		/// <summary>
		/// Wraps memory owned elsewhere. With ownsHandle false, SafeHandle never calls
		/// ReleaseHandle for it.
		/// </summary>
		public GLAreaClassUnownedHandle(nint ptr) : base ( false)
		{
			SetHandle(ptr);
		}
		
		/// <summary>
		/// Duplicates SizeOf&lt;GLAreaClassData&gt; bytes (496, given the struct's explicit Size)
		/// with GLib's memdup2. The new block goes to an owned handle that frees it with GLib's
		/// free, so the copy outlives the memory this handle points at.
		/// </summary>
		public GLAreaClassOwnedHandle Copy()
		{
			var length = System.Runtime.InteropServices.Marshal.SizeOf<GLAreaClassData>();
			var ptr = GLib.Functions.Memdup2(handle, (nuint)length);
			return new GLAreaClassOwnedHandle(ptr);
		}

		/// <summary>
		/// The base was built with ownsHandle false, so SafeHandle does not reach this method in
		/// normal disposal. The throw keeps the rule that this memory belongs to someone else.
		/// </summary>
		protected override bool ReleaseHandle()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}

	public class GLAreaClassOwnedHandle : GLAreaClassHandle {
	
		
		internal GLAreaClassOwnedHandle() : base (true)
		{
		}
		
		public GLAreaClassOwnedHandle(nint ptr) : base ( true)
		{
			SetHandle(ptr);
		}
		
		/// <summary>
		/// Allocates with GLib's malloc so that the GLib free in ReleaseHandle matches the
		/// allocator. It then writes a default GLAreaClassData, so all three slots start as zero
		/// instead of leftover bytes.
		/// </summary>
		public static GLAreaClassOwnedHandle Create()
		{
			
			var ptr = GLib.Functions.Malloc((nuint)System.Runtime.InteropServices.Marshal.SizeOf<GLAreaClassData>());
			// fDeleteOld is false because the fresh block holds no earlier structure that would
			// need cleanup.
			System.Runtime.InteropServices.Marshal.StructureToPtr(new GLAreaClassData(), ptr, false);
			return new GLAreaClassOwnedHandle(ptr);
		}

		/// <summary>
		/// Reads this handle's structure and writes all its bytes to ptr. ptr must point at
		/// writable memory of at least SizeOf&lt;GLAreaClassData&gt; bytes, and its former contents
		/// are overwritten without being released.
		/// </summary>
		public void CopyTo(nint ptr)
		{
			var data = System.Runtime.InteropServices.Marshal.PtrToStructure<GLAreaClassData> (handle);
			System.Runtime.InteropServices.Marshal.StructureToPtr(data, ptr, false);
		}
		
		/// <summary>
		/// Works like Copy, but the duplicate is wrapped with ownsHandle false, so disposing the
		/// returned handle leaves the duplicated block allocated.
		/// </summary>
		public GLAreaClassUnownedHandle UnownedCopy()
		{
			var length = System.Runtime.InteropServices.Marshal.SizeOf<GLAreaClassData>();
			var ptr = GLib.Functions.Memdup2(handle, (nuint)length);
			return new GLAreaClassUnownedHandle(ptr);
		}

		/// <summary>
		/// Pairs with GLib's malloc in Create and memdup2 in Copy. Returning true tells SafeHandle
		/// the release succeeded.
		/// </summary>
		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	public class GLAreaClassArrayUnownedHandle : GLAreaClassArrayHandle {
		static GLAreaClassArrayUnownedHandle nullHandle;
		public static GLAreaClassArrayUnownedHandle NullHandle { 
			get {
				if (nullHandle is null)
					nullHandle = new GLAreaClassArrayUnownedHandle();
				return nullHandle;
			}
		}
		
		int length;
		
		internal GLAreaClassArrayUnownedHandle() : base (false)
		{
		}
		
		public GLAreaClassArrayUnownedHandle(nint ptr, int length) : base ( false)
		{
			this.length = length;
			SetHandle(ptr);
		}
		
		/// <summary>
		/// Same as ToNullableArray, except that an invalid handle raises InvalidOperationException
		/// instead of yielding null.
		/// </summary>
		public Gtk.GLAreaClass[] ToArray(int length) {
			return ToNullableArray(length) ?? throw new System.InvalidOperationException ("Handle is invalid");
		}

		/// <summary>
		/// Walks length contiguous structures starting at the handle and copies each into its own
		/// owned block, so the returned objects do not depend on the source memory.
		/// </summary>
		public Gtk.GLAreaClass[]? ToNullableArray(int length) {
			if (IsInvalid)
				return null;
			var result = new Gtk.GLAreaClass[length];
			var curPtr = handle;
			for (int i = 0; i < length ; i++) {
				var ptr = (new GLAreaClassUnownedHandle(curPtr)).Copy();
				result[i] = new Gtk.GLAreaClass(ptr);
				// Advances by one structure size. With the 496-byte GLAreaClassData, elements 0, 1
				// and 2 are read from offsets 0, 496 and 992.
				curPtr += System.Runtime.InteropServices.Marshal.SizeOf<GLAreaClassData>();
			}
			return result;

		}

		protected override bool ReleaseHandle()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}

	public class GLAreaClassArrayOwnedHandle : GLAreaClassArrayHandle {
		
		GLAreaClassArrayOwnedHandle(nint ptr) : base (true)
		{
			SetHandle(ptr);
		}
		
		/// <summary>
		/// Packs each element's structure back to back into one AllocHGlobal block; three elements
		/// take 3 * 496 = 1488 bytes. ReleaseHandle frees the block with FreeHGlobal, which matches
		/// that allocator.
		/// </summary>
		public static GLAreaClassArrayOwnedHandle Create(Gtk.GLAreaClass[] data)
		{
			var length = System.Runtime.InteropServices.Marshal.SizeOf<GLAreaClassData>();
			var ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(length * data.Length);
			var curPtr = ptr;
			for (int i = 0; i < data.Length ; i++) {
				// Reads the element's current native structure through its handle pointer, so data
				// must hold no null element and every element's handle must still point at a valid
				// structure.
				var rawData =System.Runtime.InteropServices.Marshal.PtrToStructure<GLAreaClassData> (data[i].Handle.DangerousGetHandle());
				System.Runtime.InteropServices.Marshal.StructureToPtr(rawData, curPtr, false);
				curPtr += length;
			}
			return new GLAreaClassArrayOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			System.Runtime.InteropServices.Marshal.FreeHGlobal (handle);
			return true;
		}
	}

	public class GLAreaHandle : WidgetHandle {
		public GLAreaHandle (nint handle) : base (handle) {}
		public GLAreaHandle (nint handle, bool ownsHandle) : base (handle, ownsHandle) {}

		/// <summary>
		/// A new native instance of T's type with the given properties. Like New, it keeps
		/// the widget's floating reference for the parent that takes it.
		/// </summary>
		public static GLAreaHandle For<T>(GObject.ConstructArgument[] constructArguments) where T : Gtk.GLArea
		{
			var ptr = GObject.Internal.Object.NewWithProperties(GObject.Internal.TypeDictionary.GetGType(typeof(T)), constructArguments);
			return new GLAreaHandle(ptr, false);
		}
	}

	/// <summary>
	/// Base for the single-structure handles. Zero is the only invalid value, so NullHandle and
	/// instances built by the parameterless constructors report IsInvalid.
	/// </summary>
	public abstract class GLAreaClassHandle : System.Runtime.InteropServices.SafeHandle {
		protected GLAreaClassHandle (bool ownsHandle) : base (nint.Zero, ownsHandle) {}

		public override bool IsInvalid => handle == nint.Zero;
	}

	public abstract class GLAreaClassArrayHandle : System.Runtime.InteropServices.SafeHandle {
		protected GLAreaClassArrayHandle (bool ownsHandle) : base (nint.Zero, ownsHandle) {}

		public override bool IsInvalid => handle == nint.Zero;
	}

	/// <summary>
	/// GtkGLAreaClass on 64-bit Linux: the GtkWidgetClass (408 bytes), then the render, resize
	/// and create_context slots and eight padding pointers.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 496)]
	public struct GLAreaClassData {
		/// <summary>
		/// Render sits right after the 408-byte widget class, and each slot is one 8-byte pointer,
		/// so Resize is at 416 and CreateContext at 424. The slots end at 432, and eight padding
		/// pointers (64 bytes) bring the total to 496.
		/// </summary>
		[System.Runtime.InteropServices.FieldOffset(408)]
		public nint Render;

		[System.Runtime.InteropServices.FieldOffset(416)]
		public nint Resize;

		[System.Runtime.InteropServices.FieldOffset(424)]
		public nint CreateContext;
	}
}
