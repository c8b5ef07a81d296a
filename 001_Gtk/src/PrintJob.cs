namespace Gtk;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;

/// <summary>
/// A <c>GtkPrintJob</c> object represents a job that is sent to a printer.
///
/// </summary>
[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Workaround for https://github.com/gircore/gir.core/issues/762")]
[UnsupportedOSPlatform("Windows")]
[global::GObject.HandleAttribute<global::Gtk.Internal.PrintJobHandle>]
public class PrintJob : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
{
	/// <summary>
	/// Wraps a handle as given and changes no reference count, so the caller must already have
	/// settled ownership on the handle.
	/// </summary>
	protected internal PrintJob(Gtk.Internal.PrintJobHandle handle) : base(handle)
	{
	}
	
	[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
	public PrintJob(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
	{
	}
	
	[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected PrintJob(GObject.CreationData data) : base(data)
	{
	}
	
	/// <summary>
	/// Creates a new <see cref="PrintJob"/> with the specified properties.
	/// Useful for construct-only properties. Call g_object_new_with_properties
	/// to create non construct-only properties.
	/// </summary>
	/// <param name="constructArguments">The properties to set.</param>
	/// <returns>A newly created instance of <see cref="PrintJob"/> with the specified properties set.</returns>
	public static PrintJob NewWithProperties(GObject.ConstructArgument[] constructArguments)
	{
		// The native constructor returns an object with a single reference owned by this call, and
		// CreateInstance takes it over.
		var ptr = GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments);
		
		return CreateInstance(ptr);
	}
	
	/// <summary>
	/// ownsHandle decides whether the wrapper takes over the passed reference or adds its own.
	/// </summary>
	public static PrintJob NewFromPointer(IntPtr ptr, bool ownsHandle)
	{
		return GObject.Internal.InstanceWrapper.WrapHandle<PrintJob>(ptr, ownsHandle);
	}

	
	/// <summary>
	/// Only for pointers whose reference the caller owns. The toggle ref has to be added before the
	/// unref, or dropping the last reference would free the object before the wrapper held it.
	/// </summary>
	static PrintJob CreateInstance(IntPtr ptr)
	{
		var instance = new Gtk.PrintJob(new Gtk.Internal.PrintJobHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		GObject.Internal.Object.Unref(ptr);
		return instance;
	}
	
	/// <summary>
	/// Creates a new <see cref="PrintJob"/> with the specified arguments.
	/// </summary>
	static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
	{
		// The handle is created first. The reference swap waits for Setup, because the toggle ref
		// needs the constructed wrapper.
		var handle = new Gtk.Internal.PrintJobHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
		
		return new GObject.CreationData
		{
			Handle = handle,
			Setup = obj =>
			{
				// Toggle ref first, then the construction reference is released, for the same
				// reason as in CreateInstance.
				GObject.Internal.InstanceCache.AddToggleRef(obj);
				GObject.Internal.Object.Unref(obj.Handle.DangerousGetHandle());
			}
		};
	}

	public static new GObject.Type GetGType() => Gtk.Internal.PrintJob.GetGType();
	
	/// <summary>
	/// Unlike CreateInstance, this drops no reference.
	/// </summary>
	static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
	{
		var instance = new Gtk.PrintJob(new Gtk.Internal.PrintJobHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		return instance;
	}

	
	/// <summary>
	/// Creates a new Gtk.PrintJob object.
	/// </summary>
	public static PrintJob New(string title, Gtk.Printer printer, Gtk.PrintSettings settings, Gtk.PageSetup pageSetup)
	{
		// title must not be null. Its UTF-8 buffer is freed when the method exits, after the
		// native call returns.
		using var titleUtf8Handle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(title);
		// printer, settings and pageSetup are all dereferenced before the call, so a null argument
		// throws in managed code.
		var ptr = Gtk.Internal.PrintJob.New(titleUtf8Handle, printer.Handle.DangerousGetHandle(), settings.Handle.DangerousGetHandle(), pageSetup.Handle.DangerousGetHandle());
		return CreateInstance(ptr);
	}

	
	/// <summary>
	/// Gets the value of <c>GtkPrintJob:collate</c>.
	///
	/// </summary>
	/// <returns>
	/// whether the job will be collated
	/// </returns>
	public bool GetCollate()
	{
		return Gtk.Internal.PrintJob.GetCollate(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Gets the value of <c>GtkPrintJob:n-up</c>.
	///
	/// </summary>
	/// <returns>
	/// the number of pages per sheet
	/// </returns>
	public uint GetNUp()
	{
		return Gtk.Internal.PrintJob.GetNUp(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Gets the value of <c>GtkPrintJob:n-up-layout</c>.
	///
	/// </summary>
	/// <returns>
	/// layout of page in n-up printing
	/// </returns>
	public Gtk.NumberUpLayout GetNUpLayout()
	{
		return Gtk.Internal.PrintJob.GetNUpLayout(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Gets the value of [property@Gtk.PrintJob:num-copies].
	///
	/// </summary>
	/// <returns>
	/// the number of copies
	/// </returns>
	public int GetNumCopies()
	{
		return Gtk.Internal.PrintJob.GetNumCopies(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Gets the value of <c>GtkPrintJob:page-set</c>.
	///
	/// </summary>
	/// <returns>
	/// the set of pages that will be printed
	/// </returns>
	public Gtk.PageSet GetPageSet()
	{
		return Gtk.Internal.PrintJob.GetPageSet(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Gets the value of <c>GtkPrintJob:pages</c>.
	/// </summary>
	/// <returns>
	/// the pages that will be printed
	/// </returns>
	public Gtk.PrintPages GetPages()
	{
		return Gtk.Internal.PrintJob.GetPages(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Return the target printer for a job.
	///
	/// </summary>
	/// <returns>
	/// the <c>GtkPrinter</c> the job will be printed to
	/// </returns>
	public Gtk.Printer GetPrinter()
	{
		// false means the wrapper borrows the job's reference. The printer stays owned by the job,
		// and the wrapper is not given that reference.
		return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.Printer>(Gtk.Internal.PrintJob.GetPrinter(Handle.DangerousGetHandle()), false);
		
	}
	
	/// <summary>
	/// Gets the value of [property@Gtk.PrintJob:reverse].
	///
	/// </summary>
	/// <returns>
	/// whether the pages will be reversed
	/// </returns>
	public bool GetReverse()
	{
		return Gtk.Internal.PrintJob.GetReverse(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Gets the value of [property@Gtk.PrintJob:rotate].
	///
	/// </summary>
	/// <returns>
	/// whether the pages will be rotated
	/// </returns>
	public bool GetRotate()
	{
		return Gtk.Internal.PrintJob.GetRotate(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Gets the value of [property@Gtk.PrintJob:scale].
	///
	/// </summary>
	/// <returns>
	/// the scale factor for the job
	/// </returns>
	public double GetScale()
	{
		return Gtk.Internal.PrintJob.GetScale(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Gets the value of [property@Gtk.PrintJob:print-settings].
	///
	/// </summary>
	/// <returns>
	/// the #GtkPrintSettings of the print job
	/// </returns>
	public Gtk.PrintSettings GetSettings()
	{
		// false: the settings stay owned by the job. Changes made through the wrapper act on the
		// job's own settings object.
		return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.PrintSettings>(Gtk.Internal.PrintJob.GetSettings(Handle.DangerousGetHandle()), false);
		
	}
	
	/// <summary>
	/// Gets the status of a print job.
	///
	/// </summary>
	/// <returns>
	/// the status of the job
	/// </returns>
	public Gtk.PrintStatus GetStatus()
	{
		return Gtk.Internal.PrintJob.GetStatus(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Obtains the cairo surface that you should render page images
	/// to for a <c>GtkPrintJob.</c>
	///
	/// Returns %null and sets an error if creation of the surface failed.
	///
	/// </summary>
	/// <returns>
	/// the cairo surface of <c>job</c>
	/// </returns>
	/// <exception cref="GLib.GException">A GLib error was thrown when executing this function.</exception>
	public Cairo.Surface GetSurface()
	{
		// The error check comes before the result is wrapped, so a failed call throws instead of
		// wrapping a null surface.
		var gtkResult = Gtk.Internal.PrintJob.GetSurface(Handle.DangerousGetHandle(), out var errorOwnedHandle);
		if(!errorOwnedHandle.IsInvalid) throw new GLib.GException(errorOwnedHandle);
		// The wrapper receives OwnedCopy's handle instead of the borrowed one the job returned.
		return new Cairo.Surface(gtkResult.OwnedCopy());
		
	}
	
	/// <summary>
	/// Gets the job title.
	///
	/// </summary>
	/// <returns>
	/// the title of <c>job</c>
	/// </returns>
	public string GetTitle()
	{
		return Gtk.Internal.PrintJob.GetTitle(Handle.DangerousGetHandle()).ConvertToString();
		
	}
	
	public bool GetTrackPrintStatus()
	{
		return Gtk.Internal.PrintJob.GetTrackPrintStatus(Handle.DangerousGetHandle());
		
	}
	
	/// <summary>
	/// Sends the print job off to the printer.
	///
	/// </summary>
	/// <param name="callback">
	/// function to call when
	/// the job completes or an error occurs
	/// </param>
	public void Send(Gtk.PrintJobCompleteFunc callback)
	{
		// The handler holds the managed delegate. Its DestroyNotify is passed so the native side
		// can release it after the job finishes. user_data is zero because the handler carries all
		// the state.
		var callbackHandler = new Gtk.Internal.PrintJobCompleteFuncNotifiedHandler(callback);
		// Set a source with SetSourceFile or SetSourceFd before sending. The callback runs when
		// the job completes or fails.
		Gtk.Internal.PrintJob.Send(Handle.DangerousGetHandle(), callbackHandler.NativeCallback, IntPtr.Zero, callbackHandler.DestroyNotify);
	}
	
	/// <summary>
	/// Sets the <c>GtkPrintJob:collate</c> property for the print job.
	///
	/// Note that some printers do not support collation in hardware, and
	/// in this case collated copies must be prepated manually by reprinting
	/// the pages.
	/// </summary>
	/// <param name="collate">
	/// a #gboolean
	/// </param>
	public void SetCollate(bool collate)
	{
		Gtk.Internal.PrintJob.SetCollate(Handle.DangerousGetHandle(), collate);
		
	}
	
	/// <summary>
	/// Sets the <c>GtkPrintJob:n-up</c> property for the print job.
	/// </summary>
	/// <param name="nUp">
	/// the number of pages per sheet
	/// </param>
	public void SetNUp(uint nUp)
	{
		Gtk.Internal.PrintJob.SetNUp(Handle.DangerousGetHandle(), nUp);
		
	}
	
	/// <summary>
	/// Sets the <c>GtkPrintJob:n-up-layout</c> property for the print job.
	/// </summary>
	/// <param name="layout">
	/// the layout
	/// </param>
	public void SetNUpLayout(Gtk.NumberUpLayout layout)
	{
		Gtk.Internal.PrintJob.SetNUpLayout(Handle.DangerousGetHandle(), layout);
		
	}
	
	/// <summary>
	/// Sets the #GtkPrintJob:num-copies property for the print job.
	/// </summary>
	/// <param name="numCopies">
	/// the number of copies
	/// </param>
	public void SetNumCopies(int numCopies)
	{
		// Stored as given. No range is checked here.
		Gtk.Internal.PrintJob.SetNumCopies(Handle.DangerousGetHandle(), numCopies);
		
	}
	
	/// <summary>
	/// Sets the <c>GtkPrintJob:page-set</c> property for the print job.
	/// </summary>
	/// <param name="pageSet">
	/// a set of pages to print
	/// </param>
	public void SetPageSet(Gtk.PageSet pageSet)
	{
		Gtk.Internal.PrintJob.SetPageSet(Handle.DangerousGetHandle(), pageSet);
		
	}
	
	/// <summary>
	/// Sets the <c>GtkPrintJob:pages</c> property for the print job.
	/// See [method@Gtk.PrintJob.set_page_set] for a way to set
	/// a custom range of pages.
	/// </summary>
	/// <param name="pages">
	/// which pages to print
	/// </param>
	public void SetPages(Gtk.PrintPages pages)
	{
		Gtk.Internal.PrintJob.SetPages(Handle.DangerousGetHandle(), pages);
		
	}
	
	/// <summary>
	/// Sets the [property@Gtk.PrintJob:reverse] property
	/// for the print job.
	///
	/// </summary>
	/// <param name="reverse">
	/// whether to reverse the pages
	/// </param>
	public void SetReverse(bool reverse)
	{
		Gtk.Internal.PrintJob.SetReverse(Handle.DangerousGetHandle(), reverse);
		
	}
	
	/// <summary>
	/// Sets the [property@Gtk.PrintJob:rotate]property for the print job.
	///
	/// </summary>
	/// <param name="rotate">
	/// whether to rotate the pages by 180 degrees
	/// </param>
	public void SetRotate(bool rotate)
	{
		Gtk.Internal.PrintJob.SetRotate(Handle.DangerousGetHandle(), rotate);
		
	}
	
	/// <summary>
	/// Sets the [property@Gtk.PrintJob:scale] property for the print job.
	///
	/// </summary>
	/// <param name="scale">
	/// the scale, 1.0 means unscaled
	/// </param>
	public void SetScale(double scale)
	{
		// 1.0 prints at natural size. Other values are passed through without validation.
		Gtk.Internal.PrintJob.SetScale(Handle.DangerousGetHandle(), scale);
		
	}
	
	/// <summary>
	/// Make print data for the print job available to be sent to printer.
	///
	/// the print subsystem will close the file descriptor when printing
	/// is finished.
	///
	/// A requirement for this method to work is that the
	/// [property@Gtk.PrintSettings:output-uri] property has been set in the
	/// settings of the job, see [method@Gtk.PrintJob.set_settings].
	/// </summary>
	/// <param name="fd">
	/// the file descriptor that contains the print data
	/// </param>
	/// <returns>
	/// `FALSE` if an error occurred, for example if the file
	/// descriptor is invalid, or the job's settings don't have an output URI set.
	/// </returns>
	/// <exception cref="GLib.GException">A GLib error was thrown when executing this function.</exception>
	public bool SetSourceFd(int fd)
	{
		// The native side takes charge of fd and closes it when printing finishes, per its docs.
		// Settings need an output URI for this to succeed.
		var gtkResult = Gtk.Internal.PrintJob.SetSourceFd(Handle.DangerousGetHandle(), fd, out var errorOwnedHandle);
		// If the native call reports an error, an exception is thrown and its false result is
		// never returned. A false return without an exception carries no error detail.
		if(!errorOwnedHandle.IsInvalid) throw new GLib.GException(errorOwnedHandle);
		return gtkResult;
		
	}
	
	/// <summary>
	/// Make print data for the print job available to be sent to printer.
	/// </summary>
	/// <param name="filename">
	/// the file that contains the print data
	/// </param>
	/// <returns>
	/// `FALSE` if an error occurred, for example if the file
	/// could not be opened.
	/// </returns>
	/// <exception cref="GLib.GException">A GLib error was thrown when executing this function.</exception>
	public bool SetSourceFile(string filename)
	{
		// Filenames use the platform encoding, not UTF-8, so paths that are not valid UTF-8 still
		// reach the native call. filename must not be null.
		using var filenamePlatformString = GLib.Internal.NonNullablePlatformStringOwnedHandle.Create(filename);
		var gtkResult = Gtk.Internal.PrintJob.SetSourceFile(Handle.DangerousGetHandle(), filenamePlatformString, out var errorOwnedHandle);
		// An error becomes an exception before the boolean result is returned.
		if(!errorOwnedHandle.IsInvalid) throw new GLib.GException(errorOwnedHandle);
		return gtkResult;
	}
	
	/// <summary>
	/// Same effect as setting TrackPrintStatus. Set it before Send if OnStatusChanged should report
	/// progress after submission.
	/// </summary>
	public void SetTrackPrintStatus(bool trackStatus)
	{
		Gtk.Internal.PrintJob.SetTrackPrintStatus(Handle.DangerousGetHandle(), trackStatus);
		
	}
	public Gtk.PageSetup PageSetup
	{
		get
		{
			return PageSetupPropertyDefinition.Get(this);
		}
	}
	
	public Gtk.Printer Printer
	{
		get
		{
			return PrinterPropertyDefinition.Get(this);
		}
	}
	
	public Gtk.PrintSettings Settings
	{
		get
		{
			return SettingsPropertyDefinition.Get(this);
		}
	}
	
	public string Title
	{
		get
		{
			return TitlePropertyDefinition.Get(this);
		}
	}
	
	/// <summary>
	/// The only writable property here, and it calls the native setter directly, not the property
	/// descriptor.
	/// </summary>
	public bool TrackPrintStatus
	{
		get
		{
			return Gtk.Internal.PrintJob.GetTrackPrintStatus(Handle.DangerousGetHandle());
		}
		set
		{
			Gtk.Internal.PrintJob.SetTrackPrintStatus(Handle.DangerousGetHandle(), value);
		}
	}
	
	/// <summary>
	/// The first string must match the registered native property name exactly. A mismatch fails
	/// only at run time.
	/// </summary>
	public static readonly GObject.Property<Gtk.PageSetup, Gtk.PrintJob> PageSetupPropertyDefinition = new GObject.Property<Gtk.PageSetup, Gtk.PrintJob>("page-setup", "PageSetup");
	
	public static readonly GObject.Property<Gtk.Printer, Gtk.PrintJob> PrinterPropertyDefinition = new GObject.Property<Gtk.Printer, Gtk.PrintJob>("printer", "Printer");
	
	public static readonly GObject.Property<Gtk.PrintSettings, Gtk.PrintJob> SettingsPropertyDefinition = new GObject.Property<Gtk.PrintSettings, Gtk.PrintJob>("settings", "Settings");
	
	public static readonly GObject.Property<string, Gtk.PrintJob> TitlePropertyDefinition = new GObject.Property<string, Gtk.PrintJob>("title", "Title");
	
	public static readonly GObject.Property<bool, Gtk.PrintJob> TrackPrintStatusPropertyDefinition = new GObject.Property<bool, Gtk.PrintJob>("track-print-status", "TrackPrintStatus");

	/// <summary>
	/// The signal carries no arguments beyond the job, so call GetStatus inside the handler to read
	/// the new status.
	/// </summary>
	public event GObject.SignalHandler<Gtk.PrintJob> OnStatusChanged
	{
		add
		{
			StatusChangedSignal.Connect(this, value, false);
		}
		remove
		{
			StatusChangedSignal.Disconnect(this, value);
		}
	}
	
	/// <summary>
	/// "status-changed" must match the native signal name exactly.
	/// </summary>
	public static readonly GObject.Signal<Gtk.PrintJob> StatusChangedSignal = new GObject.Signal<Gtk.PrintJob>("status-changed", "OnStatusChanged");
}
