/*
 * Binds the native gtk_snapshot functions that record rendering into a GtkSnapshot and turn the
 * recording into a render node or paintable. Append calls add one node at the current position.
 * Push calls open a group that collects later nodes until a matching Pop closes it. Save and
 * Restore bracket transform changes such as Translate, Scale and Rotate. Value arguments travel as
 * Graphene, Gsk and Gdk SafeHandle types, while the snapshot and GObject arguments are raw
 * pointers. FreeToNode and FreeToPaintable add a reference before the consuming native call, and
 * SnapshotClassOwnedHandle separately frees a class block with g_free.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gtk.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for gtk_snapshot_* functions; the snapshot argument is the raw
	/// pointer of a live GtkSnapshot.
	/// </summary>
	public class Snapshot {
		/// <summary>
		/// Returns the GType under which GtkSnapshot is registered, as a pointer-sized value.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// The new snapshot comes with a reference that the caller takes over.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_new")]
		public static extern IntPtr New();

		/// <summary>
		/// Appends a border node: the outline's four sides with their widths and colours (top,
		/// right, bottom, left).
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_border")]
		public static extern void AppendBorder(IntPtr snapshot, Gsk.Internal.RoundedRectHandle outline, float[] borderWidth, Gdk.Internal.RGBAArrayOwnedHandle borderColor);

		/// <summary>
		/// The cairo context comes with a reference that the caller takes over.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_cairo")]
		public static extern IntPtr AppendCairo(IntPtr snapshot, Graphene.Internal.RectHandle bounds);

		/// <summary>
		/// Fills bounds with one solid colour; both values are read through their handles during
		/// the call.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_color")]
		public static extern void AppendColor(IntPtr snapshot, Gdk.Internal.RGBAHandle color, Graphene.Internal.RectHandle bounds);

		/// <summary>
		/// nStops tells the native side how many entries to read from the stop array, so it must
		/// match the array's length; rotation turns the gradient's starting angle, in degrees.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_conic_gradient")]
		public static extern void AppendConicGradient(IntPtr snapshot, Graphene.Internal.RectHandle bounds, Graphene.Internal.PointHandle center, float rotation, Gsk.Internal.ColorStopArrayOwnedHandle stops, UIntPtr nStops);

		/// <summary>
		/// The Version attribute records 4.14; against an older GTK library the symbol is absent
		/// and the first call throws EntryPointNotFoundException, as with the other versioned
		/// entries below.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_fill")]
		[Version("4.14")]
		public static extern void AppendFill(IntPtr snapshot, Gsk.Internal.PathHandle path, Gsk.FillRule fillRule, Gdk.Internal.RGBAHandle color);

		/// <summary>
		/// dx and dy move the shadow, spread grows it and blurRadius softens its edge; the shadow
		/// is drawn inside the rounded outline.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_inset_shadow")]
		public static extern void AppendInsetShadow(IntPtr snapshot, Gsk.Internal.RoundedRectHandle outline, Gdk.Internal.RGBAHandle color, float dx, float dy, float spread, float blurRadius);

		/// <summary>
		/// layout is a raw PangoLayout pointer, drawn at the snapshot's current origin in the given
		/// colour.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_layout")]
		public static extern void AppendLayout(IntPtr snapshot, IntPtr layout, Gdk.Internal.RGBAHandle color);

		/// <summary>
		/// The gradient runs along the line from startPoint to endPoint and is clipped to bounds.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_linear_gradient")]
		public static extern void AppendLinearGradient(IntPtr snapshot, Graphene.Internal.RectHandle bounds, Graphene.Internal.PointHandle startPoint, Graphene.Internal.PointHandle endPoint, Gsk.Internal.ColorStopArrayOwnedHandle stops, UIntPtr nStops);

		/// <summary>
		/// The node is read through its handle, and the snapshot keeps its own reference, so the
		/// caller's handle stays valid afterwards.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_node")]
		public static extern void AppendNode(IntPtr snapshot, Gsk.Internal.RenderNodeHandle node);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_outset_shadow")]
		public static extern void AppendOutsetShadow(IntPtr snapshot, Gsk.Internal.RoundedRectHandle outline, Gdk.Internal.RGBAHandle color, float dx, float dy, float spread, float blurRadius);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_paste")]
		[Version("4.22")]
		public static extern void AppendPaste(IntPtr snapshot, Graphene.Internal.RectHandle bounds, nuint nth);

		/// <summary>
		/// hradius and vradius shape the ellipse around center; start and end mark where along that
		/// radius the stops begin and end.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_radial_gradient")]
		public static extern void AppendRadialGradient(IntPtr snapshot, Graphene.Internal.RectHandle bounds, Graphene.Internal.PointHandle center, float hradius, float vradius, float start, float end, Gsk.Internal.ColorStopArrayOwnedHandle stops, UIntPtr nStops);

		/// <summary>
		/// Takes the same arguments as AppendLinearGradient, but the stops repeat past the end
		/// point instead of the edge colours stretching out.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_repeating_linear_gradient")]
		public static extern void AppendRepeatingLinearGradient(IntPtr snapshot, Graphene.Internal.RectHandle bounds, Graphene.Internal.PointHandle startPoint, Graphene.Internal.PointHandle endPoint, Gsk.Internal.ColorStopArrayOwnedHandle stops, UIntPtr nStops);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_repeating_radial_gradient")]
		public static extern void AppendRepeatingRadialGradient(IntPtr snapshot, Graphene.Internal.RectHandle bounds, Graphene.Internal.PointHandle center, float hradius, float vradius, float start, float end, Gsk.Internal.ColorStopArrayOwnedHandle stops, UIntPtr nStops);

		/// <summary>
		/// filter chooses how texture pixels are sampled when the texture is scaled to fill bounds.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_scaled_texture")]
		[Version("4.10")]
		public static extern void AppendScaledTexture(IntPtr snapshot, IntPtr texture, Gsk.ScalingFilter filter, Graphene.Internal.RectHandle bounds);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_stroke")]
		[Version("4.14")]
		public static extern void AppendStroke(IntPtr snapshot, Gsk.Internal.PathHandle path, Gsk.Internal.StrokeHandle stroke, Gdk.Internal.RGBAHandle color);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_append_texture")]
		public static extern void AppendTexture(IntPtr snapshot, IntPtr texture, Graphene.Internal.RectHandle bounds);

		/// <summary>
		/// Closes one texture input of a PushGlShader group; each input needs one such call before
		/// the group's final Pop.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_gl_shader_pop_texture")]
		public static extern void GlShaderPopTexture(IntPtr snapshot);

		/// <summary>
		/// Adds a perspective projection at the given depth to the current transform, which Save
		/// and Restore cover like the other transforms.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_perspective")]
		public static extern void Perspective(IntPtr snapshot, float depth);

		/// <summary>
		/// Closes the most recent push group; every push must be balanced by its Pops before the
		/// snapshot is turned into a node.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_pop")]
		public static extern void Pop(IntPtr snapshot);

		/// <summary>
		/// Needs two Pops: the first ends the bottom image and the second ends the top image that
		/// is blended onto it.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_blend")]
		public static extern void PushBlend(IntPtr snapshot, Gsk.BlendMode blendMode);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_blur")]
		public static extern void PushBlur(IntPtr snapshot, double radius);

		/// <summary>
		/// Nodes recorded until the matching Pop are clipped to bounds.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_clip")]
		public static extern void PushClip(IntPtr snapshot, Graphene.Internal.RectHandle bounds);

		/// <summary>
		/// Each colour is multiplied by colorMatrix and then colorOffset is added.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_color_matrix")]
		public static extern void PushColorMatrix(IntPtr snapshot, Graphene.Internal.MatrixHandle colorMatrix, Graphene.Internal.Vec4Handle colorOffset);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_component_transfer")]
		[Version("4.20")]
		public static extern void PushComponentTransfer(IntPtr snapshot, Gsk.Internal.ComponentTransferHandle red, Gsk.Internal.ComponentTransferHandle green, Gsk.Internal.ComponentTransferHandle blue, Gsk.Internal.ComponentTransferHandle alpha);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_composite")]
		[Version("4.22")]
		public static extern void PushComposite(IntPtr snapshot, Gsk.PorterDuff op);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_copy")]
		[Version("4.22")]
		public static extern void PushCopy(IntPtr snapshot);

		/// <summary>
		/// Needs two Pops, the first ending the start image and the second the end image; for
		/// example, progress 0.25 shows three quarters of the start image and one quarter of the
		/// end image.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_cross_fade")]
		public static extern void PushCrossFade(IntPtr snapshot, double progress);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_fill")]
		[Version("4.14")]
		public static extern void PushFill(IntPtr snapshot, Gsk.Internal.PathHandle path, Gsk.FillRule fillRule);

		/// <summary>
		/// Texture inputs are recorded between GlShaderPopTexture calls before the closing Pop;
		/// bounds is the area the shader covers.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_gl_shader")]
		public static extern void PushGlShader(IntPtr snapshot, IntPtr shader, Graphene.Internal.RectHandle bounds, GLib.Internal.BytesHandle takeArgs);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_isolation")]
		[Version("4.22")]
		public static extern void PushIsolation(IntPtr snapshot, Gsk.Isolation features);

		/// <summary>
		/// Needs two Pops: the content before the first is the mask, and the content between the
		/// first and second is the source being masked.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_mask")]
		[Version("4.10")]
		public static extern void PushMask(IntPtr snapshot, Gsk.MaskMode maskMode);

		/// <summary>
		/// opacity runs from 0, fully transparent, to 1, unchanged.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_opacity")]
		public static extern void PushOpacity(IntPtr snapshot, double opacity);

		/// <summary>
		/// The content recorded inside childBounds is tiled to fill bounds.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_repeat")]
		public static extern void PushRepeat(IntPtr snapshot, Graphene.Internal.RectHandle bounds, Graphene.Internal.RectHandle childBounds);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_rounded_clip")]
		public static extern void PushRoundedClip(IntPtr snapshot, Gsk.Internal.RoundedRectHandle bounds);

		/// <summary>
		/// nShadows says how many entries the native side reads from the shadow array.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_shadow")]
		public static extern void PushShadow(IntPtr snapshot, Gsk.Internal.ShadowArrayOwnedHandle shadow, UIntPtr nShadows);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_push_stroke")]
		[Version("4.14")]
		public static extern void PushStroke(IntPtr snapshot, Gsk.Internal.PathHandle path, Gsk.Internal.StrokeHandle stroke);

		/// <summary>
		/// context is a raw style context pointer; the rectangle is given in the snapshot's current
		/// coordinates, like the other render calls.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_render_background")]
		public static extern void RenderBackground(IntPtr snapshot, IntPtr context, double x, double y, double width, double height);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_render_focus")]
		public static extern void RenderFocus(IntPtr snapshot, IntPtr context, double x, double y, double width, double height);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_render_frame")]
		public static extern void RenderFrame(IntPtr snapshot, IntPtr context, double x, double y, double width, double height);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_render_insertion_cursor")]
		public static extern void RenderInsertionCursor(IntPtr snapshot, IntPtr context, double x, double y, IntPtr layout, int index, Pango.Direction direction);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_render_layout")]
		public static extern void RenderLayout(IntPtr snapshot, IntPtr context, double x, double y, IntPtr layout);

		/// <summary>
		/// Returns to the transform state of the matching Save, so Save and Restore calls must pair
		/// up.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_restore")]
		public static extern void Restore(IntPtr snapshot);

		/// <summary>
		/// angle is in degrees and rotates later nodes about the current origin.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_rotate")]
		public static extern void Rotate(IntPtr snapshot, float angle);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_rotate_3d")]
		public static extern void Rotate3d(IntPtr snapshot, float angle, Graphene.Internal.Vec3Handle axis);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_save")]
		public static extern void Save(IntPtr snapshot);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_scale")]
		public static extern void Scale(IntPtr snapshot, float factorX, float factorY);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_scale_3d")]
		public static extern void Scale3d(IntPtr snapshot, float factorX, float factorY, float factorZ);

		/// <summary>
		/// The node (null if nothing was recorded) comes with a reference that the caller takes over.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_to_node")]
		public static extern IntPtr ToNode(IntPtr snapshot);

		/// <summary>
		/// Finishes the recording as a paintable of the given size; no further nodes can be added
		/// to the snapshot afterwards.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_to_paintable")]
		public static extern IntPtr ToPaintable(IntPtr snapshot, Graphene.Internal.SizeHandle size);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_transform")]
		public static extern void Transform(IntPtr snapshot, Gsk.Internal.TransformHandle transform);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_transform_matrix")]
		public static extern void TransformMatrix(IntPtr snapshot, Graphene.Internal.MatrixHandle matrix);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_translate")]
		public static extern void Translate(IntPtr snapshot, Graphene.Internal.PointHandle point);

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_translate_3d")]
		public static extern void Translate3d(IntPtr snapshot, Graphene.Internal.Point3DHandle point);

		/// <summary>
		/// Kept private so callers go through FreeToNode, which adds the needed reference first.
		/// </summary>
		[DllImport("Gtk", EntryPoint = "gtk_snapshot_free_to_node")]
		static extern IntPtr gtk_snapshot_free_to_node(IntPtr snapshot);

		/// <summary>
		/// gtk_snapshot_free_to_node drops a reference of the snapshot, while its wrapper keeps
		/// its own (toggle) reference; a reference is added for the call, so the snapshot
		/// lives until the wrapper lets go of it. The node comes with a reference that the
		/// caller takes over.
		/// </summary>
		public static IntPtr FreeToNode(IntPtr snapshot) {
			// The count ends where it started: for example 1 before the call, 2 after this Ref,
			// and back to 1 once the native free drops one.
			GObject.Internal.Object.Ref(snapshot);
			return gtk_snapshot_free_to_node(snapshot);
		}

		[DllImport("Gtk", EntryPoint = "gtk_snapshot_free_to_paintable")]
		static extern IntPtr gtk_snapshot_free_to_paintable(IntPtr snapshot, Graphene.Internal.SizeHandle size);

		/// <summary>
		/// Adds a reference for the call as FreeToNode does.
		/// </summary>
		public static IntPtr FreeToPaintable(IntPtr snapshot, Graphene.Internal.SizeHandle size) {
			// Same balance as FreeToNode: the count rises by one here and falls by one inside the
			// native call.
			GObject.Internal.Object.Ref(snapshot);
			return gtk_snapshot_free_to_paintable(snapshot, size);
		}
	}

	/// <summary>
	/// Reuses the GDK snapshot handle behaviour; both constructors forward unchanged.
	/// </summary>
	public class SnapshotHandle : Gdk.Internal.SnapshotHandle {
		public SnapshotHandle (IntPtr handle) : base (handle) {}
		public SnapshotHandle (IntPtr handle, bool ownsHandle) : base (handle, ownsHandle) {}
	}

	/// <summary>
	/// Owns a block of GLib memory that holds a GtkSnapshotClass.
	/// </summary>
	public class SnapshotClassOwnedHandle : SafeHandle {
		/// <summary>
		/// SafeHandle starts at IntPtr.Zero with ownership on, and SetHandle then installs the
		/// block, so release runs only for a real pointer.
		/// </summary>
		public SnapshotClassOwnedHandle (IntPtr ptr) : base (IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		/// <summary>
		/// A zero pointer counts as invalid, so ReleaseHandle never passes it to g_free.
		/// </summary>
		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			// Frees the block itself only; nothing stored inside it is released first.
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
