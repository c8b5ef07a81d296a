using System;
using System.Linq;
using static GLib.AbiStructExtension;

#nullable enable

namespace Gtk
{
    /// <summary>
    /// <para>
    /// A GtkPageSetup object stores the page size, orientation
    /// and margins.
    /// </para>
    /// <para>
    /// The idea is that you can get one of these from the page setup dialog
    /// and then pass it to the <see cref="Gtk.PrintOperation" /> when printing.
    /// These settings affect the layout of the page, so they are kept apart
    /// from the print settings and can be set before printing starts.
    /// </para>
    /// </summary>
    [GObject.HandleAttribute<Gtk.Internal.PageSetupHandle>]
    public class PageSetup : GObject.Object, GObject.GTypeProvider, GObject.InstanceFactory
    {
        /// <summary>
        /// Creates a new <see cref="Gtk.PageSetup" />.
        /// </summary>
        /// <returns><para>a new <see cref="Gtk.PageSetup" />.</para></returns>
        public static new Gtk.PageSetup New()
        {
            // The native constructor returns a new reference, so the wrapper owns it and drops it
            // on disposal.
            var result = Gtk.Internal.PageSetup.New();
            return CreateIntern(result, true);
        }
        
        /// <summary>
        /// Reads the page setup from the file @file_name.
        /// </summary>
        /// <remarks>
        /// <para>
        /// See <see href="gtk4-method-PageSetup.save_to_file.html">gtk.PageSetup.save_to_file</see>.
        /// </para>
        /// </remarks>
        /// <param name="fileName">the filename to read the page setup from</param>
        /// <returns>
        /// <para>
        /// a new <see cref="Gtk.PageSetup" />.
        /// </para>
        /// </returns>
        public static Gtk.PageSetup? NewFromFile(string fileName)
        {
            // The file name is converted to the platform file-system encoding, not UTF-8, because
            // it names a path on disk.
            using var fileNameOwnedHandle = GLib.Internal.NonNullablePlatformStringOwnedHandle.Create(fileName);
            var result = Gtk.Internal.PageSetup.NewFromFile(fileNameOwnedHandle, out var errorOwnedHandle);
            // Any native error is turned into a GException before the result is wrapped, so a
            // failed load never returns a wrapper around an invalid pointer.
            if (!errorOwnedHandle.IsInvalid) throw new GLib.GException(errorOwnedHandle);
            // Reached only when no error was reported; the returned reference is new and owned by
            // the wrapper.
            return CreateIntern(result, true);
        }
        
        /// <summary>
        /// Reads the page setup from the GVariant @variant.
        /// </summary>
        /// <remarks>
        /// <para>
        /// See <see href="gtk4-method-PageSetup.to_gvariant.html">gtk.PageSetup.to_gvariant</see>.
        /// </para>
        /// </remarks>
        /// <param name="variant">a GVariant</param>
        /// <returns>
        /// <para>
        /// a new <see cref="Gtk.PageSetup" />.
        /// </para>
        /// </returns>
        public static Gtk.PageSetup NewFromGvariant(GLib.Variant variant)
        {
            // The variant is passed by handle only; the new page setup is an owned reference.
            var result = Gtk.Internal.PageSetup.NewFromGvariant(variant.Handle);
            return CreateIntern(result, true);
        }
        
        /// <summary>
        /// Reads the page setup from the group @group_name in the key file @key_file.
        /// </summary>
        /// <param name="keyFile">the <see cref="GLib.KeyFile" /> to retrieve the page_setup from</param>
        /// <param name="groupName">the name of the group in the key_file to read, or <c>null</c> to use the default name</param>
        /// <returns>
        /// <para>
        /// a new <see cref="Gtk.PageSetup" />
        /// </para>
        /// </returns>
        public static Gtk.PageSetup? NewFromKeyFile(GLib.KeyFile keyFile, string? groupName)
        {
            // A null group name is passed through as a null pointer so the native side falls back
            // to its default group name.
            using var groupNameOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(groupName);
            var result = Gtk.Internal.PageSetup.NewFromKeyFile(keyFile.Handle, groupNameOwnedHandle, out var errorOwnedHandle);
            // A native error is thrown as a GException before any wrapping, so callers see an
            // exception rather than a null result on failure.
            if (!errorOwnedHandle.IsInvalid) throw new GLib.GException(errorOwnedHandle);
            return CreateIntern(result, true);
        }
        
        public PageSetup(Gtk.Internal.PageSetupHandle handle) : base(handle)
        {
        }
        
        public PageSetup(params GObject.ConstructArgument[] constructArguments) : this (Gtk.Internal.PageSetupHandle.For<Gtk.PageSetup>(constructArguments))
        {
        }
        
        public static new GObject.Type GetGType() => Gtk.Internal.PageSetup.GetGType();
        
