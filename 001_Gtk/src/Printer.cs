namespace Gtk;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;

/// <summary>
/// A <c>GtkPrinter</c> object represents a printer
///
/// </summary>
[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Workaround for https://github.com/gircore/gir.core/issues/762")]
[UnsupportedOSPlatform("Windows")]
[global::GObject.HandleAttribute<global::Gtk.Internal.PrinterHandle>]
public class Printer : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
{
	/// <summary>
	/// Wraps a handle as given and changes no reference count, so the caller must already have
	/// settled ownership on the handle.
	/// </summary>
	protected internal Printer(Gtk.Internal.PrinterHandle handle) : base(handle)
	{
	}
	
	[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
	public Printer(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
	{
	}
	
	[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected Printer(GObject.CreationData data) : base(data)
	{
	}
	
	/// <summary>
	/// Creates a new <see cref="Printer"/> with the specified properties.
	/// Useful for construct-only properties. Call g_object_new_with_properties
	/// to create non construct-only properties.
	/// </summary>
	/// <param name="constructArguments">The properties to set.</param>
	/// <returns>A newly created instance of <see cref="Printer"/> with the specified properties set.</returns>
	public static Printer NewWithProperties(GObject.ConstructArgument[] constructArguments)
	{
		// The native constructor returns an object whose single reference belongs to this call,
		// and CreateInstance takes that reference over.
		var ptr = GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments);
		
		return CreateInstance(ptr);
	}
	
	/// <summary>
	/// Use this for pointers from elsewhere. ownsHandle tells the wrapper whether it takes over the
	/// reference it was given or must add its own.
	/// </summary>
	public static Printer NewFromPointer(IntPtr ptr, bool ownsHandle)
	{
		return GObject.Internal.InstanceWrapper.WrapHandle<Printer>(ptr, ownsHandle);
	}

	
	/// <summary>
	/// Only for pointers whose reference the caller owns, such as freshly constructed ones. The
	/// toggle ref has to be added before the unref. Reversed, the construction reference would be
	/// the last one, and dropping it would free the object before the wrapper held it.
	/// </summary>
	static Printer CreateInstance(IntPtr ptr)
	{
		var instance = new Gtk.Printer(new Gtk.Internal.PrinterHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		GObject.Internal.Object.Unref(ptr);
		return instance;
	}
	
	/// <summary>
	/// Creates a new <see cref="Printer"/> with the specified arguments.
	/// </summary>
	static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
	{
		// The handle is created before the managed object exists. The reference swap is deferred
		// to Setup, because the toggle ref needs the finished wrapper instance.
		var handle = new Gtk.Internal.PrinterHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
		
		return new GObject.CreationData
		{
			Handle = handle,
			Setup = obj =>
			{
				// Same order as CreateInstance: the toggle ref first, then the construction
				// reference is released. Swapping these lines could free the native object.
				GObject.Internal.InstanceCache.AddToggleRef(obj);
				GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
			}
		};
	}

	public static new GObject.Type GetGType() => Gtk.Internal.Printer.GetGType();
	
	/// <summary>
	/// Unlike CreateInstance, no reference is dropped here, so the pointer keeps whatever
	/// references it already had.
	/// </summary>
	static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
	{
		var instance = new Gtk.Printer(new Gtk.Internal.PrinterHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		return instance;
	}

	
	/// <summary>
	/// Constructs a new Gtk.Printer object.
	/// </summary>
	public static Printer New(string name, Gtk.PrintBackend backend, bool @virtual)
	{
		// name must not be null. The UTF-8 buffer is freed when the method exits, after the native
		// call has returned, so the native side must not keep the pointer.
		using var nameUtf8Handle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
		var ptr = Gtk.Internal.Printer.New(nameUtf8Handle, backend.Handle, @virtual);
		return CreateInstance(ptr);
	}

	
	/// <summary>
	/// Returns True if the printer can accept PDF.
	///
	/// </summary>
	/// <returns>
	/// whether printer accepts PDF
	/// </returns>
	public bool GetAcceptsPdf()
	{
		return Gtk.Internal.Printer.AcceptsPdf(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Returns True if the printer can accept postscript.
	///
	/// </summary>
	/// <returns>
	/// whether printer accepts postscript
	/// </returns>
	public bool GetAcceptsPs()
	{
		return Gtk.Internal.Printer.AcceptsPs(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Compares  two printers
	///
	/// </summary>
	/// <param name="b"> printer with which to compare
	/// </param>
	/// <returns>
	/// 0 if the printers match, 1 otherwise
	/// </returns>
	public int Compare(Gtk.Printer b)
	{
		// b must not be null, because its handle is read before the native call. Only 0 means a
		// match, so test for equality with == 0.
		return Gtk.Internal.Printer.Compare(Handle.DangerousGetHandle(), b.Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Gets the backend of the printer
	///
	/// </summary>
	/// <returns>
	/// the backend of <c>printer</c>
	/// </returns>
	public Gtk.PrintBackend GetBackend()
	{
		return new Gtk.PrintBackend(Gtk.Internal.Printer.GetBackend(Handle.DangerousGetHandle()).OwnedCopy());
		
	}
	
	/// <summary>
	/// Returns the printer's capabilities.
	///
	/// This is useful when you're using <c>GtkPrintUnixDialog</c>'s manual-capabilities
	/// setting and need to know which settings the printer can handle and which you
	/// must handle yourself.
	///
	/// This will return 0 unless the printer's details are available,
	/// see [method@Gtk.Printer.has_details] and [method@Gtk.Printer.request_details].
	///
	/// </summary>
	/// <returns>
	/// the printer's capabilities
	/// </returns>
	public Gtk.PrintCapabilities GetCapabilities()
	{
		// Expect 0 until HasDetails returns true. Call RequestDetails and wait for
		// OnDetailsAcquired before relying on this value.
		return Gtk.Internal.Printer.GetCapabilities(Handle.DangerousGetHandle());
		
	}

	/// <summary>
	/// Returns default page size of <c>printer</c>.
	///
	/// </summary>
	/// <returns>
	/// a <c>GtkPageSetup</c> with the default page size of <c>printer</c>.
	/// this must be freed with g_object_unref
	/// </returns>
	public Gtk.PageSetup GetDefaultPageSize()
	{
		// true hands the returned reference to the wrapper. The native docs say the caller must
		// unref the result, so the wrapper now carries that duty.
		return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.PageSetup>(Gtk.Internal.Printer.GetDefaultPageSize(Handle.DangerousGetHandle()), true);
		
	}
	
	/// <summary>
	/// Gets the description of the printer.
	///
	/// </summary>
	/// <returns>
	/// the description of <c>printer</c>.
	/// </returns>
	public string GetDescription()
	{
		return Gtk.Internal.Printer.GetDescription(Handle.DangerousGetHandle()).ConvertToString();
		
	}
	
	/// <summary>
	/// Retrieve the hard margins of <c>printer</c>.
	///
	/// This API is broken since GTK 4.10: It returns a single result, even though
	/// hard margins depend on the paper size.
	///
	/// Use [method@Gtk.Printer.get_hard_margins_for_paper_size] instead.
	///
	/// </summary>
	/// <param name="top">
	/// top unprintable area in mm, can be <c>null</c>
	/// </param>
	/// <param name="bottom">
	/// bottom unprintable area in mm, can be <c>null</c>
	/// </param>
	/// <param name="left">
	/// left unprintable area in mm, can be <c>null</c>
	/// </param>
	/// <param name="right">
	/// right unprintable area in mm, can be <c>null</c>
	/// </param>
	/// <returns>
	/// %true if the hard margins were retrieved.
	/// </returns>
	public bool GetHardMargins(out double top, out double bottom, out double left, out double right)
	{
		// All four out values are always assigned here. Read them only when the method returns
		// true. They give one set of margins for every paper size, unlike
		// GetHardMarginsForPaperSize.
		return Gtk.Internal.Printer.GetHardMargins(Handle.DangerousGetHandle(), out top, out bottom, out left, out right);
		
	}

	/// <summary>
	/// Retrieves the hard margins of <c>printer</c>.
	///
	/// If the method returns TRUE, the hard margins are then retrieved
	/// and optionally assigned to the respective parameters.
	///
	/// The hard margins are the area at the top, bottom, left and
	/// right of the page that is not printable. For most printers
	/// the hard margins are zero, but for some it is non-zero, for
	/// example in order to take the printer's physical features
	/// into account.
	///
	/// Note that this will not work until <c>printer</c> has been set.
	/// You may want to use this function from a widget's
	/// realize() or map() functions, because the widget
	/// must be associated with a screen so that GDK knows what
	/// type of display it's dealing with.
	/// </summary>
	/// <param name="paperSize">
	/// a paper size
	/// </param>
	/// <param name="top">
	/// top unprintable area in mm
	/// </param>
	/// <param name="bottom">
	/// bottom unprintable area in mm
	/// </param>
	/// <param name="left">
	/// left unprintable area in mm
	/// </param>
	/// <param name="right">
	/// right unprintable area in mm
	/// </param>
	/// <returns>
	/// %true if the hard margins were retrieved, otherwise %false
	/// </returns>
	public bool GetHardMarginsForPaperSize(Gtk.PaperSize paperSize, out double top, out double bottom, out double left, out double right)
	{
		// paperSize must not be null. Margins are in millimetres and apply only to this paper
		// size. Check the return value before using them.
		return Gtk.Internal.Printer.GetHardMarginsForPaperSize(Handle.DangerousGetHandle(), paperSize.Handle, out top, out bottom, out left, out right);
		
	}
	
	/// <summary>
	/// Gets the name of the icon to use for the printer.
	///
	/// </summary>
	/// <returns>
	/// the icon name for the printer
	/// </returns>
	public string GetIconName()
	{
		return Gtk.Internal.Printer.GetIconName(Handle.DangerousGetHandle()).ConvertToString();
		
	}
	
	public int GetJobCount()
	{
		return Gtk.Internal.Printer.GetJobCount(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Returns a string describing the printer's location.
	///
	/// </summary>
	/// <returns>
	/// the location of the printer
	/// </returns>
	public string GetLocation()
	{
		return Gtk.Internal.Printer.GetLocation(Handle.DangerousGetHandle()).ConvertToString();
		
	}
	
	/// <summary>
	/// Returns the name of the printer.
	///
	/// </summary>
	/// <returns>
	/// the name of <c>printer</c>
	/// </returns>
	public string GetName()
	{
		return Gtk.Internal.Printer.GetName(Handle.DangerousGetHandle()).ConvertToString();
		
	}
	
	/// <summary>
	/// Returns the state message describing the current state
	/// of the printer.
	///
	/// </summary>
	/// <returns>
	/// the state message of <c>printer</c>
	/// </returns>
	public string GetStateMessage()
	{
		return Gtk.Internal.Printer.GetStateMessage(Handle.DangerousGetHandle()).ConvertToString();
		
	}
	
	/// <summary>
	/// Returns %true if the printer details are available.
	///
	/// See [method@Gtk.Printer.request_details].
	///
	/// </summary>
	/// <returns>
	/// %true if the printer details are available.
	/// </returns>
	public bool HasDetails()
	{
		return Gtk.Internal.Printer.HasDetails(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Returns whether the printer is accepting jobs.
	///
	/// </summary>
	/// <returns>
	/// %true if printer if accepting jobs
	/// </returns>
	public bool IsAcceptingJobs()
	{
		return Gtk.Internal.Printer.IsAcceptingJobs(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Returns whether the printer is currently active (i.e.
	/// accepts new jobs).
	///
	/// </summary>
	/// <returns>
	/// %true if the printer is active
	/// </returns>
	public bool IsActive()
	{
		return Gtk.Internal.Printer.IsActive(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Returns whether the printer is the default printer.
	///
	/// </summary>
	/// <returns>
	/// %true if <c>printer</c> is the default printer
	/// </returns>
	public bool IsDefault()
	{
		return Gtk.Internal.Printer.IsDefault(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Returns whether the printer is currently paused.
	///
	/// A paused printer still accepts jobs, but it is not
	/// printing them.
	/// </summary>
	/// <returns>
	/// %true if the printer if paused
	/// </returns>
	public bool IsPaused()
	{
		return Gtk.Internal.Printer.IsPaused(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Returns whether the printer is virtual.
	///
	/// A virtual printer is a destination that the user can print
	/// to like a printer but which does not actually print to
	/// paper.
	/// </summary>
	/// <returns>
	/// %true if <c>printer</c> is virtual
	/// </returns>
	public bool GetIsVirtual()
	{
		return Gtk.Internal.Printer.IsVirtual(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Lists all the paper sizes a printer supports.
	///
	/// </summary>
	/// <returns>
	/// <c>null</c> terminated array of
	/// <c>GtkPageSetup.</c>
	/// </returns>
	public GLib.List ListPapers()
	{
		// The list is wrapped as the native call returns it. Items are page setups, per the native
		// docs.
		return new GLib.List(Gtk.Internal.Printer.ListPapers(Handle.DangerousGetHandle()));
		
	}
	
	/// <summary>
	/// Requests the printer details.
	///
	/// When the details are available,
	/// the [signal@Gtk.Printer::details-acquired] signal will
	/// be emitted.
	/// </summary>
	public void RequestDetails()
	{
		Gtk.Internal.Printer.RequestDetails(Handle.DangerousGetHandle());
		
	}
	/// <summary>
	/// Read-only. This and the other bool and int properties call the native getters directly, and
	/// return the same values as the matching Get/Is methods.
	/// </summary>
	public bool AcceptingJobs
	{
		get
		{
			return Gtk.Internal.Printer.IsAcceptingJobs(Handle.DangerousGetHandle());
		}
	}
	
	public bool AcceptsPdf
	{
		get
		{
			return Gtk.Internal.Printer.AcceptsPdf(Handle.DangerousGetHandle());
		}
	}
	
	public bool AcceptsPs
	{
		get
		{
			return Gtk.Internal.Printer.AcceptsPs(Handle.DangerousGetHandle());
		}
	}
	
	/// <summary>
	/// Read-only. It goes through the GObject property system by its native name, not through the
	/// direct native getter.
	/// </summary>
	public string IconName
	{
		get
		{
			return IconNamePropertyDefinition.Get(this);
		}
	}
	
	public bool IsVirtual
	{
		get
		{
			return Gtk.Internal.Printer.IsVirtual(Handle.DangerousGetHandle());
		}
	}
	
	public int JobCount
	{
		get
		{
			return Gtk.Internal.Printer.GetJobCount(Handle.DangerousGetHandle());
		}
	}
	
	public string Location
	{
		get
		{
			return LocationPropertyDefinition.Get(this);
		}
	}
	
	public string Name
	{
		get
		{
			return NamePropertyDefinition.Get(this);
		}
	}
	
	public bool Paused
	{
		get
		{
			return Gtk.Internal.Printer.IsPaused(Handle.DangerousGetHandle());
		}
	}
	
	public string StateMessage
	{
		get
		{
			return StateMessagePropertyDefinition.Get(this);
		}
	}
	
	/// <summary>
	/// The first string must match the registered native property name exactly. The second is the
	/// managed property name. A mismatch breaks lookups at run time, not at compile time.
	/// </summary>
	public static readonly GObject.Property<bool, Gtk.Printer> AcceptingJobsPropertyDefinition = new GObject.Property<bool, Gtk.Printer>("accepting-jobs", "AcceptingJobs");
	
	public static readonly GObject.Property<bool, Gtk.Printer> AcceptsPdfPropertyDefinition = new GObject.Property<bool, Gtk.Printer>("accepts-pdf", "AcceptsPdf");
	
	public static readonly GObject.Property<bool, Gtk.Printer> AcceptsPsPropertyDefinition = new GObject.Property<bool, Gtk.Printer>("accepts-ps", "AcceptsPs");
	
	public static readonly GObject.Property<string, Gtk.Printer> IconNamePropertyDefinition = new GObject.Property<string, Gtk.Printer>("icon-name", "IconName");
	
	public static readonly GObject.Property<bool, Gtk.Printer> IsVirtualPropertyDefinition = new GObject.Property<bool, Gtk.Printer>("is-virtual", "IsVirtual");
	
	public static readonly GObject.Property<int, Gtk.Printer> JobCountPropertyDefinition = new GObject.Property<int, Gtk.Printer>("job-count", "JobCount");
	
	public static readonly GObject.Property<string, Gtk.Printer> LocationPropertyDefinition = new GObject.Property<string, Gtk.Printer>("location", "Location");
	
	public static readonly GObject.Property<string, Gtk.Printer> NamePropertyDefinition = new GObject.Property<string, Gtk.Printer>("name", "Name");
	
	public static readonly GObject.Property<bool, Gtk.Printer> PausedPropertyDefinition = new GObject.Property<bool, Gtk.Printer>("paused", "Paused");
	
	public static readonly GObject.Property<string, Gtk.Printer> StateMessagePropertyDefinition = new GObject.Property<string, Gtk.Printer>("state-message", "StateMessage");
	
	/// <summary>
	/// Emitted in reply to a request for printer details.
	///
	/// This is mostly relevant for backends that can't provide
	/// detailed information synchronously, and need to make a
	/// round-trip to a server.
	///
	/// </summary>
	public event GObject.SignalHandler<Gtk.Printer, Gtk.Printer.DetailsAcquiredSignalArgs> OnDetailsAcquired
	{
		add
		{
			// Each added delegate is connected separately. Removing the same delegate instance
			// disconnects it.
			DetailsAcquiredSignal.Connect(this, value, false);
		}
		remove
		{
			DetailsAcquiredSignal.Disconnect(this, value);
		}
	}
	
	/// <summary>
	/// "details-acquired" must match the native signal name. Handlers fire only after
	/// RequestDetails, and only if details were not already present.
	/// </summary>
	public static readonly GObject.Signal<Gtk.Printer, Gtk.Printer.DetailsAcquiredSignalArgs> DetailsAcquiredSignal = new GObject.Signal<Gtk.Printer, Gtk.Printer.DetailsAcquiredSignalArgs>("details-acquired", "OnDetailsAcquired");

	/// <summary>Signal arguments</summary>
	public sealed class DetailsAcquiredSignalArgs : GObject.SignalArgs
	{
		/// <summary>Native parameter <c>success</c></summary>
		public bool Success
		{
			get {
				// Index 0 holds the emitting printer, so the signal's first real parameter,
				// success, is at index 1.
				return GObject.SignalArgs.Extract<bool>(Args[1]);
			}
		}
	}
}
