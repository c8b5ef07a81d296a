#nullable enable
namespace Gtk
{
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;

#pragma warning disable SA1300
#pragma warning disable SA1600
#pragma warning disable SA1649

    /// <summary><para>
    ///  <see cref="Gtk.Snapshot"/> assists in creating <see cref="Gsk.RenderNode"/>s for widgets.
    /// </para>
    /// <para>
    ///  It functions in a similar was as a cairo context, and indeed, creates
    ///  cairo contexts as children. But instead of rendering to a cairo surface,
    ///  the result is a render node, that can be rendered later
    ///  and used for things like animations and caching.
    /// </para>
    /// <para>
    ///  Note that <see cref="Gtk.Snapshot"/> is meant to be short-lived and not hold any
    ///  references, so useful methods like <see cref="Gtk.Snapshot.AppendNode(Gsk.RenderNode)"/>
    ///  or <see cref="Gtk.Snapshot.AppendTexture(Gdk.Texture, Graphene.Rect)"/> take a reference themselves if they
    ///  need to.</para></summary>
    [GObject.HandleAttribute<Gtk.Internal.SnapshotHandle>]
    public class Snapshot : Gdk.Snapshot, GObject.GTypeProvider, GObject.InstanceFactory
    {
        /// <summary>
        /// Wraps a handle that already exists. The callers below (CreateInstance, CreateLegacy and
        /// InstanceFactory.Create) decide how references are handled.
        /// </summary>
        protected internal Snapshot(Gtk.Internal.SnapshotHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// The native object is built by CreateLegacy before any base constructor runs, so
        /// base(data) receives a live handle.
        /// </summary>
        [Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
        public Snapshot(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
        {
        }

        /// <summary>
        /// Receives the handle and Setup callback that CreateLegacy prepared. The base class is
        /// expected to run Setup once the wrapper exists.
        /// </summary>
        [Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
        protected Snapshot(GObject.CreationData data) : base(data)
        {
        }

        /// <summary>
        /// Goes through CreateInstance, so a property-built snapshot ends up with the same
        /// reference layout as one made by New.
        /// </summary>
        public static Snapshot NewWithProperties(GObject.ConstructArgument[] constructArguments)
        {
            // Returns a fresh native reference that CreateInstance takes over.
            var ptr = GObject.Internal.Object.NewWithProperties(Gtk.Snapshot.GetGType(), constructArguments);
            return CreateInstance(ptr);
        }

        public static Snapshot NewFromPointer(nint ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Snapshot>(ptr, ownsHandle);

        /// <summary>
        ///  Creates a new <see cref="Gtk.Snapshot"/> object.
        ///  <see cref="Gtk.Snapshot"/> assists in creating <see cref="Gsk.RenderNode"/>s. It functions in a similar
        ///  was as a cairo context, and indeed, creates cairo contexts as children. But instead
        ///  of drawing to a cairo surface, the result is a render node, that can be rendered
        ///  later and used for things like animations and caching.
        /// </summary>
        /// <returns>
        ///  A newly-allocated <see cref="Gtk.Snapshot"/>
        /// </returns>
        public static Gtk.Snapshot New()
        {
            // The pointer from the native constructor carries its own reference, which
            // CreateInstance releases once the toggle reference is in place.
            var result = Internal.Snapshot.New();
            return CreateInstance(result);
        }

        private static Gtk.Snapshot CreateInstance(nint ptr)
        {
            // All constructor paths funnel through here, so their reference handling stays
            // identical.
            var instance = new Gtk.Snapshot(new Internal.SnapshotHandle(ptr));
            // A GObject toggle reference adds its own strong reference and lets the instance cache
            // keep the managed wrapper alive while native code still holds the object.
            GObject.Internal.InstanceCache.AddToggleRef(instance);
            // This must come after AddToggleRef. Dropping the constructor's reference first could
            // bring the count to zero and finalize the object before the toggle reference exists.
            // Afterwards the toggle reference is the only one this wrapper holds.
            GObject.Internal.Object.Unref(ptr);
            return instance;
        }

        static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            // The object is created before the wrapper exists, so the toggle-ref step is deferred
            // to Setup. Setup receives the finished wrapper.
            var handle = new Internal.SnapshotHandle(GObject.Internal.Object.NewWithProperties(Gtk.Snapshot.GetGType(), arguments));

            return new GObject.CreationData
            {
                Handle = handle,
                Setup = obj =>
                {
                    // Same order as in CreateInstance: add the toggle reference, then release the
                    // creation reference.
                    GObject.Internal.InstanceCache.AddToggleRef(obj);
                    GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
                }
            };
        }

        /// <summary>Gets the GType of the underlying GObject.</summary>
        /// <returns>The GType.</returns>
        new static public GObject.Type GetGType() => Internal.Snapshot.GetGType();

        /// <summary>
        /// Used when a native pointer is wrapped by the instance machinery. A toggle reference is
        /// added, but no reference is released here, unlike CreateInstance.
        /// </summary>
        static object GObject.InstanceFactory.Create(IntPtr handle, bool ownershipTransfer)
        {
            var instance = new Snapshot(new Gtk.Internal.SnapshotHandle(handle));
            GObject.Internal.InstanceCache.AddToggleRef(instance);
            return instance;
        }

        /// <summary>
        ///  Appends a stroked border rectangle inside the given <em class="parameter"><code>outline</code></em>.
        ///  The four sides of the border can have different widths and colors.
        /// </summary>
        /// <param name="outline">
        ///  the outline of the border
        /// </param>
        /// <param name="borderWidth">
        ///  the stroke width of the border on
        ///    the top, right, bottom and left side respectively.
        /// </param>
        /// <param name="borderColor">
        ///  the color used on the top, right,
        ///    bottom and left side.
        /// </param>
        public void AppendBorder(Gsk.RoundedRect outline, float[] borderWidth, Gdk.RGBA[] borderColor)
        {
            using var borderColorOwnedHandle = Gdk.Internal.RGBAArrayOwnedHandle.Create(borderColor);
            Internal.Snapshot.AppendBorder(Handle.DangerousGetHandle(), outline.Handle, borderWidth, borderColorOwnedHandle);
        }

        /// <summary>
        ///  Appends the given <em class="parameter"><code>bounds</code></em> as a rectangle node with a cairo
        ///  shader with the given bounds to the current render node of <em class="parameter"><code>snapshot</code></em>,
        ///  and returns the cairo graphics context to render to that node.
        /// </summary>
        /// <param name="bounds">
        ///  the bounds for the new node
        /// </param>
        /// <returns>
        ///  A new cairo context for rendering. The context MUST
        ///  NOT be freed.
        /// </returns>
        public Cairo.Context AppendCairo(Graphene.Rect bounds)
        {
        
            // The returned pointer is wrapped as it comes back from the native call, with no extra
            // reference handling in this method.
            var result = Internal.Snapshot.AppendCairo(Handle.DangerousGetHandle(), bounds.Handle);
            return new Cairo.Context(result);
        }

        /// <summary>
        ///  Creates a <see cref="Gsk.RenderNode"/> that will render the given color into the area
        ///  given by <em class="parameter"><code>bounds</code></em> and appends it to the current render node
        ///  of <em class="parameter"><code>snapshot</code></em>.
        ///  If the <code class="literal">bounds</code> is degenerate, that is its
        ///  width or height are 0 or less, this function will not add a render node.
        /// </summary>
        /// <param name="color">
        ///  the color to append
        /// </param>
        /// <param name="bounds">
        ///  The rectangle to render the color into
        /// </param>
        public void AppendColor(Gdk.RGBA color, Graphene.Rect bounds)
        {
        
            Internal.Snapshot.AppendColor(Handle.DangerousGetHandle(), color.Handle, bounds.Handle);
        }

        /// <summary>
        ///  Creates a <see cref="Gsk.RenderNode"/> that will create a conic gradient with the
        ///  given geometry and appends it to the current render node of <em class="parameter"><code>snapshot</code></em>.
        ///  If the <code class="literal">bounds</code> is degenerate, that is its
        ///  width or height are 0 or less, this function will not add a render node.
        /// </summary>
        /// <param name="bounds">
        ///  The rectangle to render the gradient into
        /// </param>
        /// <param name="center">
        ///  The center point of the conic gradient
        /// </param>
        /// <param name="rotation">
        ///  The clock-wise rotation in degree, starting from the top
        /// </param>
        /// <param name="stops">
        ///  a pointer to an
        ///    array of <see cref="Gsk.ColorStop"/> defining the gradient. Stops must
        ///    be specified in order. Color stops with offsets
        ///    which are smaller than the previous the offset (or
        ///    0, for the first stop in the array) will be assigned
        ///    that offset. Color stops with offsets larger than `1`
        ///    will be assigned the offset `1`.
        /// </param>
        public void AppendConicGradient(Graphene.Rect bounds, Graphene.Point center, float rotation, Gsk.ColorStop[] stops)
        {
        
            // The stops are turned into an owned native array, and their count goes separately as
            // a pointer-sized integer. stops must not be null, because stops.Length is read. Per
            // the summary, offsets are clamped in order: offsets of -0.5, 0.6, 0.4 and 1.3 become
            // 0, 0.6, 0.6 and 1.
            var stopsOwnedHandle = Gsk.Internal.ColorStopArrayOwnedHandle.Create(stops);
            Internal.Snapshot.AppendConicGradient(Handle.DangerousGetHandle(), bounds.Handle, center.Handle, rotation, stopsOwnedHandle, (UIntPtr) stops.Length);
        }

        /// <summary>
        ///  Fills the given <em class="parameter"><code>path</code></em> with the given color and using <em class="parameter"><code>fill_rule</code></em>
        ///  as the fill rule.
        /// </summary>
        /// <param name="path">
        ///  path to fill
        /// </param>
        /// <param name="fillRule">
        ///  fill rule to use when filling
        /// </param>
        /// <param name="color">
        ///  color to fill with
        /// </param>
        [Version("4.14")]
        public void AppendFill(Gsk.Path path, Gsk.FillRule fillRule, Gdk.RGBA color)
        {
        
            Internal.Snapshot.AppendFill(Handle.DangerousGetHandle(), path.Handle, fillRule, color.Handle);
        }

        /// <summary>
        ///  Appends an inset shadow into the box given by <em class="parameter"><code>outline</code></em>.
        /// </summary>
        /// <param name="outline">
        ///  the outline of the region that is visible
        ///    after applying the inset shadow
        /// </param>
        /// <param name="color">
        ///  color of the inset shadow
        /// </param>
        /// <param name="dx">
        ///  horizontal offset of shadow
        /// </param>
        /// <param name="dy">
        ///  vertical offset of shadow
        /// </param>
        /// <param name="spread">
        ///  how far the shadow spreads towards the inside
        /// </param>
        /// <param name="blurRadius">
        ///  how much blur to apply to the shadow
        /// </param>
        public void AppendInsetShadow(Gsk.RoundedRect outline, Gdk.RGBA color, float dx, float dy, float spread, float blurRadius)
        {
        
            Internal.Snapshot.AppendInsetShadow(Handle.DangerousGetHandle(), outline.Handle, color.Handle, dx, dy, spread, blurRadius);
        }

        /// <summary>
        ///  Creates a render node for the given layout and foreground color and appends it
        ///  to the current render node of <em class="parameter"><code>snapshot</code></em>.
        /// </summary>
        /// <param name="layout">
        ///  the pango layout to render
        /// </param>
        /// <param name="color">
        ///  the foreground color to render the layout in
        /// </param>
        public void AppendLayout(Pango.Layout layout, Gdk.RGBA color)
        {
        
            Internal.Snapshot.AppendLayout(Handle.DangerousGetHandle(), layout.Handle.DangerousGetHandle(), color.Handle);
        }

        /// <summary>
        ///  Creates a <see cref="Gsk.RenderNode"/> that will create a linear gradient from the given
        ///  points and color stops, and append that to the current render node of <em class="parameter"><code>snapshot</code></em>.
        ///  If the <code class="literal">bounds</code> is degenerate, that is its
        ///  width or height are 0 or less, this function will not add a render node.
        /// </summary>
        /// <param name="bounds">
        ///  the rectangle to render the linear gradient into
        /// </param>
        /// <param name="startPoint">
        ///  the point at which the linear gradient will begin
        /// </param>
        /// <param name="endPoint">
        ///  the point at which the linear gradient will finish
        /// </param>
        /// <param name="stops">
        ///  a pointer
        ///    to an array of <see cref="Gsk.ColorStop"/> defining the gradient. Stops
        ///    must be specified in order. Color stops with
        ///    offsets which are smaller than the previous the
        ///    offset (or 0, for the first stop in the array) will
        ///    be assigned that offset. Color stops with offsets
        ///    larger than `1` will be assigned the offset `1`.
        /// </param>
        public void AppendLinearGradient(Graphene.Rect bounds, Graphene.Point startPoint, Graphene.Point endPoint, Gsk.ColorStop[] stops)
        {
        
            // Stops are handled as in AppendConicGradient: a null array fails at stops.Length, and
            // an empty array passes a count of 0.
            var stopsOwnedHandle = Gsk.Internal.ColorStopArrayOwnedHandle.Create(stops);
            Internal.Snapshot.AppendLinearGradient(Handle.DangerousGetHandle(), bounds.Handle, startPoint.Handle, endPoint.Handle, stopsOwnedHandle, (UIntPtr) stops.Length);
        }

        /// <summary>
        ///  Appends <em class="parameter"><code>node</code></em> to the current render node of <em class="parameter"><code>snapshot</code></em>, without
        ///  changing the current node.
        /// </summary>
        /// <param name="node">
        ///  a render node
        /// </param>
        public void AppendNode(Gsk.RenderNode node)
        {
        
            Internal.Snapshot.AppendNode(Handle.DangerousGetHandle(), node.Handle);
        }

        /// <summary>
        ///  Appends an outset shadow shadow in the shape of the rounded rectangle
        ///  given by <em class="parameter"><code>outline</code></em>.
        /// </summary>
        /// <param name="outline">
        ///  the shadow's bounding box
        /// </param>
        /// <param name="color">
        ///  color of the shadow
        /// </param>
        /// <param name="dx">
        ///  horizontal offset
        /// </param>
        /// <param name="dy">
        ///  vertical offset
        /// </param>
        /// <param name="spread">
        ///  how far the shadow spreads towards the outside
        /// </param>
        /// <param name="blurRadius">
        ///  how much blur to apply to the shadow
        /// </param>
        public void AppendOutsetShadow(Gsk.RoundedRect outline, Gdk.RGBA color, float dx, float dy, float spread, float blurRadius)
        {
        
            Internal.Snapshot.AppendOutsetShadow(Handle.DangerousGetHandle(), outline.Handle, color.Handle, dx, dy, spread, blurRadius);
        }

        /// <summary>
        ///  Appends a node that pastes content that was copied with
        ///  <see cref="Gtk.Snapshot.PushCopy()"/>.
        /// </summary>
        /// <param name="bounds">
        ///  The bounds for the new node
        /// </param>
        /// <param name="nth">
        ///  the number of the copy to paste
        /// </param>
        [Version("4.22")]
        public void AppendPaste(Graphene.Rect bounds, nuint nth)
        {
        
            Internal.Snapshot.AppendPaste(Handle.DangerousGetHandle(), bounds.Handle, nth);
        }

        /// <summary>
        ///  Creates a <see cref="Gsk.RenderNode"/> that will create a radial gradient with the
        ///  given geometry and color stops, and appends that to the current render node of <em class="parameter"><code>snapshot</code></em>.
        ///  If the <code class="literal">bounds</code> is degenerate, that is its
        ///  width or height are 0 or less, this function will not add a render node.
        /// </summary>
        /// <param name="bounds">
        ///  the rectangle to render the gradient into
        /// </param>
        /// <param name="center">
        ///  the center point of the gradient
        /// </param>
        /// <param name="hradius">
        ///  the horizontal radius
        /// </param>
        /// <param name="vradius">
        ///  the vertical radius
        /// </param>
        /// <param name="start">
        ///  the start as a number between 0 and 1
        /// </param>
        /// <param name="end">
        ///  the end as a number between 0 and 1
        /// </param>
        /// <param name="stops">
        ///  a pointer to an array of
        ///    <see cref="Gsk.ColorStop"/> defining the gradient. Stops must be
        ///    specified in order. Color stops with offsets which
        ///    are smaller than the previous the offset (or 0,
        ///    for the first stop in the array) will be assigned
        ///    that offset. Color stops with offsets larger than `1`
        ///    will be assigned the offset `1`
        /// </param>
        public void AppendRadialGradient(Graphene.Rect bounds, Graphene.Point center, float hradius, float vradius, float start, float end, Gsk.ColorStop[] stops)
        {
        
            // Same stop marshalling and clamping rule as the other gradient methods. The count
            // passed is stops.Length.
            var stopsOwnedHandle = Gsk.Internal.ColorStopArrayOwnedHandle.Create(stops);
            Internal.Snapshot.AppendRadialGradient(Handle.DangerousGetHandle(), bounds.Handle, center.Handle, hradius, vradius, start, end, stopsOwnedHandle, (UIntPtr) stops.Length);
        }

        /// <summary>
        ///  Creates a <see cref="Gsk.RenderNode"/> that will create a repeating linear gradient with
        ///  the given geometry and color stops, and appends that to the current render node
        ///  of <em class="parameter"><code>snapshot</code></em>.
        ///  If the <code class="literal">bounds</code> is degenerate, that is its
        ///  width or height are 0 or less, this function will not add a render node.
        /// </summary>
        /// <param name="bounds">
        ///  The rectangle to render the gradient into
        /// </param>
        /// <param name="startPoint">
        ///  the point at which the linear gradient will begin
        /// </param>
        /// <param name="endPoint">
        ///  the point at which the linear gradient will finish
        /// </param>
        /// <param name="stops">
        ///  a pointer to an array of
        ///    <see cref="Gsk.ColorStop"/> defining the gradient. Stops must be
        ///    specified in order.
        ///    Color stops with offsets which are smaller than the
        ///    previous the offset (or 0, for the first stop in
        ///    the array) will be assigned that offset. Color
        ///    stops with offsets larger than `1` will be assigned
        ///    the offset `1`.
        /// </param>
        public void AppendRepeatingLinearGradient(Graphene.Rect bounds, Graphene.Point startPoint, Graphene.Point endPoint, Gsk.ColorStop[] stops)
        {
        
            // Same stop marshalling as AppendLinearGradient. Only the repeating node type differs.
            var stopsOwnedHandle = Gsk.Internal.ColorStopArrayOwnedHandle.Create(stops);
            Internal.Snapshot.AppendRepeatingLinearGradient(Handle.DangerousGetHandle(), bounds.Handle, startPoint.Handle, endPoint.Handle, stopsOwnedHandle, (UIntPtr) stops.Length);
        }

        /// <summary>
        ///  Creates a #GskRenderNode that will create a repeating radial gradient
        ///  with the given geometry and color stops and appends it to the current
        ///  render node of <em class="parameter"><code>snapshot</code></em>.
        /// </summary>
        /// <param name="bounds">
        ///  the rectangle to render the linear gradient into
        /// </param>
        /// <param name="center">
        ///  the center point of the gradient
        /// </param>
        /// <param name="hradius">
        ///  the horizontal radius
        /// </param>
        /// <param name="vradius">
        ///  the vertical radius
        /// </param>
        /// <param name="start">
        ///  the start as a number between 0 and 1
        /// </param>
        /// <param name="end">
        ///  the end as a number between 0 and 1
        /// </param>
        /// <param name="stops">
        ///  a pointer to an
        ///    array of <see cref="Gsk.ColorStop"/> defining the gradient. Stops
        ///    must be specified in order.
        ///    Color stops with offsets which are smaller than the
        ///    previous the offset (or 0, for the first stop in
        ///    the array) will be assigned that offset. Color stops
        ///    with offsets larger than `1` will be assigned the offset `1`
        /// </param>
        public void AppendRepeatingRadialGradient(Graphene.Rect bounds, Graphene.Point center, float hradius, float vradius, float start, float end, Gsk.ColorStop[] stops)
        {
        
            // Same stop marshalling as AppendRadialGradient. The count passed is stops.Length.
            var stopsOwnedHandle = Gsk.Internal.ColorStopArrayOwnedHandle.Create(stops);
            Internal.Snapshot.AppendRepeatingRadialGradient(Handle.DangerousGetHandle(), bounds.Handle, center.Handle, hradius, vradius, start, end, stopsOwnedHandle, (UIntPtr) stops.Length);
        }

        /// <summary>
        ///  Appends a node that will render the given <em class="parameter"><code>texture</code></em> into the area
        ///  given by <em class="parameter"><code>bounds</code></em>.
        /// </summary>
        /// <param name="texture">
        ///  the texture to render
        /// </param>
        /// <param name="filter">
        ///  the filter to use
        /// </param>
        /// <param name="bounds">
        ///  the bounds for the new node
        /// </param>
        [Version("4.10")]
        public void AppendScaledTexture(Gdk.Texture texture, Gsk.ScalingFilter filter, Graphene.Rect bounds)
        {
        
            Internal.Snapshot.AppendScaledTexture(Handle.DangerousGetHandle(), texture.Handle.DangerousGetHandle(), filter, bounds.Handle);
        }

        /// <summary>
        ///  Strokes the given <em class="parameter"><code>path</code></em> with the attributes given in <em class="parameter"><code>stroke</code></em> and
        ///  the color given in <em class="parameter"><code>color</code></em>.
        /// </summary>
        /// <param name="path">
        ///  path to stroke
        /// </param>
        /// <param name="stroke">
        ///  stroke attributes
        /// </param>
        /// <param name="color">
        ///  color to fill with
        /// </param>
        [Version("4.14")]
        public void AppendStroke(Gsk.Path path, Gsk.Stroke stroke, Gdk.RGBA color)
        {
        
            Internal.Snapshot.AppendStroke(Handle.DangerousGetHandle(), path.Handle, stroke.Handle, color.Handle);
        }

        /// <summary>
        ///  Appends a node that will render the given texture into the area
        ///  given by <em class="parameter"><code>bounds</code></em>. The node will take a reference to <em class="parameter"><code>texture</code></em>
        ///  that will be released when the node is destroyed.
        /// </summary>
        /// <param name="texture">
        ///  the texture to render
        /// </param>
        /// <param name="bounds">
        ///  the rectangle to render to
        /// </param>
        public void AppendTexture(Gdk.Texture texture, Graphene.Rect bounds)
        {
        
            Internal.Snapshot.AppendTexture(Handle.DangerousGetHandle(), texture.Handle.DangerousGetHandle(), bounds.Handle);
        }

        /// <summary>
        ///  Returns the render node that was constructed by <em class="parameter"><code>snapshot</code></em>
        ///  and frees the <em class="parameter"><code>snapshot</code></em>.
        /// </summary>
        /// <returns>
        ///  a newly-created <see cref="Gsk.RenderNode"/>
        ///  with all the nodes appended, or <code class="literal">null</code> if no nodes were added
        /// </returns>
        public Gsk.RenderNode FreeToNode()
        {
        
            // After this call the native snapshot is freed, so this wrapper must not be used for
            // further drawing.
            var result = Internal.Snapshot.FreeToNode(Handle.DangerousGetHandle());
            // A zero pointer (nothing was appended) comes back as null despite the non-nullable
            // return type, so callers need a null check.
            return result == IntPtr.Zero ? null! : new Gsk.RenderNode(result);
        }

        /// <summary>
        ///  Creates a <see cref="Gdk.Paintable"/> out of the current state of <em class="parameter"><code>snapshot</code></em> and
        ///  its render nodes.
        /// </summary>
        /// <returns>
        ///  a new <see cref="Gdk.Paintable"/> for the
        ///  given <em class="parameter"><code>snapshot</code></em> and frees the <em class="parameter"><code>snapshot</code></em> itself
        /// </returns>
        public Gdk.Paintable FreeToPaintable(Graphene.Size size)
        {
        
            // size is declared non-nullable, but null is still accepted here and sent to native as
            // a NULL pointer instead of throwing.
            Graphene.Internal.SizeHandle? sizeHandle = size?.Handle;
            if (sizeHandle == null) {
                sizeHandle = Graphene.Internal.SizeUnownedHandle.NullHandle;
            }
            // This frees the native snapshot. Any later call through this wrapper would act on a
            // freed object.
            var result = Internal.Snapshot.FreeToPaintable(Handle.DangerousGetHandle(), sizeHandle);
            // The nullable wrap is forced to non-null and returned as Gdk.Paintable, so any null
            // result reaches the caller unchanged.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gdk.PaintableHelper>(result, true)!;
        }

        /// <summary>
        ///  Pops the top render node and hands it to the current GL shader node as a texture.
        ///  It must be called exactly as many times as there are textures declared
        ///  for the shader pushed with <see cref="Gtk.Snapshot.PushGlShader(Gsk.GLShader, Graphene.Rect, GLib.Bytes)"/>.
        /// </summary>
        public void GlShaderPopTexture()
        {
        
            Internal.Snapshot.GlShaderPopTexture(Handle.DangerousGetHandle());
        }

        /// <summary>
        ///  Applies a perspective projection transform to <em class="parameter"><code>snapshot</code></em>
        ///  with the given <em class="parameter"><code>depth</code></em>.
        ///  The <em class="parameter"><code>depth</code></em> argument must be greater than zero.
        /// </summary>
        /// <param name="depth">
        ///  The distance of the z=0 plane from the viewer in pixels. Larger values
        ///    will make the effect more extreme, inside z=depth the scene will be
        ///    scaled up, outside it will be scaled down.
        /// </param>
        public void Perspective(float depth)
        {
        
            Internal.Snapshot.Perspective(Handle.DangerousGetHandle(), depth);
        }

        /// <summary>
        ///  Removes the top element from the stack of render nodes in <em class="parameter"><code>snapshot</code></em>.
        /// </summary>
        public void Pop()
        {
        
            // Each Push* call opens a level that Pop closes. PushCrossFade, PushBlend and PushMask
            // each need two Pop calls. Unbalanced pops leave the node stack in the wrong shape.
            Internal.Snapshot.Pop(Handle.DangerousGetHandle());
        }

        /// <summary>
        ///  Blends the two images behind and in front of the blend node together.
        /// </summary>
        /// <param name="blendMode">
        ///  a blend mode
        /// </param>
        public void PushBlend(Gsk.BlendMode blendMode)
        {
        
            // Closed by two Pop calls: the first ends the bottom image, the second ends the top
            // image that is blended over it.
            Internal.Snapshot.PushBlend(Handle.DangerousGetHandle(), blendMode);
        }

        /// <summary>
        ///  Blurs the child with a blur effect of a specified <em class="parameter"><code>radius</code></em>.
        /// </summary>
        /// <param name="radius">
        ///  the blur radius
        /// </param>
        public void PushBlur(double radius)
        {
        
            Internal.Snapshot.PushBlur(Handle.DangerousGetHandle(), radius);
        }

        /// <summary>
        ///  Clips all contents appended to the current render node to the area
        ///  defined by <em class="parameter"><code>bounds</code></em>. It is logically equivalent to using a
        ///  <see cref="Gsk.ClipNode"/>, but avoids allocating nodes.
        ///  If the <code class="literal">bounds</code> is degenerate, that is its
        ///  width or height are 0 or less, this function might discard
        ///  all following nodes until the corresponding
        ///  gtk_snapshot_pop() call.
        /// </summary>
        /// <param name="bounds">
        ///  the bounds for the clip
        /// </param>
        public void PushClip(Graphene.Rect bounds)
        {
        
            // A clip only affects nodes appended before its matching Pop.
            Internal.Snapshot.PushClip(Handle.DangerousGetHandle(), bounds.Handle);
        }

        /// <summary>
        ///  Modifies the colors of an image by applying an affine transformation
        ///  in RGB space.
        ///  In particular, the colors will be transformed by applying
        ///  <code class="literal">color = color_matrix * color + color_offset</code> for
        ///  each pixel. Colors will be unpremultiplied (if they aren't already)
        ///  before transforming, and premultiplied again afterwards.
        /// </summary>
        /// <param name="colorMatrix">
        ///  The color matrix
        /// </param>
        /// <param name="colorOffset">
        ///  The color offset to apply
        /// </param>
        public void PushColorMatrix(Graphene.Matrix colorMatrix, Graphene.Vec4 colorOffset)
        {
        
            Internal.Snapshot.PushColorMatrix(Handle.DangerousGetHandle(), colorMatrix.Handle, colorOffset.Handle);
        }

        /// <summary>
        ///  Modifies the colors of the following content according to the provided
        ///  component transfers, one per channel.
        /// </summary>
        /// <param name="red">
        ///  the description of the &quot;R&quot; channel
        /// </param>
        /// <param name="green">
        ///  the description of the &quot;G&quot; channel
        /// </param>
        /// <param name="blue">
        ///  the description of the &quot;B&quot; channel
        /// </param>
        /// <param name="alpha">
        ///  the description of the &quot;A&quot; channel
        /// </param>
        [Version("4.20")]
        public void PushComponentTransfer(Gsk.ComponentTransfer red, Gsk.ComponentTransfer green, Gsk.ComponentTransfer blue, Gsk.ComponentTransfer alpha)
        {
        
            Internal.Snapshot.PushComponentTransfer(Handle.DangerousGetHandle(), red.Handle, green.Handle, blue.Handle, alpha.Handle);
        }

        /// <summary>
        ///  Applies a compositing operation between what is already drawn and
        ///  the elements that are on the stack.
        /// </summary>
        /// <param name="op">
        ///  the Porter/Duff operation to use
        /// </param>
        /// <remarks>
        ///  See the &quot;Compositing And Blending Operators&quot; section of the [cairo documentation](https://www.cairographics.org/manual/cairo-cairo-t.html#cairo-operator-t)
        /// </remarks>
        [Version("4.22")]
        public void PushComposite(Gsk.PorterDuff op)
        {
        
            Internal.Snapshot.PushComposite(Handle.DangerousGetHandle(), op);
        }

        /// <summary>
        ///  Start a section that will be copied. You can then paste that section any number
        ///  of times via <see cref="Gtk.Snapshot.AppendPaste(Graphene.Rect, nuint)"/>.
        /// </summary>
        [Version("4.22")]
        public void PushCopy()
        {
        
            Internal.Snapshot.PushCopy(Handle.DangerousGetHandle());
        }

        /// <summary>
        ///  Blends together two images with the given <em class="parameter"><code>progress</code></em>. Until the first
        ///  call to gtk_snapshot_pop(), the start image will be rendered. After that call,
        ///  the <code class="literal">end_child</code> will be rendered with the progress
        ///  indicated by <em class="parameter"><code>progress</code></em>.
        /// </summary>
        /// <param name="progress">
        ///  a value between 0.0 and 1.0 that determines
        ///    how much of the second image is shown
        /// </param>
        public void PushCrossFade(double progress)
        {
        
            // Two Pop calls are required: the first ends the start image, the second ends the end
            // image. For example, progress 0.25 shows the end image at a quarter weight over the
            // start image.
            Internal.Snapshot.PushCrossFade(Handle.DangerousGetHandle(), progress);
        }

        /// <summary>
        ///  Fills a path using the given fill rule.
        /// </summary>
        /// <param name="path">
        ///  the path to fill
        /// </param>
        /// <param name="fillRule">
        ///  the fill rule to use.
        /// </param>
        [Version("4.14")]
        public void PushFill(Gsk.Path path, Gsk.FillRule fillRule)
        {
        
            // The pushed content up to the matching Pop is what gets drawn inside the filled path.
            Internal.Snapshot.PushFill(Handle.DangerousGetHandle(), path.Handle, fillRule);
        }

        /// <summary>
        ///  Push a set of render nodes created by running a [class@Gsk.GLShader].
        ///  Each pair of calls to gtk_snapshot_gl_shader_pop_texture() will return
        ///  the rendering of the child added between those calls.
        ///  <see cref="Gtk.Snapshot.GlShaderPopTexture()"/> must be called exactly as many times as there are
        ///  textures declared.
        /// </summary>
        /// <param name="shader">
        ///  the GL shader to use
        /// </param>
        /// <param name="bounds">
        ///  the rectangle to render the shader into
        /// </param>
        /// <param name="takeArgs">
        ///  a GBytes containing the uniform data for <em class="parameter"><code>shader</code></em>
        /// </param>
        public void PushGlShader(Gsk.GLShader shader, Graphene.Rect bounds, GLib.Bytes takeArgs)
        {
        
            // The uniform data is passed through UnownedCopy of its handle rather than the
            // caller's handle itself.
            Internal.Snapshot.PushGlShader(Handle.DangerousGetHandle(), shader.Handle.DangerousGetHandle(), bounds.Handle, takeArgs.Handle.UnownedCopy());
        }

        /// <summary>
        ///  Insert a &quot;reset point&quot; for the given rendering features.
        ///  By default, GTK will perform all requested effects in the current context.
        ///  This includes sorting by z order, opacity effects, backdrop capturing,
        ///  and blend modes.
        /// </summary>
        /// <param name="features">
        ///  The features to reset
        /// </param>
        [Version("4.22")]
        public void PushIsolation(Gsk.Isolation features)
        {
        
            Internal.Snapshot.PushIsolation(Handle.DangerousGetHandle(), features);
        }

        /// <summary>
        ///  Applies a <em class="parameter"><code>mask</code></em> to the bottom image.
        /// </summary>
        /// <param name="maskMode">
        ///  The mask mode to use
        /// </param>
        [Version("4.10")]
        public void PushMask(Gsk.MaskMode maskMode)
        {
        
            // Closed by two Pop calls: content up to the first one is the mask, and content up to
            // the second is the source that the mask is applied to.
            Internal.Snapshot.PushMask(Handle.DangerousGetHandle(), maskMode);
        }

        /// <summary>
        ///  Modifies the opacity of an image.
        /// </summary>
        /// <param name="opacity">
        ///  The opacity to use, between 0 and 1
        /// </param>
        public void PushOpacity(double opacity)
        {
        
            // Affects only content appended before the matching Pop.
            Internal.Snapshot.PushOpacity(Handle.DangerousGetHandle(), opacity);
        }

        /// <summary>
        ///  Creates a <see cref="Gsk.RenderNode"/> that will render its child repeatedly
        ///  to fill <em class="parameter"><code>bounds</code></em>.
        /// </summary>
        /// <param name="bounds">
        ///  The bounds to repeat the child in
        /// </param>
        /// <param name="childBounds">
        ///  a rectangle to use for
        ///    the child, or <code class="literal">null</code> to use the full child size.
        /// </param>
        public void PushRepeat(Graphene.Rect bounds, Graphene.Rect? childBounds)
        {
        
            // A null childBounds is sent to native as a NULL rectangle, which means the full child
            // size is used.
            Graphene.Internal.RectHandle? childBoundsHandle = childBounds?.Handle;
            if (childBoundsHandle == null) {
                childBoundsHandle = Graphene.Internal.RectUnownedHandle.NullHandle;
            }
            Internal.Snapshot.PushRepeat(Handle.DangerousGetHandle(), bounds.Handle, childBoundsHandle);
        }

        /// <summary>
        ///  Clips all contents appended to the current render node to the rounded rectangle.
        ///  It is logically equivalent to using a <see cref="Gsk.RoundedClipNode"/>, but avoids
        ///  allocating nodes.
        /// </summary>
        /// <param name="bounds">
        ///  the bounds for the clip
        /// </param>
        public void PushRoundedClip(Gsk.RoundedRect bounds)
        {
        
            Internal.Snapshot.PushRoundedClip(Handle.DangerousGetHandle(), bounds.Handle);
        }

        /// <summary>
        ///  Applies a shadow to an image.
        /// </summary>
        /// <param name="shadow">
        ///  the shadows to use
        /// </param>
        public void PushShadow(Gsk.Shadow[] shadow)
        {
        
            var shadowOwnedHandle = Gsk.Internal.ShadowArrayOwnedHandle.Create(shadow);
            // The shadow array must not be null, since its Length is read. The element count goes
            // separately to native, and an empty array passes 0.
            Internal.Snapshot.PushShadow(Handle.DangerousGetHandle(), shadowOwnedHandle, (UIntPtr) shadow.Length);
        }

        /// <summary>
        ///  Strokes a path with the attributes from <em class="parameter"><code>stroke</code></em>.
        /// </summary>
        /// <param name="path">
        ///  the path to stroke
        /// </param>
        /// <param name="stroke">
        ///  the stroke attributes
        /// </param>
        [Version("4.14")]
        public void PushStroke(Gsk.Path path, Gsk.Stroke stroke)
        {
        
            Internal.Snapshot.PushStroke(Handle.DangerousGetHandle(), path.Handle, stroke.Handle);
        }

        /// <summary>
        ///  Creates nodes for rendering the background of a themed element, using the CSS background
        ///  properties from the style and adds them to the current render node of <em class="parameter"><code>snapshot</code></em>.
        /// </summary>
        /// <param name="context">
        ///  the style context holding the CSS information for this render node
        /// </param>
        /// <param name="x">
        ///  X origin of the rectangle
        /// </param>
        /// <param name="y">
        ///  Y origin of the rectangle
        /// </param>
        /// <param name="width">
        ///  rectangle width
        /// </param>
        /// <param name="height">
        ///  rectangle height
        /// </param>
        public void RenderBackground(Gtk.StyleContext context, double x, double y, double width, double height)
        {
        
            Internal.Snapshot.RenderBackground(Handle.DangerousGetHandle(), context.Handle.DangerousGetHandle(), x, y, width, height);
        }

        /// <summary>
        ///  Creates a render node for the focus outline around the given rectangle and appends
        ///  it to the current render node of <em class="parameter"><code>snapshot</code></em>. The outline will follow the
        ///  shape of the rectangle, including rounded corners.
        /// </summary>
        /// <param name="context">
        ///  a <see cref="Gtk.StyleContext"/> providing the rounded rectangle
        /// </param>
        /// <param name="x">
        ///  X origin of the rectangle
        /// </param>
        /// <param name="y">
        ///  Y origin of the rectangle
        /// </param>
        /// <param name="width">
        ///  rectangle width
        /// </param>
        /// <param name="height">
        ///  rectangle height
        /// </param>
        public void RenderFocus(Gtk.StyleContext context, double x, double y, double width, double height)
        {
        
            Internal.Snapshot.RenderFocus(Handle.DangerousGetHandle(), context.Handle.DangerousGetHandle(), x, y, width, height);
        }

        /// <summary>
        ///  Creates nodes for rendering the frame of a themed element,
        ///  using the CSS border properties from the style, and adds them to the current render node
        ///  of <em class="parameter"><code>snapshot</code></em>.
        /// </summary>
        /// <param name="context">
        ///  the style context holding the CSS information for this render node
        /// </param>
        /// <param name="x">
        ///  X origin of the rectangle
        /// </param>
        /// <param name="y">
        ///  Y origin of the rectangle
        /// </param>
        /// <param name="width">
        ///  rectangle width
        /// </param>
        /// <param name="height">
        ///  rectangle height
        /// </param>
        public void RenderFrame(Gtk.StyleContext context, double x, double y, double width, double height)
        {
        
            Internal.Snapshot.RenderFrame(Handle.DangerousGetHandle(), context.Handle.DangerousGetHandle(), x, y, width, height);
        }

        /// <summary>
        ///  Draws a text caret using <em class="parameter"><code>snapshot</code></em> at the specified index of <em class="parameter"><code>layout</code></em>.
        /// </summary>
        /// <param name="context">
        ///  a <see cref="Gtk.StyleContext"/>
        /// </param>
        /// <param name="x">
        ///  X origin
        /// </param>
        /// <param name="y">
        ///  Y origin
        /// </param>
        /// <param name="layout">
        ///  the <see cref="Pango.Layout"/> of the text
        /// </param>
        /// <param name="index">
        ///  the index in the <see cref="Pango.Layout"/>
        /// </param>
        /// <param name="direction">
        ///  the text direction for the caret
        /// </param>
        public void RenderInsertionCursor(Gtk.StyleContext context, double x, double y, Pango.Layout layout, int index, Pango.Direction direction)
        {
        
            Internal.Snapshot.RenderInsertionCursor(Handle.DangerousGetHandle(), context.Handle.DangerousGetHandle(), x, y, layout.Handle.DangerousGetHandle(), index, direction);
        }

        /// <summary>
        ///  Creates a render node for rendering <em class="parameter"><code>layout</code></em> according to the style
        ///  information in <em class="parameter"><code>context</code></em>, and adds it to the current render node
        ///  in <em class="parameter"><code>snapshot</code></em>.
        /// </summary>
        /// <param name="context">
        ///  a <see cref="Gtk.StyleContext"/>
        /// </param>
        /// <param name="x">
        ///  X origin
        /// </param>
        /// <param name="y">
        ///  Y origin
        /// </param>
        /// <param name="layout">
        ///  the <see cref="Pango.Layout"/> to render
        /// </param>
        public void RenderLayout(Gtk.StyleContext context, double x, double y, Pango.Layout layout)
        {
        
            Internal.Snapshot.RenderLayout(Handle.DangerousGetHandle(), context.Handle.DangerousGetHandle(), x, y, layout.Handle.DangerousGetHandle());
        }

        /// <summary>
        ///  Restores the <em class="parameter"><code>snapshot</code></em> to the state saved by the matching
        ///  call to <see cref="Gtk.Snapshot.Save()"/> and removes that state from the stack
        ///  of saved states.
        /// </summary>
        public void Restore()
        {
        
            // Must pair with an earlier Save. Every transform applied since that Save is
            // discarded.
            Internal.Snapshot.Restore(Handle.DangerousGetHandle());
        }

        /// <summary>
        ///  Rotates the coordinate system of <em class="parameter"><code>snapshot</code></em> by <em class="parameter"><code>angle</code></em> degrees in the 2D space,
        ///  around the z axis.
        /// </summary>
        /// <param name="angle">
        ///  The rotation angle, in degrees clockwise around the z axis
        /// </param>
        public void Rotate(float angle)
        {
        
            // The angle is in degrees, clockwise with y pointing down. Rotate(90) turns the x axis
            // onto the y axis, so a point at (10, 0) ends up at (0, 10).
            Internal.Snapshot.Rotate(Handle.DangerousGetHandle(), angle);
        }

        /// <summary>
        ///  Rotates the coordinate system of <em class="parameter"><code>snapshot</code></em> by <em class="parameter"><code>angle</code></em> degrees around the <em class="parameter"><code>axis</code></em>
        ///  vector in the 3D space.
        /// </summary>
        /// <param name="angle">
        ///  The rotation angle, in degrees clockwise around the passed <em class="parameter"><code>axis</code></em> vector
        /// </param>
        /// <param name="axis">
        ///  The rotation axis for the 3D rotation
        /// </param>
        public void Rotate3d(float angle, Graphene.Vec3 axis)
        {
        
            Internal.Snapshot.Rotate3d(Handle.DangerousGetHandle(), angle, axis.Handle);
        }

        /// <summary>
        ///  Makes a copy of the current state of <em class="parameter"><code>snapshot</code></em> and saves it to an
        ///  internal stack of saved states for <em class="parameter"><code>snapshot</code></em>.
        /// </summary>
        public void Save()
        {
        
            // Use this before transforms that should apply to only part of the drawing, and
            // Restore afterwards to undo them.
            Internal.Snapshot.Save(Handle.DangerousGetHandle());
        }

        /// <summary>
        ///  Scales the coordinate system in the <em class="parameter"><code>snapshot</code></em>.
        ///  For 3D scaling, use <see cref="Gtk.Snapshot.Scale3d(float, float, float)"/>.
        /// </summary>
        /// <param name="factorX">
        ///  scaling factor on the X axis
        /// </param>
        /// <param name="factorY">
        ///  scaling factor on the Y axis
        /// </param>
        public void Scale(float factorX, float factorY)
        {
        
            // Transforms apply to content appended afterwards, and order matters. After Scale(2,
            // 2) then Translate((10, 0)), a point at (5, 0) lands at (30, 0). With the opposite
            // order it lands at (20, 0).
            Internal.Snapshot.Scale(Handle.DangerousGetHandle(), factorX, factorY);
        }

        /// <summary>
        ///  Scales <em class="parameter"><code>snapshot</code></em> in 3-dimensional space by the given factors.
        ///  Use <see cref="Gtk.Snapshot.Scale(float, float)"/> if you only need 2-dimensional scaling.
        /// </summary>
        /// <param name="factorX">
        ///  scaling factor on the X axis
        /// </param>
        /// <param name="factorY">
        ///  scaling factor on the Y axis
        /// </param>
        /// <param name="factorZ">
        ///  scaling factor on the Z axis
        /// </param>
        public void Scale3d(float factorX, float factorY, float factorZ)
        {
        
            Internal.Snapshot.Scale3d(Handle.DangerousGetHandle(), factorX, factorY, factorZ);
        }

        /// <summary>
        ///  Returns the render node that was constructed
        ///  by <em class="parameter"><code>snapshot</code></em>.
        ///  The contents of <em class="parameter"><code>snapshot</code></em> are reset by this function, so you can&apos;t use
        ///  <see cref="Gtk.Snapshot"/> again. Use the returned value as the starting point to construct
        ///  a new snapshot to reuse. Typically, you&apos;ll use that pattern to do incremental
        ///  updates to render trees, like an undo stack.
        /// </summary>
        /// <returns>
        ///  the constructed <see cref="Gsk.RenderNode"/> or
        ///  <code class="literal">null</code> if no nodes were added to the <em class="parameter"><code>snapshot</code></em>
        /// </returns>
        public Gsk.RenderNode ToNode()
        {
        
            // Unlike FreeToNode, the native snapshot survives this call but its recorded content
            // is reset.
            var result = Internal.Snapshot.ToNode(Handle.DangerousGetHandle());
            // Yields null when nothing was recorded, even though the return type is non-nullable.
            return result == IntPtr.Zero ? null! : new Gsk.RenderNode(result);
        }

        /// <summary>
        ///  Creates a <see cref="Gdk.Paintable"/> that renders the <em class="parameter"><code>snapshot</code></em>
        ///  content that was recorded in the snapshot.
        ///  The snapshot content gets reset by this function, so you can&apos;t
        ///  use <see cref="Gtk.Snapshot"/> again. Use the returned value as the starting
        ///  point to construct a new snapshot to reuse. Typically, you&apos;ll
        ///  use that pattern to do incremental updates to render trees, like
        ///  an undo stack.
        /// </summary>
        /// <returns>
        ///  a new <see cref="Gdk.Paintable"/> with the recorded contents
        ///  of the <em class="parameter"><code>snapshot</code></em>
        /// </returns>
        public Gdk.Paintable ToPaintable(Graphene.Size size)
        {
        
            // As in FreeToPaintable, a null size becomes a native NULL pointer.
            Graphene.Internal.SizeHandle? sizeHandle = size?.Handle;
            if (sizeHandle == null) {
                sizeHandle = Graphene.Internal.SizeUnownedHandle.NullHandle;
            }
            // Resets the recorded content. Later appends start an empty recording.
            var result = Internal.Snapshot.ToPaintable(Handle.DangerousGetHandle(), sizeHandle);
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gdk.PaintableHelper>(result, true)!;
        }

        /// <summary>
        ///  Transforms the coordinate system of <em class="parameter"><code>snapshot</code></em>
        ///  with the given <em class="parameter"><code>transform</code></em>.
        /// </summary>
        /// <param name="transform">
        ///  the transform to apply
        /// </param>
        public void Transform(Gsk.Transform? transform)
        {
        
            // A null transform is sent as a native NULL, which Gsk treats as the identity, so the
            // coordinate system stays unchanged.
            Gsk.Internal.TransformHandle? transformHandle = transform?.Handle;
            if (transformHandle == null) {
                transformHandle = Gsk.Internal.TransformUnownedHandle.NullHandle;
            }
            Internal.Snapshot.Transform(Handle.DangerousGetHandle(), transformHandle);
        }

        /// <summary>
        ///  Multiplies the current transformation matrix of <em class="parameter"><code>snapshot</code></em>
        ///  with <em class="parameter"><code>matrix</code></em>.
        /// </summary>
        /// <param name="matrix">
        ///  the matrix to multiply with the current transformation matrix.
        /// </param>
        public void TransformMatrix(Graphene.Matrix matrix)
        {
        
            // The matrix is multiplied into the current transform, so it composes with any earlier
            // Translate, Scale or Rotate instead of replacing them.
            Internal.Snapshot.TransformMatrix(Handle.DangerousGetHandle(), matrix.Handle);
        }

        /// <summary>
        ///  Translates <em class="parameter"><code>snapshot</code></em> by <em class="parameter"><code>point</code></em>.
        ///  For 3D translation, use <see cref="Gtk.Snapshot.Translate3d(Graphene.Point3D)"/>.
        /// </summary>
        /// <param name="point">
        ///  the point to translate the snapshot by.
        /// </param>
        public void Translate(Graphene.Point point)
        {
        
            // Shifts content appended afterwards. After Translate((10, 20)), a rectangle appended
            // at (0, 0) is drawn at (10, 20).
            Internal.Snapshot.Translate(Handle.DangerousGetHandle(), point.Handle);
        }

        /// <summary>
        ///  Translates <em class="parameter"><code>snapshot</code></em> in 3-dimensional space by <em class="parameter"><code>point</code></em>.
        ///  Use <see cref="Gtk.Snapshot.Translate(Graphene.Point)"/> if you only need 2-dimensional translation.
        /// </summary>
        /// <param name="point">
        ///  the point to translate the snapshot by.
        /// </param>
        public void Translate3d(Graphene.Point3D point)
        {
        
            Internal.Snapshot.Translate3d(Handle.DangerousGetHandle(), point.Handle);
        }
    }

    /// <summary><para>
    ///  The <see cref="Gtk.SnapshotClass"/> class is a representation of the C <see cref="Gtk.Snapshot"/> class struct.</para></summary>
    public sealed class SnapshotClass
    {
        /// <summary>
        /// Equality and hashing both go through this handle.
        /// </summary>
        public Gtk.Internal.SnapshotClassOwnedHandle Handle { get; }

        public SnapshotClass(Gtk.Internal.SnapshotClassOwnedHandle handle) => Handle = handle;

        public bool Equals(SnapshotClass? other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Equality is delegated to the handle's Equals, so two wrapper objects compare equal
            // whenever their handles do.
            return Handle.Equals(other.Handle);
        }

        public override bool Equals(object? obj) => (ReferenceEquals(this, obj) || (obj is SnapshotClass o && Equals(o)));

        /// <summary>
        /// Uses the same handle as Equals, which keeps hashing consistent with equality.
        /// </summary>
        public override int GetHashCode() => Handle.GetHashCode();
    }

#pragma warning restore SA1300
#pragma warning restore SA1600
#pragma warning restore SA1649
}