        static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => CreateIntern(handle, ownsHandle)
        ;
        
        /// <summary>
        /// Central factory: every path that creates a managed PageSetup passes through here with an
        /// explicit ownership flag.
        /// </summary>
        private static Gtk.PageSetup CreateIntern(IntPtr handle, bool ownsHandle) => new Gtk.PageSetup(new Gtk.Internal.PageSetupHandle(handle, ownsHandle))
        ;
        
        /// <summary>
        /// Copies a <see cref="Gtk.PageSetup" />.
        /// </summary>
        /// <returns>
        /// <para>
        /// a copy of <c>self</c>
        /// </para>
        /// </returns>
        public new Gtk.PageSetup Copy()
        {
            // The copy is a new native object, so it is wrapped as owned; WrapHandle may return an
            // existing wrapper for that pointer.
            return GObject.Internal.InstanceWrapper.WrapHandle<Gtk.PageSetup>(Gtk.Internal.PageSetup.Copy(Handle.DangerousGetHandle()), true);
        }
        
        /// <summary>
        /// Gets the bottom margin in units of @unit.
        /// </summary>
        /// <param name="unit">the unit for the return value</param>
        /// <returns>
        /// <para>
        /// the bottom margin
        /// </para>
        /// </returns>
        public double GetBottomMargin(Gtk.Unit unit)
        {
            return Gtk.Internal.PageSetup.GetBottomMargin(Handle.DangerousGetHandle(), unit);
        }
        
        /// <summary>
        /// Gets the left margin in units of @unit.
        /// </summary>
        /// <param name="unit">the unit for the return value</param>
        /// <returns>
        /// <para>
        /// the left margin
        /// </para>
        /// </returns>
        public double GetLeftMargin(Gtk.Unit unit)
        {
            return Gtk.Internal.PageSetup.GetLeftMargin(Handle.DangerousGetHandle(), unit);
        }
        
        /// <summary>
        /// Gets the page orientation of the <see cref="Gtk.PageSetup" />.
        /// </summary>
        /// <returns>
        /// <para>
        /// the page orientation
        /// </para>
        /// </returns>
        public Gtk.PageOrientation GetOrientation()
        {
            return Gtk.Internal.PageSetup.GetOrientation(Handle.DangerousGetHandle());
        }
        
        /// <summary>
        /// Returns the page height in units of @unit.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Note that this function takes orientation and margins into consideration.
        /// See <see href="gtk4-method-PageSetup.get_paper_height.html">gtk.PageSetup.get_paper_height</see>.
        /// </para>
        /// </remarks>
        /// <param name="unit">the unit for the return value</param>
        /// <returns>
        /// <para>
        /// the page height.
        /// </para>
        /// </returns>
        public double GetPageHeight(Gtk.Unit unit)
        {
            // Result accounts for orientation and margins, so it is smaller than GetPaperHeight
            // whenever the top or bottom margin is nonzero.
            return Gtk.Internal.PageSetup.GetPageHeight(Handle.DangerousGetHandle(), unit);
        }
        
        /// <summary>
        /// Returns the page width in units of @unit.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Note that this function takes orientation and margins into consideration.
        /// See <see href="gtk4-method-PageSetup.get_paper_width.html">gtk.PageSetup.get_paper_width</see>.
        /// </para>
        /// </remarks>
        /// <param name="unit">the unit for the return value</param>
        /// <returns>
        /// <para>
        /// the page width.
        /// </para>
        /// </returns>
        public double GetPageWidth(Gtk.Unit unit)
        {
            // Result accounts for orientation and margins; for example, paper 210 wide with 10
            // left and 10 right margin gives 190 in the same unit.
            return Gtk.Internal.PageSetup.GetPageWidth(Handle.DangerousGetHandle(), unit);
        }
        
        /// <summary>
        /// Returns the paper height in units of @unit.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Note that this function takes orientation, but not margins into consideration.
        /// See <see href="gtk4-method-PageSetup.get_page_height.html">gtk.PageSetup.get_page_height</see>.
        /// </para>
        /// </remarks>
        /// <param name="unit">the unit for the return value</param>
        /// <returns>
        /// <para>
        /// the paper height.
        /// </para>
        /// </returns>
        public double GetPaperHeight(Gtk.Unit unit)
        {
            // Accounts for orientation but ignores margins; in landscape it returns the paper's
            // shorter side turned upright.
            return Gtk.Internal.PageSetup.GetPaperHeight(Handle.DangerousGetHandle(), unit);
        }
        
