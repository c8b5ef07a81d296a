/*
 * Binds the native GtkGraphicsOffload API. The static methods of GraphicsOffload pass a raw widget
 * pointer and arguments to the matching native "Gtk" entry points and return the results
 * unchanged. GetGType carries no VersionAttribute. The child and enabled accessors and the
 * constructor are marked 4.14, and the black-background pair is marked 4.16. The class-handle
 * types copy GraphicsOffloadClassData between native and managed memory: unowned handles never
 * free what they wrap, owned handles free GLib allocations, and the array handles pack or unpack
 * contiguous runs of structures.
 */
namespace Gtk.Internal {
	
	public class GraphicsOffload {
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe nuint gtk_graphics_offload_get_type();
		
		public static nuint GetGType() {
			return gtk_graphics_offload_get_type();
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		[VersionAttribute("4.16")]
		static extern unsafe bool gtk_graphics_offload_get_black_background(nint self);
		
		[VersionAttribute("4.16")]
		public static bool GetBlackBackground(nint self) {
			return gtk_graphics_offload_get_black_background(self);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		[VersionAttribute("4.14")]
		static extern unsafe nint gtk_graphics_offload_get_child(nint self);
		
		[VersionAttribute("4.14")]
		public static nint GetChild(nint self) {
			return gtk_graphics_offload_get_child(self);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		[VersionAttribute("4.14")]
		static extern unsafe GraphicsOffloadEnabled gtk_graphics_offload_get_enabled(nint self);
		
		/// <summary>
		/// GraphicsOffloadEnabled crosses the boundary as its underlying integer, so the managed
		/// enum must keep the native numbering; SetEnabled relies on the same rule.
		/// </summary>
		[VersionAttribute("4.14")]
		public static GraphicsOffloadEnabled GetEnabled(nint self) {
			return gtk_graphics_offload_get_enabled(self);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		[VersionAttribute("4.16")]
		static extern unsafe void gtk_graphics_offload_set_black_background(nint self, bool value);
		
		[VersionAttribute("4.16")]
		public static void SetBlackBackground(nint self, bool value) {
			gtk_graphics_offload_set_black_background(self, value);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		[VersionAttribute("4.14")]
		static extern unsafe void gtk_graphics_offload_set_child(nint self, nint child);
		
		[VersionAttribute("4.14")]
		public static void SetChild(nint self, nint child) {
			gtk_graphics_offload_set_child(self, child);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		[VersionAttribute("4.14")]
		static extern unsafe void gtk_graphics_offload_set_enabled(nint self, GraphicsOffloadEnabled enabled);
		
		[VersionAttribute("4.14")]
		public static void SetEnabled(nint self, GraphicsOffloadEnabled enabled) {
			gtk_graphics_offload_set_enabled(self, enabled);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		[VersionAttribute("4.14")]
		static extern unsafe nint gtk_graphics_offload_new(nint child);
		
		[VersionAttribute("4.14")]
		public static nint New(nint child) {
			return gtk_graphics_offload_new(child);
		}
	}
	
	public class GraphicsOffloadClass {
		
	}
	
	public class GraphicsOffloadClassUnownedHandle : GraphicsOffloadClassHandle {
	
		/// <summary>
		/// Cached instance with a zero handle, built on the first read of NullHandle and reused
		/// afterwards.
		/// </summary>
		static GraphicsOffloadClassUnownedHandle nullHandle;
		public static GraphicsOffloadClassUnownedHandle NullHandle { 
			get {
				if (nullHandle is null)
					nullHandle = new GraphicsOffloadClassUnownedHandle();
				return nullHandle;
			}
		}
		
		internal GraphicsOffloadClassUnownedHandle() : base (false)
		{
		}
		public GraphicsOffloadClassUnownedHandle(nint ptr) : base ( false)
		{
			SetHandle(ptr);
		}
		
		/// <summary>
		/// Duplicates one GraphicsOffloadClassData with GLib's memdup2 into an owned handle, which
		/// frees the copy with GLib's free when it is released.
		/// </summary>
		public GraphicsOffloadClassOwnedHandle Copy()
		{
			var length = System.Runtime.InteropServices.Marshal.SizeOf<GraphicsOffloadClassData>();
			var ptr = GLib.Functions.Memdup2(handle, (nuint)length);
			return new GraphicsOffloadClassOwnedHandle(ptr);
		}

		/// <summary>
		/// Not reached in normal disposal, because the base was constructed with ownsHandle false.
		/// </summary>
		protected override bool ReleaseHandle()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}

	public class GraphicsOffloadClassOwnedHandle : GraphicsOffloadClassHandle {
	
		
		internal GraphicsOffloadClassOwnedHandle() : base (true)
		{
		}
		
		public GraphicsOffloadClassOwnedHandle(nint ptr) : base ( true)
		{
			SetHandle(ptr);
		}
		
		/// <summary>
		/// Allocates with GLib's malloc to match the GLib free in ReleaseHandle. Writing a default
		/// structure then zeroes every byte of the block.
		/// </summary>
		public static GraphicsOffloadClassOwnedHandle Create()
		{
			
			var ptr = GLib.Functions.Malloc((nuint)System.Runtime.InteropServices.Marshal.SizeOf<GraphicsOffloadClassData>());
			System.Runtime.InteropServices.Marshal.StructureToPtr(new GraphicsOffloadClassData(), ptr, false);
			return new GraphicsOffloadClassOwnedHandle(ptr);
		}

		/// <summary>
		/// Overwrites SizeOf&lt;GraphicsOffloadClassData&gt; bytes at ptr without releasing what
		/// was there, so ptr must point at at least that much writable memory.
		/// </summary>
		public void CopyTo(nint ptr)
		{
			var data = System.Runtime.InteropServices.Marshal.PtrToStructure<GraphicsOffloadClassData> (handle);
			System.Runtime.InteropServices.Marshal.StructureToPtr(data, ptr, false);
		}
		
		/// <summary>
		/// The duplicate is wrapped with ownsHandle false, so disposing the returned handle leaves
		/// it allocated.
		/// </summary>
		public GraphicsOffloadClassUnownedHandle UnownedCopy()
		{
			var length = System.Runtime.InteropServices.Marshal.SizeOf<GraphicsOffloadClassData>();
			var ptr = GLib.Functions.Memdup2(handle, (nuint)length);
			return new GraphicsOffloadClassUnownedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	public class GraphicsOffloadClassArrayUnownedHandle : GraphicsOffloadClassArrayHandle {
		static GraphicsOffloadClassArrayUnownedHandle nullHandle;
		public static GraphicsOffloadClassArrayUnownedHandle NullHandle { 
			get {
				if (nullHandle is null)
					nullHandle = new GraphicsOffloadClassArrayUnownedHandle();
				return nullHandle;
			}
		}
		
		int length;
		
		internal GraphicsOffloadClassArrayUnownedHandle() : base (false)
		{
		}
		
		public GraphicsOffloadClassArrayUnownedHandle(nint ptr, int length) : base ( false)
		{
			this.length = length;
			SetHandle(ptr);
		}
		
		public Gtk.GraphicsOffloadClass[] ToArray(int length) {
			return ToNullableArray(length) ?? throw new System.InvalidOperationException ("Handle is invalid");
		}

		/// <summary>
		/// An invalid handle yields null. Otherwise each of length contiguous structures is copied
		/// into its own owned block, with element i read at the handle plus i times the structure
		/// size.
		/// </summary>
		public Gtk.GraphicsOffloadClass[]? ToNullableArray(int length) {
			if (IsInvalid)
				return null;
			var result = new Gtk.GraphicsOffloadClass[length];
			var curPtr = handle;
			for (int i = 0; i < length ; i++) {
				var ptr = (new GraphicsOffloadClassUnownedHandle(curPtr)).Copy();
				result[i] = new Gtk.GraphicsOffloadClass(ptr);
				curPtr += System.Runtime.InteropServices.Marshal.SizeOf<GraphicsOffloadClassData>();
			}
			return result;

		}

		protected override bool ReleaseHandle()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}

	public class GraphicsOffloadClassArrayOwnedHandle : GraphicsOffloadClassArrayHandle {
		
		GraphicsOffloadClassArrayOwnedHandle(nint ptr) : base (true)
		{
			SetHandle(ptr);
		}
		
		/// <summary>
		/// Packs the elements into one AllocHGlobal block of structure size times data.Length
		/// bytes, which ReleaseHandle frees with FreeHGlobal. Each element's handle must still
		/// point at a valid structure when this runs.
		/// </summary>
		public static GraphicsOffloadClassArrayOwnedHandle Create(Gtk.GraphicsOffloadClass[] data)
		{
			var length = System.Runtime.InteropServices.Marshal.SizeOf<GraphicsOffloadClassData>();
			var ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(length * data.Length);
			var curPtr = ptr;
			for (int i = 0; i < data.Length ; i++) {
				var rawData =System.Runtime.InteropServices.Marshal.PtrToStructure<GraphicsOffloadClassData> (data[i].Handle.DangerousGetHandle());
				System.Runtime.InteropServices.Marshal.StructureToPtr(rawData, curPtr, false);
				curPtr += length;
			}
			return new GraphicsOffloadClassArrayOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			System.Runtime.InteropServices.Marshal.FreeHGlobal (handle);
			return true;
		}
	}
}
