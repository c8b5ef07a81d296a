/*
 * Wraps a native GTK box layout manager and forwards every member to native functions through the
 * raw pointer in Handle. Creation mirrors the box widget wrapper, except that no RefSink is
 * called: after the toggle reference is registered, the construction reference is released.
 * Orientation goes through the shared orientable functions, and baseline, homogeneous and spacing
 * go through layout-specific ones, except the Spacing property, which uses its property
 * definition. BoxLayoutClass wraps an owned handle to the class structure.
 */
#pragma warning disable CS1591

namespace Gtk
{

	/// <summary>
	/// <para>Gtk.BoxLayout — A layout manager that arranges children in a single row or column</para>
	/// <para>
	/// Organizes child widgets in a row or column,
	/// mimics the behavior of GtkBox without direct use.
	/// </para>
	/// </summary>
	[GObject.HandleAttribute<Gtk.Internal.BoxLayoutHandle>]
	public class BoxLayout : Gtk.LayoutManager, GObject.InstanceFactory, Gtk.Orientable
	{
		#region Constructors

		/// <summary>
		/// Wraps an existing handle without reference bookkeeping; callers such as CreateInstance
		/// and the factory add the toggle reference afterwards.
		/// </summary>
		protected internal BoxLayout(Gtk.Internal.BoxLayoutHandle handle) : base(handle)
		{
		}
#pragma warning disable CS0612 // Type or member is obsolete
		[System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
		public BoxLayout(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
		{ }

		[System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected BoxLayout(GObject.CreationData data): base(data)
		{ }
		
		public static Gtk.BoxLayout NewWithProperties(GObject.ConstructArgument[] constructArguments)
		{
			return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
		}

		/// <summary>
		/// Delegates to the wrapper with the ownsHandle flag; no unref happens on this path.
		/// </summary>
		public static new Gtk.BoxLayout NewFromPointer(nint ptr, bool ownsHandle)
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.BoxLayout>(ptr, ownsHandle);
		}

		public static Gtk.BoxLayout New(Gtk.Orientation orientation)
		{
			return CreateInstance(Gtk.Internal.BoxLayout.New(orientation));
		}

		/// <summary>
		/// The toggle reference is registered before Unref drops the reference returned by
		/// construction, so the object is never left without a reference in between. Unlike the
		/// widget path, nothing is sunk here.
		/// </summary>
		private static Gtk.BoxLayout CreateInstance(nint ptr)
		{
			var instance = new Gtk.BoxLayout(new Gtk.Internal.BoxLayoutHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			GObject.Internal.Object.Unref(ptr);
			return instance;
		}


		
		/// <summary>
		/// The native object is created up front, and Setup performs the toggle-ref and unref once
		/// the managed instance exists.
		/// </summary>
		private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
		{
			var handle = new Gtk.Internal.BoxLayoutHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
			return new GObject.CreationData
			{ 
				Handle = handle,
				Setup = obj =>
				{
					GObject.Internal.InstanceCache.AddToggleRef(obj);
					GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
				},
			};
		}
		
		public static new GObject.Type GetGType() => Gtk.Internal.BoxLayout.GetGType();

		/// <summary>
		/// Wraps a pointer supplied by the instance wrapper, ignoring the ownership flag and adding
		/// only the toggle reference.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool _)
		{
			var instance = new Gtk.BoxLayout(new Gtk.Internal.BoxLayoutHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(instance);
			return instance;
		}
#pragma warning restore CS0612 // Type or member is obsolete

		#endregion
		#region GTKInterface

		/// <inheritdoc cref="Gtk.Orientable.GetOrientation()"/>
		public Gtk.Orientation GetOrientation()
		{
			return Gtk.Internal.Orientable.GetOrientation(this.Handle.DangerousGetHandle());
		}

		/// <inheritdoc cref="Gtk.Orientable.SetOrientation(Gtk.Orientation orientation)"/>
		public void SetOrientation(Gtk.Orientation orientation)
		{
			Gtk.Internal.Orientable.SetOrientation(this.Handle.DangerousGetHandle(), orientation);
		}

		/// <summary>
		/// As an explicit implementation, this is only visible through an Orientable reference; the
		/// public GetOrientation and SetOrientation call the same native functions.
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

		/// <inheritdoc cref="Gtk.Internal.BoxLayout.GetBaselineChild(nint box)"/>
		[Version("4.12")]
		public int GetBaselineChild()
		{
			return Gtk.Internal.BoxLayout.GetBaselineChild(this.Handle.DangerousGetHandle());
		}

		/// <inheritdoc cref="Gtk.Internal.BoxLayout.GetBaselinePosition(nint box)"/>
		public Gtk.BaselinePosition GetBaselinePosition()
		{
			return Gtk.Internal.BoxLayout.GetBaselinePosition(this.Handle.DangerousGetHandle());
		}

		/// <inheritdoc cref="Gtk.Internal.BoxLayout.GetHomogeneous(nint box)"/>
		public bool GetHomogeneous()
		{
			return Gtk.Internal.BoxLayout.GetHomogeneous(this.Handle.DangerousGetHandle());
		}

		/// <inheritdoc cref="Gtk.Internal.BoxLayout.GetSpacing(nint box)"/>
		public uint GetSpacing()
		{
			// Spacing here is unsigned, so negative values cannot be expressed; SetSpacing(6)
			// requests 6 between children.
			return Gtk.Internal.BoxLayout.GetSpacing(this.Handle.DangerousGetHandle());
		}

		/// <inheritdoc cref="Gtk.Internal.BoxLayout.SetBaselineChild(nint box, int child)"/>
		[Version("4.12")]
		public void SetBaselineChild(int child)
		{
			// The child index goes to native code without a managed range check.
			Gtk.Internal.BoxLayout.SetBaselineChild(this.Handle.DangerousGetHandle(), child);
		}

		/// <inheritdoc cref="Gtk.Internal.BoxLayout.SetBaselinePosition(nint box, Gtk.BaselinePosition position)"/>
		public void SetBaselinePosition(Gtk.BaselinePosition position)
		{
			Gtk.Internal.BoxLayout.SetBaselinePosition(this.Handle.DangerousGetHandle(), position);
		}

		/// <inheritdoc cref="Gtk.Internal.BoxLayout.SetHomogeneous(nint box, bool homogeneous)"/>
		public void SetHomogeneous(bool homogeneous)
		{
			Gtk.Internal.BoxLayout.SetHomogeneous(this.Handle.DangerousGetHandle(), homogeneous);
		}

		/// <inheritdoc cref="Gtk.Internal.BoxLayout.SetSpacing(nint box, uint spacing)"/>
		public void SetSpacing(uint spacing)
		{
			Gtk.Internal.BoxLayout.SetSpacing(this.Handle.DangerousGetHandle(), spacing);
		}


		public int BaselineChild
		{
			get
			{
				return Gtk.Internal.BoxLayout.GetBaselineChild(this.Handle.DangerousGetHandle());
			}
			set
			{
				Gtk.Internal.BoxLayout.SetBaselineChild(this.Handle.DangerousGetHandle(), value);
			}
		}

		public Gtk.BaselinePosition BaselinePosition
		{
			get
			{
				return Gtk.Internal.BoxLayout.GetBaselinePosition(this.Handle.DangerousGetHandle());
			}
			set
			{
				Gtk.Internal.BoxLayout.SetBaselinePosition(this.Handle.DangerousGetHandle(), value);
			}
		}

		public bool Homogeneous
		{
			get
			{
				return Gtk.Internal.BoxLayout.GetHomogeneous(this.Handle.DangerousGetHandle());
			}
			set
			{
				Gtk.Internal.BoxLayout.SetHomogeneous(this.Handle.DangerousGetHandle(), value);
			}
		}

		/// <summary>
		/// Unlike the other properties, Spacing reads and writes through SpacingPropertyDefinition
		/// as an int instead of calling the uint GetSpacing and SetSpacing.
		/// </summary>
		public int Spacing
		{
			get
			{
				return SpacingPropertyDefinition.Get(this);
			}
			set
			{
				SpacingPropertyDefinition.Set(this, value);
			}
		}

		/// <summary>
		/// Each definition pairs the native property name with its managed name; Spacing uses its
		/// definition for both get and set.
		/// </summary>
		public static readonly GObject.Property<int, Gtk.BoxLayout> BaselineChildPropertyDefinition = new GObject.Property<int, Gtk.BoxLayout>("baseline-child", "BaselineChild");
		public static readonly GObject.Property<Gtk.BaselinePosition, Gtk.BoxLayout> BaselinePositionPropertyDefinition = new GObject.Property<Gtk.BaselinePosition, Gtk.BoxLayout>("baseline-position", "BaselinePosition");
		public static readonly GObject.Property<bool, Gtk.BoxLayout> HomogeneousPropertyDefinition = new GObject.Property<bool, Gtk.BoxLayout>("homogeneous", "Homogeneous");
		public static readonly GObject.Property<int, Gtk.BoxLayout> SpacingPropertyDefinition = new GObject.Property<int, Gtk.BoxLayout>("spacing", "Spacing");


		#endregion
	}
	

	/// <summary>
	/// Holds an owned handle to the native class structure; the parameterless constructor allocates
	/// a new one through Create.
	/// </summary>
	public sealed class BoxLayoutClass
	{
		public Gtk.Internal.BoxLayoutClassOwnedHandle Handle { get; }

		public BoxLayoutClass(Gtk.Internal.BoxLayoutClassOwnedHandle handle)
		{
			Handle = handle;
		}

		public BoxLayoutClass() : this(Gtk.Internal.BoxLayoutClassOwnedHandle.Create())
		{ }

		/// <summary>
		/// Same instances are equal at once; otherwise equality and GetHashCode both follow the
		/// handle, so equal wrappers hash alike.
		/// </summary>
		public bool Equals(BoxLayoutClass? other)
		{
			if (other is null) return false;
			if (this == other) return true;
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj)
		{
			if (this == obj) return true;
			return obj is BoxLayoutClass other && Equals(other);
		}

		public override int GetHashCode()
		{
			return this.Handle.GetHashCode();
		}
	}
}