        /// <summary>
        /// Gets the paper size of the <see cref="Gtk.PageSetup" />.
        /// </summary>
        /// <returns>
        /// <para>
        /// the paper size
        /// </para>
        /// </returns>
        public Gtk.PaperSize GetPaperSize()
        {
            // The native getter returns a borrowed paper size, so an owned copy is taken; changes
            // to the returned object do not affect this setup.
            return new Gtk.PaperSize(Gtk.Internal.PageSetup.GetPaperSize(Handle.DangerousGetHandle()).OwnedCopy());
        }
        
        /// <summary>
        /// Returns the paper width in units of @unit.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Note that this function takes orientation, but not margins into consideration.
        /// See <see href="gtk4-method-PageSetup.get_page_width.html">gtk.PageSetup.get_page_width</see>.
        /// </para>
        /// </remarks>
        /// <param name="unit">the unit for the return value</param>
        /// <returns>
        /// <para>
        /// the paper width.
        /// </para>
        /// </returns>
        public double GetPaperWidth(Gtk.Unit unit)
        {
            // Accounts for orientation but not margins, so it swaps with GetPaperHeight when the
            // orientation changes.
            return Gtk.Internal.PageSetup.GetPaperWidth(Handle.DangerousGetHandle(), unit);
        }
        
        /// <summary>
        /// Gets the right margin in units of @unit.
        /// </summary>
        /// <param name="unit">the unit for the return value</param>
        /// <returns>
        /// <para>
        /// the right margin
        /// </para>
        /// </returns>
        public double GetRightMargin(Gtk.Unit unit)
        {
            return Gtk.Internal.PageSetup.GetRightMargin(Handle.DangerousGetHandle(), unit);
        }
        
        /// <summary>
        /// Gets the top margin in units of @unit.
        /// </summary>
        /// <param name="unit">the unit for the return value</param>
        /// <returns>
        /// <para>
        /// the top margin
        /// </para>
        /// </returns>
        public double GetTopMargin(Gtk.Unit unit)
        {
            return Gtk.Internal.PageSetup.GetTopMargin(Handle.DangerousGetHandle(), unit);
        }
        
        /// <summary>
        /// Reads the page setup from the file @file_name.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Returns <c>true</c> on success, if loading the
        /// file failed, <c>false</c> is returned and @error is
        /// set.
        /// </para>
        /// </remarks>
        /// <param name="fileName">the filename to read the page setup from</param>
        /// <returns>
        /// <para>
        /// true on success
        /// </para>
        /// </returns>
        public bool LoadFile(string fileName)
        {
            using var fileNameOwnedHandle = GLib.Internal.NonNullablePlatformStringOwnedHandle.Create(fileName);
            var result = Gtk.Internal.PageSetup.LoadFile(Handle.DangerousGetHandle(), fileNameOwnedHandle, out var errorOwnedHandle);
            // A failed load throws instead of returning false, so in practice a false result is
            // returned only if the native side reports failure without setting an error.
            if (!errorOwnedHandle.IsInvalid) throw new GLib.GException(errorOwnedHandle);
            return result;
        }
        
        /// <summary>
        /// Reads the page setup from the group @group_name in the key file
        /// @key_file.
        /// </summary>
        /// <param name="keyFile">the <see cref="GLib.KeyFile" /> to retrieve the <see cref="Gtk.PageSetup" /> from</param>
        /// <param name="groupName">the name of the group in the key_file to read, or <c>null</c> to use the default name</param>
        /// <returns>
        /// <para>
        /// true on success
        /// </para>
        /// </returns>
        public bool LoadKeyFile(GLib.KeyFile keyFile, string? groupName)
        {
            // A null group name selects the native default group.
            using var groupNameOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(groupName);
            var result = Gtk.Internal.PageSetup.LoadKeyFile(Handle.DangerousGetHandle(), keyFile.Handle, groupNameOwnedHandle, out var errorOwnedHandle);
            // Errors from the key file read are raised as GException before the result is
            // returned.
            if (!errorOwnedHandle.IsInvalid) throw new GLib.GException(errorOwnedHandle);
            return result;
        }
        
        /// <summary>
        /// Sets the bottom margin of the <see cref="Gtk.PageSetup" />.
        /// </summary>
        /// <param name="margin">the new bottom margin in units of @unit</param>
        /// <param name="unit">the units for @margin</param>
        public void SetBottomMargin(double margin, Gtk.Unit unit)
        {
            // The margin is given in the supplied unit and is converted natively; the same unit
            // must be used when reading it back to get the same number.
            Gtk.Internal.PageSetup.SetBottomMargin(Handle.DangerousGetHandle(), margin, unit);
        }
        
        /// <summary>
        /// Sets the left margin of the <see cref="Gtk.PageSetup" />.
        /// </summary>
        /// <param name="margin">the new left margin in units of @unit</param>
        /// <param name="unit">the units for @margin</param>
        public void SetLeftMargin(double margin, Gtk.Unit unit)
        {
            Gtk.Internal.PageSetup.SetLeftMargin(Handle.DangerousGetHandle(), margin, unit);
        }
        
