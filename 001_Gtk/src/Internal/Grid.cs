/*
 * Binds the native GtkGrid API. Each static method in Grid passes a raw grid pointer, child or
 * sibling pointers and integer positions to the same-named native "Gtk" function and returns its
 * result unchanged, without checking any argument. Cell positions and spans are plain ints, while
 * spacings are uints that match the native unsigned type. GridClassUnownedHandle and
 * GridClassOwnedHandle move a GridClassData structure between native and managed memory. The
 * unowned handle never frees what it wraps, and the owned handle allocates and frees through GLib.
 */
namespace Gtk.Internal {
	
	public class Grid {
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe nuint gtk_grid_get_type();
		
		public static nuint GetGType() {
			return gtk_grid_get_type();
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_grid_attach(nint grid, nint child, int column, int row, int width, int height);
		
		/// <summary>
		/// Places child with its top-left cell at column and row, spanning width columns and height
		/// rows. For example, column 1, row 0, width 2 and height 1 cover cells (1,0) and (2,0).
		/// </summary>
		public static void Attach(nint grid, nint child, int column, int row, int width, int height) {
			gtk_grid_attach(grid, child, column, row, width, height);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_grid_attach_next_to(nint grid, nint child, nint sibling, PositionType side, int width, int height);
		
		/// <summary>
		/// Positions child beside sibling on the given side, using width and height as the span
		/// just as Attach does.
		/// </summary>
		public static void AttachNextTo(nint grid, nint child, nint sibling, PositionType side, int width, int height) {
			gtk_grid_attach_next_to(grid, child, sibling, side, width, height);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe int gtk_grid_get_baseline_row(nint grid);
		
		public static int GetBaselineRow(nint grid) {
			return gtk_grid_get_baseline_row(grid);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe nint gtk_grid_get_child_at(nint grid, int column, int row);
		
		/// <summary>
		/// Returns the child's raw pointer without taking a reference; a zero result means no child
		/// covers that cell.
		/// </summary>
		public static nint GetChildAt(nint grid, int column, int row) {
			return gtk_grid_get_child_at(grid, column, row);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe bool gtk_grid_get_column_homogeneous(nint grid);
		
		public static bool GetColumnHomogeneous(nint grid) {
			return gtk_grid_get_column_homogeneous(grid);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe uint gtk_grid_get_column_spacing(nint grid);
		
		/// <summary>
		/// The spacing is a uint to match the native unsigned type, so a negative value cannot be
		/// passed; SetColumnSpacing and the row spacing pair follow the same rule.
		/// </summary>
		public static uint GetColumnSpacing(nint grid) {
			return gtk_grid_get_column_spacing(grid);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe BaselinePosition gtk_grid_get_row_baseline_position(nint grid, int row);
		
		/// <summary>
		/// BaselinePosition crosses the boundary as its underlying integer, so the managed enum
		/// must keep the native numbering; SetRowBaselinePosition relies on this too.
		/// </summary>
		public static BaselinePosition GetRowBaselinePosition(nint grid, int row) {
			return gtk_grid_get_row_baseline_position(grid, row);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe bool gtk_grid_get_row_homogeneous(nint grid);
		
		public static bool GetRowHomogeneous(nint grid) {
			return gtk_grid_get_row_homogeneous(grid);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe uint gtk_grid_get_row_spacing(nint grid);
		
		public static uint GetRowSpacing(nint grid) {
			return gtk_grid_get_row_spacing(grid);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_grid_insert_column(nint grid, int position);
		
		/// <summary>
		/// Inserts an empty column at position, and children starting at or after it shift one
		/// column to the right.
		/// </summary>
		public static void InsertColumn(nint grid, int position) {
			gtk_grid_insert_column(grid, position);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_grid_insert_next_to(nint grid, nint sibling, PositionType side);
		
		public static void InsertNextTo(nint grid, nint sibling, PositionType side) {
			gtk_grid_insert_next_to(grid, sibling, side);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_grid_insert_row(nint grid, int position);
		
		public static void InsertRow(nint grid, int position) {
			gtk_grid_insert_row(grid, position);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_grid_query_child(nint grid, nint child, out int column, out int row, out int width, out int height);
		
		/// <summary>
		/// All four results arrive through out parameters marshalled as pointers to ints; together
		/// they give the cell and span that child occupies.
		/// </summary>
		public static void QueryChild(nint grid, nint child, out int column, out int row, out int width, out int height) {
			gtk_grid_query_child(grid, child, out column, out row, out width, out height);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_grid_remove(nint grid, nint child);
		
		public static void Remove(nint grid, nint child) {
			gtk_grid_remove(grid, child);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_grid_remove_column(nint grid, int position);
		
		public static void RemoveColumn(nint grid, int position) {
			// Removes the column at position along with the children in it, and later columns move
			// one place to the left.
			gtk_grid_remove_column(grid, position);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_grid_remove_row(nint grid, int position);
		
		public static void RemoveRow(nint grid, int position) {
			gtk_grid_remove_row(grid, position);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_grid_set_baseline_row(nint grid, int row);
		
		public static void SetBaselineRow(nint grid, int row) {
			gtk_grid_set_baseline_row(grid, row);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_grid_set_column_homogeneous(nint grid, bool homogeneous);
		
		/// <summary>
		/// homogeneous marshals as a four-byte gboolean, as do the other bool parameters and
		/// returns in this class.
		/// </summary>
		public static void SetColumnHomogeneous(nint grid, bool homogeneous) {
			gtk_grid_set_column_homogeneous(grid, homogeneous);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_grid_set_column_spacing(nint grid, uint spacing);
		
		public static void SetColumnSpacing(nint grid, uint spacing) {
			gtk_grid_set_column_spacing(grid, spacing);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_grid_set_row_baseline_position(nint grid, int row, BaselinePosition pos);
		
		public static void SetRowBaselinePosition(nint grid, int row, BaselinePosition pos) {
			gtk_grid_set_row_baseline_position(grid, row, pos);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_grid_set_row_homogeneous(nint grid, bool homogeneous);
		
		public static void SetRowHomogeneous(nint grid, bool homogeneous) {
			gtk_grid_set_row_homogeneous(grid, homogeneous);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe void gtk_grid_set_row_spacing(nint grid, uint spacing);
		
		public static void SetRowSpacing(nint grid, uint spacing) {
			gtk_grid_set_row_spacing(grid, spacing);
		}
		
		[System.Runtime.InteropServices.DllImport("Gtk")]
		static extern unsafe nint gtk_grid_new();
		
		/// <summary>
		/// Returns the raw pointer of a new GtkGrid, leaving wrapping and reference handling to the
		/// caller.
		/// </summary>
		public static nint New() {
			return gtk_grid_new();
		}
	}
	
	public class GridClass {
		
	}
	
	public class GridClassUnownedHandle : GridClassHandle {
	
		/// <summary>
		/// Cached instance with a zero handle, built on the first read of NullHandle and reused
		/// after that.
		/// </summary>
		static GridClassUnownedHandle nullHandle;
		public static GridClassUnownedHandle NullHandle { 
			get {
				if (nullHandle is null)
					nullHandle = new GridClassUnownedHandle();
				return nullHandle;
			}
		}
		
		internal GridClassUnownedHandle() : base (false)
		{
		}
		public GridClassUnownedHandle(nint ptr) : base ( false)
		{
			SetHandle(ptr);
		}
		
		/// <summary>
		/// Duplicates SizeOf&lt;GridClassData&gt; bytes with GLib's memdup2 into an owned handle
		/// that frees them with GLib's free, so the copy does not depend on the source memory.
		/// </summary>
		public GridClassOwnedHandle Copy()
		{
			var length = System.Runtime.InteropServices.Marshal.SizeOf<GridClassData>();
			var ptr = GLib.Functions.Memdup2(handle, (nuint)length);
			return new GridClassOwnedHandle(ptr);
		}

		/// <summary>
		/// Not reached in normal disposal, because ownsHandle false stops SafeHandle from
		/// releasing. The throw keeps the rule that this memory belongs to someone else.
		/// </summary>
		protected override bool ReleaseHandle()
		{
			throw new System.Exception ("UnownedHandle must not be freed");
		}
	}

	public class GridClassOwnedHandle : GridClassHandle {
	
		
		internal GridClassOwnedHandle() : base (true)
		{
		}
		
		public GridClassOwnedHandle(nint ptr) : base ( true)
		{
			SetHandle(ptr);
		}
		
		/// <summary>
		/// Allocates with GLib's malloc to match the free in ReleaseHandle, then writes a default
		/// GridClassData so no leftover bytes remain.
		/// </summary>
		public static GridClassOwnedHandle Create()
		{
			
			var ptr = GLib.Functions.Malloc((nuint)System.Runtime.InteropServices.Marshal.SizeOf<GridClassData>());
			System.Runtime.InteropServices.Marshal.StructureToPtr(new GridClassData(), ptr, false);
			return new GridClassOwnedHandle(ptr);
		}

		/// <summary>
		/// Writes this handle's whole structure over ptr without releasing ptr's former contents,
		/// so ptr must hold at least SizeOf&lt;GridClassData&gt; writable bytes.
		/// </summary>
		public void CopyTo(nint ptr)
		{
			var data = System.Runtime.InteropServices.Marshal.PtrToStructure<GridClassData> (handle);
			System.Runtime.InteropServices.Marshal.StructureToPtr(data, ptr, false);
		}
		
		/// <summary>
		/// The duplicate is wrapped with ownsHandle false, so disposing the returned handle leaves
		/// the duplicated block allocated.
		/// </summary>
		public GridClassUnownedHandle UnownedCopy()
		{
			var length = System.Runtime.InteropServices.Marshal.SizeOf<GridClassData>();
			var ptr = GLib.Functions.Memdup2(handle, (nuint)length);
			return new GridClassUnownedHandle(ptr);
		}

		/// <summary>
		/// Frees with GLib's free to match the malloc in Create and memdup2 in Copy, then reports
		/// success to SafeHandle.
		/// </summary>
		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
