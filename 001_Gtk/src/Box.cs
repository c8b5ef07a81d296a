/*
 * Wraps a native GTK box widget for C#, forwarding each member to a native function through the
 * raw pointer held in Handle, so the managed object keeps no layout state of its own. Instances
 * come from New, NewWithProperties, the obsolete params constructor, or InstanceFactory.Create for
 * pointers supplied by the instance wrapper. Each of these paths registers a toggle reference with
 * the instance cache, and the paths that create a new native object also sink and release its
 * initial reference. Accessible, buildable and orientable members call the shared interface
 * functions, while box members call box-specific ones. BoxClass separately wraps an owned handle
 * to the class structure.
 */
#pragma warning disable CS1591
using System;

namespace Gtk
{

	/// <summary>
	/// <para>Gtk.Box — A box widget</para>
	/// <para>
	/// GtkBox is a container widget that arranges its children in a row or column.
	/// It uses the GtkOrientable interface to control the direction of the box.
	/// </para>
	/// <para>
	/// It allows you to set a spacing value, which adds extra space between children.
	/// Additionally, you can set the "homogeneous" property to ensure all children get equal space.
	/// </para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.BoxHandle>]
	public class Box : Gtk.Widget, Gtk.Accessible, GObject.InstanceFactory, Gtk.Buildable, Gtk.ConstraintTarget, Gtk.Orientable
	{
		#region Constructors