        /// <summary>
        /// Sets the page orientation of the <see cref="Gtk.PageSetup" />.
        /// </summary>
        /// <param name="orientation">a <see href="gtk4-enum-PageOrientation.html">Gtk.PageOrientation</see> value</param>
        public void SetOrientation(Gtk.PageOrientation orientation)
        {
            Gtk.Internal.PageSetup.SetOrientation(Handle.DangerousGetHandle(), orientation);
        }
        
        /// <summary>
        /// Sets the paper size of the <see cref="Gtk.PageSetup" /> without
        /// changing the margins. See
        /// <see href="gtk4-method-PageSetup.set_paper_size_and_default_margins.html">gtk.PageSetup.set_paper_size_and_default_margins</see>.
        /// </summary>
        /// <param name="size">a <see href="gtk4-struct-PaperSize.html">Gtk.PaperSize</see></param>
        public void SetPaperSize(Gtk.PaperSize size)
        {
            // Only the paper size changes; existing margins are kept even if they no longer fit
            // the new size.
            Gtk.Internal.PageSetup.SetPaperSize(Handle.DangerousGetHandle(), size.Handle);
        }
        
        /// <summary>
        /// Sets the paper size of the <see cref="Gtk.PageSetup" /> and modifies
        /// the margins according to the new paper size.
        /// </summary>
        /// <param name="size">a <see href="gtk4-struct-PaperSize.html">Gtk.PaperSize</see></param>
        public void SetPaperSizeAndDefaultMargins(Gtk.PaperSize size)
        {
            // Replaces the margins with the new paper size's defaults, discarding any margins set
            // earlier.
            Gtk.Internal.PageSetup.SetPaperSizeAndDefaultMargins(Handle.DangerousGetHandle(), size.Handle);
        }
        
        /// <summary>
        /// Sets the right margin of the <see cref="Gtk.PageSetup" />.
        /// </summary>
        /// <param name="margin">the new right margin in units of @unit</param>
        /// <param name="unit">the units for @margin</param>
        public void SetRightMargin(double margin, Gtk.Unit unit)
        {
            Gtk.Internal.PageSetup.SetRightMargin(Handle.DangerousGetHandle(), margin, unit);
        }
        
        /// <summary>
        /// Sets the top margin of the <see cref="Gtk.PageSetup" />.
        /// </summary>
        /// <param name="margin">the new top margin in units of @unit</param>
        /// <param name="unit">the units for @margin</param>
        public void SetTopMargin(double margin, Gtk.Unit unit)
        {
            Gtk.Internal.PageSetup.SetTopMargin(Handle.DangerousGetHandle(), margin, unit);
        }
        
        /// <summary>
        /// This function saves the information from @setup to @file_name.
        /// </summary>
        /// <param name="fileName">the file to save to</param>
        /// <returns>
        /// <para>
        /// true on success
        /// </para>
        /// </returns>
        public bool ToFile(string fileName)
        {
            // The target path is encoded for the platform file system before the native write.
            using var fileNameOwnedHandle = GLib.Internal.NonNullablePlatformStringOwnedHandle.Create(fileName);
            var result = Gtk.Internal.PageSetup.ToFile(Handle.DangerousGetHandle(), fileNameOwnedHandle, out var errorOwnedHandle);
            // A write failure surfaces as a GException rather than a false return.
            if (!errorOwnedHandle.IsInvalid) throw new GLib.GException(errorOwnedHandle);
            return result;
        }
        
        /// <summary>
        /// Serialize page setup to an a{sv} variant.
        /// </summary>
        /// <returns>
        /// <para>
        /// a new, floating, GVariant
        /// </para>
        /// </returns>
        public new GLib.Variant ToGvariant()
        {
            // The native call returns a floating variant; an owned copy is taken so the managed
            // wrapper holds a reference of its own.
            return new GLib.Variant(Gtk.Internal.PageSetup.ToGvariant(Handle.DangerousGetHandle()).OwnedCopy());
        }
        
        /// <summary>
        /// This function adds the page setup from @setup to @key_file.
        /// </summary>
        /// <param name="keyFile">the <see cref="GLib.KeyFile" /> to save the page setup to</param>
        /// <param name="groupName">the group to add the settings to in key_file, or <c>null</c> to use the default name</param>
        public void ToKeyFile(GLib.KeyFile keyFile, string? groupName)
        {
            // A null group name writes the settings under the native default group, overwriting
            // any keys already stored there.
            using var groupNameOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(groupName);
            Gtk.Internal.PageSetup.ToKeyFile(Handle.DangerousGetHandle(), keyFile.Handle, groupNameOwnedHandle);
        }
    }
}
