/*
 * Copies an existing file to a location the user picks in a GTK 4 save dialog, and returns true
 * only when the copy happened. Save suggests a timestamped name and starts in the folder last used
 * in this process, or else the profile's Downloads folder. It offers a filter chosen from the
 * source extension plus an all-files filter, then shows the dialog over Program.MainWindow. The
 * static lastSaveDirectory is shared across instances and updated after each pick. Errors in the
 * dialog flow are written to the console and become false rather than escaping.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Runtime.Versioning;

namespace Welbetor.Linux.Xplat
{
    public class FileSaveDialogue : Utils.IFileSaveDialogue
    {
        /// <summary>
        /// Directory of the last chosen target, shared by all instances for the life of the
        /// process; it is null until the first successful pick, and Path.GetDirectoryName can set
        /// it back to null.
        /// </summary>
        private static string? lastSaveDirectory;

        public FileSaveDialogue()
        {
        }

        [UnsupportedOSPlatform("OSX")]
        [UnsupportedOSPlatform("Windows")]
        public async Task<bool> Save(string infile) 
        {
            // A missing source returns false before any dialog is shown.
            if (!File.Exists(infile))
            {
                return false;
            }

            try
            {
                string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                string extension = Path.GetExtension(infile);
                // The name is "welbetor." plus a 14-digit local timestamp plus the source
                // extension, e.g. "x.csv" becomes "welbetor.<14 digits>.csv".
                string suggestedFilename = $"welbetor.{timestamp}{extension}";

                // Determine initial directory
                string initialDir = lastSaveDirectory ?? 
                                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");

                // Use GirCore.Gtk 4.0's modern API
                var dialog = Gtk.FileDialog.New();
                if (dialog == null)
                {
                    throw new Exception("Gtk.FileDialog.New() returned null");
                }
                
                dialog.SetTitle("Save WelbeTor Data");
                dialog.SetInitialName(suggestedFilename);

                // Set initial folder if it exists
                if (Directory.Exists(initialDir))
                {
                    var folder = Gio.FileHelper.NewForPath(initialDir);
                    if (folder == null)
                    {
                        Console.WriteLine($"Warning: FileHelper.NewForPath returned null for: {initialDir}");
                    }
                    else
                    {
                        dialog.SetInitialFolder(folder);
                    }
                }

                // Create file filters - need to create a ListStore for filters
                var filterList = Gio.ListStore.New(Gtk.FileFilter.GetGType());
                
                // Create a filter for the current file type
                if (extension == ".db")
                {
                    // The extension checks are case-sensitive, so ".DB" or ".CSV", like an empty
                    // or unknown extension, gets only the all-files filter.
                    var dbFilter = Gtk.FileFilter.New();
                    dbFilter.SetName("WelbeTor DB");
                    dbFilter.AddPattern("*.db");
                    filterList.Append(dbFilter);
                }
                else if (extension == ".csv" || extension == ".xlsx")
                {
                    var valuesFilter = Gtk.FileFilter.New();
                    valuesFilter.SetName("Values (CSV, XLSX)");
                    valuesFilter.AddPattern("*.csv");
                    valuesFilter.AddPattern("*.xlsx");
                    filterList.Append(valuesFilter);
                }
                else if (extension == ".txt")
                {
                    var exportFilter = Gtk.FileFilter.New();
                    exportFilter.SetName("Export (TXT, WARC)");
                    exportFilter.AddPattern("*.txt");
                    exportFilter.AddPattern("*.warc");
                    filterList.Append(exportFilter);
                }

                // Add "All Files" filter
                var allFilter = Gtk.FileFilter.New();
                allFilter.SetName("All Files");
                allFilter.AddPattern("*");
                // The all-files filter is appended after any type filter, so the list is never
                // empty, even for unknown extensions.
                filterList.Append(allFilter);

                dialog.SetFilters(filterList);

                // Show save dialog
                if (Program.MainWindow != null)
                {
                    // Awaits the user's choice with the main window as parent; when
                    // Program.MainWindow is null no dialog is shown and the method falls through
                    // to false.
                    var file = await dialog.SaveAsync(Program.MainWindow);
                    
                    if (file != null)
                    {
                        string? outFile = file.GetPath();
                        // A null local path means no copy and a false result. Otherwise the
                        // directory is stored before copying, so a failing File.Copy still changes
                        // the next starting folder. The copy overwrites an existing target, and
                        // any error it raises goes to the catch below.
                        if (outFile != null)
                        {
                            // Remember directory
                            lastSaveDirectory = Path.GetDirectoryName(outFile);

                            // Copy temp file to destination
                            File.Copy(infile, outFile, true);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"GirCore dialog error: {ex.Message}");
                Console.WriteLine($"Stack trace: {ex.StackTrace}");
            }
            
            return false;
        }
    }
}