		/// <summary>
		/// Wraps an existing handle without touching reference counts; CreateInstance and the
		/// factory do that bookkeeping after calling this constructor.
		/// </summary>
		protected internal Box(Gtk.Internal.BoxHandle handle) : base(handle)
		{
		}
#pragma warning disable CS0612 // Type or member is obsolete
		/// <summary>
		/// The native object must exist before the managed one, so CreateLegacy returns the handle
		/// together with a Setup step that receives the managed object and repeats the toggle-ref,
		/// sink and unref sequence of CreateInstance.
		/// </summary>
		[System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
		public Box(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
		{ }

		[System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected Box(GObject.CreationData data): base(data)
		{ }
		
		/// <summary>
		/// The arguments go to the generic GObject constructor for this GType, and the resulting
		/// pointer then follows the same ownership sequence as New.
		/// </summary>
		public static Gtk.Box NewWithProperties(GObject.ConstructArgument[] constructArguments)
		{
			return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
		}

		/// <summary>
		/// Delegates to the wrapper, which receives the ownsHandle flag; unlike New, no reference
		/// is sunk or released here.
		/// </summary>
		public static new Gtk.Box NewFromPointer(nint ptr, bool ownsHandle)
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Box>(ptr, ownsHandle);
		}

		/// <summary>
		/// Spacing is passed through unchanged, so New(Orientation.Horizontal, 6) asks the native
		/// box for 6 between neighbouring children.
		/// </summary>
		public static Gtk.Box New(Gtk.Orientation orientation, int spacing)
		{
			return CreateInstance(Gtk.Internal.Box.New(orientation, spacing));
		}

		/// <summary>
		/// Order matters here. The toggle reference is registered first, then RefSink claims the
		/// floating reference a new widget starts with, and Unref drops the reference returned by
		/// construction; unreffing before the cache holds a reference could finalize the object.
		/// </summary>
		private static Gtk.Box CreateInstance(nint ptr)
		{
			var instance = new Gtk.Box(new Gtk.Internal.BoxHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			GObject.Internal.Object.RefSink(ptr);
			GObject.Internal.Object.Unref(ptr);
			return instance;
		}


		
		/// <summary>
		/// No managed instance exists yet at this point, so no reference work can happen here;
		/// Setup defers that work until the managed object is available.
		/// </summary>
		private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
		{
			var handle = new Gtk.Internal.BoxHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
			return new GObject.CreationData
			{ 
				Handle = handle,
				Setup = obj =>
				{
					GObject.Internal.InstanceCache.AddToggleRef(obj);
					// Setup only receives the managed object, so the raw pointer is read back from
					// its handle for the sink and unref calls.
					var ptr = obj.Handle.DangerousGetHandle();
					GObject.Internal.Object.RefSink(ptr);
					GObject.Internal.Object.Unref(ptr);
				},
			};
		}
		
		public static new GObject.Type GetGType() => Gtk.Internal.Box.GetGType();

		/// <summary>
		/// Builds a wrapper for a pointer supplied by the instance wrapper; the ownership flag is
		/// ignored and only the toggle reference is added, with no sink or unref.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.Box(new Gtk.Internal.BoxHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
#pragma warning restore CS0612 // Type or member is obsolete

		#endregion
		#region GTKInterface

		/// <inheritdoc cref="Gtk.Accessible.Announce(string message, Gtk.AccessibleAnnouncementPriority priority)"/>
		[Version("4.14")]
		public void Announce(string message, AccessibleAnnouncementPriority priority)
		{
			// The message is converted to an owned UTF-8 handle that the using declaration
			// releases when the method returns, after the native call has finished with it.
			using var messageOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(message);
			
			Gtk.Internal.Accessible.Announce(this.Handle.DangerousGetHandle(), messageOwnedHandle, priority);
		}

		/// <inheritdoc cref="Gtk.Accessible.GetAccessibleId()"/>
		[Version("4.22")]
		public string GetAccessibleId()
		{
			var result = Gtk.Internal.Accessible.GetAccessibleId(this.Handle.DangerousGetHandle());
			// ConvertToString turns the native UTF-8 result into a managed string.
			return result.ConvertToString();
		}

		/// <inheritdoc cref="Gtk.Accessible.GetAccessibleParent()"/>
		[Version("4.10")]
		public Gtk.Accessible? GetAccessibleParent()
		{
			var result = Gtk.Internal.Accessible.GetAccessibleParent(this.Handle.DangerousGetHandle());
			// The true flag passes ownership of the returned reference to the wrapper, and the
			// result is typed as AccessibleHelper.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(result, true);
		}

		/// <inheritdoc cref="Gtk.Accessible.GetAccessibleRole()"/>
		public Gtk.AccessibleRole GetAccessibleRole()
		{
			var result = Gtk.Internal.Accessible.GetAccessibleRole(this.Handle.DangerousGetHandle());
			return result;
		}

		/// <inheritdoc cref="Gtk.Accessible.GetAtContext()"/>
		[Version("4.10")]
		public Gtk.ATContext? GetAtContext()
		{
			var result = Gtk.Internal.Accessible.GetAtContext(this.Handle.DangerousGetHandle());
			return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.ATContext>(result, true);
		}

		/// <inheritdoc cref="Gtk.Accessible.GetBounds(out int x, out int y, out int width, out int height)"/>
		[Version("4.10")]
		public bool GetBounds(out int x, out int y, out int width, out int height)
		{
			// The native call writes the four out values; the bool result reports whether bounds
			// were available.
			var result = Gtk.Internal.Accessible.GetBounds(this.Handle.DangerousGetHandle(), out x, out y, out width, out height);
			return result;
		}

		/// <inheritdoc cref="Gtk.Accessible.GetFirstAccessibleChild()"/>
		[Version("4.10")]
		public Gtk.Accessible? GetFirstAccessibleChild()
		{
			var result = Gtk.Internal.Accessible.GetFirstAccessibleChild(this.Handle.DangerousGetHandle());
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(result, true);
		}

		/// <inheritdoc cref="Gtk.Accessible.GetNextAccessibleSibling()"/>
		[Version("4.10")]
		public Gtk.Accessible? GetNextAccessibleSibling()
		{
			var result = Gtk.Internal.Accessible.GetNextAccessibleSibling(this.Handle.DangerousGetHandle());
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gtk.AccessibleHelper>(result, true);
		}

		/// <inheritdoc cref="Gtk.Accessible.GetPlatformState(Gtk.AccessiblePlatformState state)"/>
		[Version("4.10")]
		public bool GetPlatformState(AccessiblePlatformState state)
		{
			var result = Gtk.Internal.Accessible.GetPlatformState(this.Handle.DangerousGetHandle(), state);
			return result;
		}

		/// <inheritdoc cref="Gtk.Accessible.ResetProperty(Gtk.AccessibleProperty property)"/>
		public void ResetProperty(AccessibleProperty property)
		{
			Gtk.Internal.Accessible.ResetProperty(this.Handle.DangerousGetHandle(), property);
		}

		/// <inheritdoc cref="Gtk.Accessible.ResetRelation(Gtk.AccessibleRelation relation)"/>
		public void ResetRelation(AccessibleRelation relation)
		{
			Gtk.Internal.Accessible.ResetRelation(this.Handle.DangerousGetHandle(), relation);
		}

		/// <inheritdoc cref="Gtk.Accessible.ResetState(Gtk.AccessibleState state)"/>
		public void ResetState(AccessibleState state)
		{
			Gtk.Internal.Accessible.ResetState(this.Handle.DangerousGetHandle(), state);
		}

		/// <inheritdoc cref="Gtk.Accessible.SetAccessibleParent(Gtk.Accessible? parent, Gtk.Accessible? nextSibling)"/>
		[Version("4.10")]
		public void SetAccessibleParent(Gtk.Accessible? parent, Gtk.Accessible? nextSibling)
		{
			// A null parent or sibling is sent as a zero pointer. Non-null arguments are cast to
			// GObject.Object to reach their handle, so an Accessible implementation that does not
			// derive from it throws InvalidCastException.
			Gtk.Internal.Accessible.SetAccessibleParent(this.Handle.DangerousGetHandle(), parent is not null ? ((GObject.Object) parent).Handle.DangerousGetHandle() : IntPtr.Zero, nextSibling is not null ? ((GObject.Object) nextSibling).Handle.DangerousGetHandle() : IntPtr.Zero);
		}

		/// <inheritdoc cref="Gtk.Accessible.UpdateNextAccessibleSibling(Gtk.Accessible newSibling)"/>
		[Version("4.10")]
		public void UpdateNextAccessibleSibling(Gtk.Accessible? newSibling)
		{
			// Uses the same null-to-zero mapping and the same cast rule as SetAccessibleParent.
			Gtk.Internal.Accessible.UpdateNextAccessibleSibling(this.Handle.DangerousGetHandle(), newSibling is not null ? ((GObject.Object) newSibling).Handle.DangerousGetHandle() : IntPtr.Zero);
		}

		/// <inheritdoc cref="Gtk.Accessible.UpdatePlatformState(Gtk.AccessiblePlatformState state)"/>
		[Version("4.18")]
		public void UpdatePlatformState(AccessiblePlatformState state)
		{
			Gtk.Internal.Accessible.UpdatePlatformState(this.Handle.DangerousGetHandle(), state);
		}

		/// <inheritdoc cref="Gtk.Buildable.GetBuildableId()"/>
		public string GetBuildableId()
		{
			var result = Gtk.Internal.Buildable.GetBuildableId(this.Handle.DangerousGetHandle());
			return result.ConvertToString();
		}

		/// <inheritdoc cref="Gtk.Orientable.GetOrientation()"/>
		public Gtk.Orientation GetOrientation()
		{
			var result = Gtk.Internal.Orientable.GetOrientation(this.Handle.DangerousGetHandle());
			return result;
		}

		/// <inheritdoc cref="Gtk.Orientable.SetOrientation(Gtk.Orientation orientation)"/>
		public void SetOrientation(Gtk.Orientation orientation)
		{
			Gtk.Internal.Orientable.SetOrientation(this.Handle.DangerousGetHandle(), orientation);
		}
		
		/// <summary>
		/// The getter calls the native accessor directly, while the setter goes through the
		/// property definition declared on Accessible.
		/// </summary>
		public Gtk.AccessibleRole AccessibleRole
		{
			get
			{
				return Gtk.Internal.Accessible.GetAccessibleRole(this.Handle.DangerousGetHandle());
			}
			set
			{
				Gtk.Accessible.AccessibleRolePropertyDefinition.Set(this, value);
			}
		}

		/// <summary>
		/// As an explicit implementation, this is reachable only through an Orientable reference;
		/// code holding a Box uses GetOrientation and SetOrientation, which call the same native
		/// functions.
		/// </summary>
		Gtk.Orientation Gtk.Orientable.Orientation
		{
			get
			{
				return Gtk.Internal.Orientable.GetOrientation(this.Handle.DangerousGetHandle());
			}
			set
			{
				Gtk.Internal.Orientable.SetOrientation(this.Handle.DangerousGetHandle(), value);
			}
		}

		#endregion
		#region Methods

		/// <inheritdoc cref="Gtk.Internal.Box.Append(nint box, nint child)"/>
		public void Append(Gtk.Widget child)
		{
			// Both handles are passed raw, and a null child throws NullReferenceException before
			// the native call because its Handle is dereferenced.
			Gtk.Internal.Box.Append(this.Handle.DangerousGetHandle(), child.Handle.DangerousGetHandle());
		}

		/// <inheritdoc cref="Gtk.Internal.Box.GetBaselineChild(nint box)"/>
		[Version("4.12")]
		public int GetBaselineChild()
		{
			return Gtk.Internal.Box.GetBaselineChild(this.Handle.DangerousGetHandle());
		}

		/// <inheritdoc cref="Gtk.Internal.Box.GetBaselinePosition(nint box)"/>
		public Gtk.BaselinePosition GetBaselinePosition()
		{
			return Gtk.Internal.Box.GetBaselinePosition(this.Handle.DangerousGetHandle());
		}

		/// <inheritdoc cref="Gtk.Internal.Box.GetHomogeneous(nint box)"/>
		public bool GetHomogeneous()
		{
			return Gtk.Internal.Box.GetHomogeneous(this.Handle.DangerousGetHandle());
		}

		/// <inheritdoc cref="Gtk.Internal.Box.GetSpacing(nint box)"/>
		public int GetSpacing()
		{
			return Gtk.Internal.Box.GetSpacing(this.Handle.DangerousGetHandle());
		}

		/// <inheritdoc cref="Gtk.Internal.Box.InsertChildAfter(nint box, nint child, nint sibling)"/>
		public void InsertChildAfter(Gtk.Widget child, Gtk.Widget? sibling)
		{
			// A null sibling becomes a zero pointer, which GTK treats as inserting the child at
			// the start of the box.
			Gtk.Internal.Box.InsertChildAfter(this.Handle.DangerousGetHandle(), child.Handle.DangerousGetHandle(), sibling is not null ? sibling.Handle.DangerousGetHandle() : IntPtr.Zero);
		}

		/// <inheritdoc cref="Gtk.Internal.Box.Prepend(nint box, nint child)"/>
		public void Prepend(Gtk.Widget child)
		{
			Gtk.Internal.Box.Prepend(this.Handle.DangerousGetHandle(), child.Handle.DangerousGetHandle());
		}

		/// <inheritdoc cref="Gtk.Internal.Box.Remove(nint box, nint child)"/>
		public void Remove(Gtk.Widget child)
		{
			Gtk.Internal.Box.Remove(this.Handle.DangerousGetHandle(), child.Handle.DangerousGetHandle());
		}

		/// <inheritdoc cref="Gtk.Internal.Box.ReorderChildAfter(nint box, nint child, nint sibling)"/>
		public void ReorderChildAfter(Gtk.Widget child, Gtk.Widget? sibling)
		{
			// As with InsertChildAfter, a null sibling moves the child to the first position.
			Gtk.Internal.Box.ReorderChildAfter(this.Handle.DangerousGetHandle(), child.Handle.DangerousGetHandle(), sibling is not null ? sibling.Handle.DangerousGetHandle() : IntPtr.Zero);
		}

		/// <inheritdoc cref="Gtk.Internal.Box.SetBaselineChild(nint box, int child)"/>
		[Version("4.12")]
		public void SetBaselineChild(int child)
		{
			// The int is a child index passed to native code without any range check on the
			// managed side.
			Gtk.Internal.Box.SetBaselineChild(this.Handle.DangerousGetHandle(), child);
		}

		/// <inheritdoc cref="Gtk.Internal.Box.SetBaselinePosition(nint box, Gtk.BaselinePosition position)"/>
		public void SetBaselinePosition(Gtk.BaselinePosition position)
		{
			Gtk.Internal.Box.SetBaselinePosition(this.Handle.DangerousGetHandle(), position);
		}

		/// <inheritdoc cref="Gtk.Internal.Box.SetHomogeneous(nint box, bool homogeneous)"/>
		public void SetHomogeneous(bool homogeneous)
		{
			Gtk.Internal.Box.SetHomogeneous(this.Handle.DangerousGetHandle(), homogeneous);
		}

		/// <inheritdoc cref="Gtk.Internal.Box.SetSpacing(nint box, int spacing)"/>
		public void SetSpacing(int spacing)
		{
			Gtk.Internal.Box.SetSpacing(this.Handle.DangerousGetHandle(), spacing);
		}


		/// <summary>
		/// These properties mirror the Get and Set methods and read the native value on every
		/// access; nothing is cached in managed memory.
		/// </summary>
		public int BaselineChild
		{
			get
			{
				return Gtk.Internal.Box.GetBaselineChild(this.Handle.DangerousGetHandle());
			}
			set
			{
				Gtk.Internal.Box.SetBaselineChild(this.Handle.DangerousGetHandle(), value);
			}
		}

		public Gtk.BaselinePosition BaselinePosition
		{
			get
			{
				return Gtk.Internal.Box.GetBaselinePosition(this.Handle.DangerousGetHandle());
			}
			set
			{
				Gtk.Internal.Box.SetBaselinePosition(this.Handle.DangerousGetHandle(), value);
			}
		}

		public bool Homogeneous
		{
			get
			{
				return Gtk.Internal.Box.GetHomogeneous(this.Handle.DangerousGetHandle());
			}
			set
			{
				Gtk.Internal.Box.SetHomogeneous(this.Handle.DangerousGetHandle(), value);
			}
		}

		public int Spacing
		{
			get
			{
				return Gtk.Internal.Box.GetSpacing(this.Handle.DangerousGetHandle());
			}
			set
			{
				Gtk.Internal.Box.SetSpacing(this.Handle.DangerousGetHandle(), value);
			}
		}

		/// <summary>
		/// Each definition pairs the native property name with the managed property name for
		/// name-based property access.
		/// </summary>
		public static readonly GObject.Property<int, Gtk.Box> BaselineChildPropertyDefinition = new GObject.Property<int, Gtk.Box>("baseline-child", "BaselineChild");
		public static readonly GObject.Property<Gtk.BaselinePosition, Gtk.Box> BaselinePositionPropertyDefinition = new GObject.Property<Gtk.BaselinePosition, Gtk.Box>("baseline-position", "BaselinePosition");
		public static readonly GObject.Property<bool, Gtk.Box> HomogeneousPropertyDefinition = new GObject.Property<bool, Gtk.Box>("homogeneous", "Homogeneous");
		public static readonly GObject.Property<int, Gtk.Box> SpacingPropertyDefinition = new GObject.Property<int, Gtk.Box>("spacing", "Spacing");


		#endregion
	}
	

	/// <summary>
	/// Holds an owned handle to the native class structure; the parameterless constructor allocates
	/// a new one through Create.
	/// </summary>
	public sealed class BoxClass
	{
		public Gtk.Internal.BoxClassOwnedHandle Handle { get; }

		public BoxClass(Gtk.Internal.BoxClassOwnedHandle handle)
		{
			Handle = handle;
		}

		public BoxClass() : this(Gtk.Internal.BoxClassOwnedHandle.Create())
		{ }

		/// <summary>
		/// Reference-equal instances short-circuit; otherwise two wrappers are equal when their
		/// handles compare equal. GetHashCode uses the same handle, so equal wrappers hash alike.
		/// </summary>
		public bool Equals(BoxClass? other)
		{
			if (other is null) return false;
			if (this == other) return true;
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj)
		{
			// The reference check comes first, and after it only another BoxClass can be equal, so
			// null or any other type returns false.
			if (this == obj) return true;
			return obj is BoxClass other && Equals(other);
		}

		public override int GetHashCode()
		{
			return this.Handle.GetHashCode();
		}
	}
}
