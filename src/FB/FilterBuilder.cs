/*
 * Collects file-dialog filter entries as a list of "Description (*.ext)|*.ext" strings and joins
 * them into the single pipe-separated string used as the Filter of an open or save dialog. Entries
 * come from several sources: the Filters enum through Helpers.ReturnFilterAsString, a FilterGroup,
 * an explicit description and extension, or an extension alone. For an extension alone, the
 * description is read from HKEY_CLASSES_ROOT. Remove and Contains rebuild the same string and
 * compare it exactly, so an entry only matches if it was built the same way. Icon size and
 * file-type tables live in static members of SystemFileType, which every instance shares.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace FB
{
    public class FilterBuilder
    {
        /// <summary>
        /// Scratch builder only; ToString replaces it on each call, so it carries nothing between
        /// calls.
        /// </summary>
        private StringBuilder sb;

        /// <summary>
        /// Ordered entries, each a "description|pattern" pair. Their order sets the 1-based index
        /// that GetFilterIndex returns, and duplicates are possible because no Add overload checks
        /// Contains first.
        /// </summary>
        private List<string> sFilters;

        public FilterBuilder()
        {
            sb = new StringBuilder();
            sFilters = new List<string>();
        }

        /// <summary>
        /// Backed by a static field, so setting it through one FilterBuilder changes the icon size
        /// for every instance.
        /// </summary>
        public ImageSize FileTypeIconSize
        {
            get
            {
                return SystemFileType.currentSize;
            }
            set
            {
                SystemFileType.currentSize = value;
            }
        }

        /// <summary>
        /// Number of stored entries, which is half the number of pipe-separated parts in ToString
        /// when each entry holds one pair.
        /// </summary>
        public int Count
        {
            get
            {
                return this.sFilters.Count;
            }
        }

        /// <summary>
        /// No duplicate check: adding the same value twice stores two equal entries, and a later
        /// Remove takes out only the first.
        /// </summary>
        public void Add(Filters filter)
        {
            this.sFilters.Add(Helpers.ReturnFilterAsString(filter));
        }

        public void Add(Filters[] filters)
        {
            for (int i = 0; i < filters.Length; i++)
            {
                Filters filter = filters[i];
                this.sFilters.Add(Helpers.ReturnFilterAsString(filter));
            }
        }

        /// <summary>
        /// Adds a leading dot first, so "txt" and ".txt" both query ".txt". If the registry lookup
        /// throws or finds nothing, nothing is added. With plural set, an "s" is appended unless
        /// the description already ends in one, e.g. "Text Document" becomes "Text Documents
        /// (*.txt)|*.txt".
        /// </summary>
        public void Add(string extension, bool plural = true)
        {
            extension = (!extension.StartsWith(".") ? "." + extension : extension);
            string description = "";
            try
            {
                description = this.GetSystemFileTypeDescription(extension);
            }
            catch (Exception exception)
            {
                // The Visual Basic error state is set and cleared at once, so the failure is
                // swallowed and description stays empty.
                ProjectData.SetProjectError(exception);
                ProjectData.ClearProjectError();
            }
            if (string.IsNullOrEmpty(description))
            {
                return;
            }
            if (plural)
            {
                description = (!description.EndsWith("s") ? description + "s" : description);
            }
            // Strips spaces, dots and asterisks from both ends so ".txt", "*.txt" and "txt" all
            // give the pattern "*.txt".
            string ext = extension.Trim(new char[] { ' ', '.', '*' });
            string filter = description.Trim() + " (*." + ext + ")|*." + ext;
            this.sFilters.Add(filter);
        }

        /// <summary>
        /// Operators.CompareString treats null as an empty string, so a null or empty description
        /// or extension is silently ignored. The description is trimmed but never pluralized, e.g.
        /// ("Logs", ".log") gives "Logs (*.log)|*.log".
        /// </summary>
        public void Add(string description, string extension)
        {
            if (Operators.CompareString(description, "", false) != 0)
            {
                if (Operators.CompareString(extension, "", false) == 0)
                {
                    return;
                }
                string ext = extension.Trim(new char[] { ' ', '.', '*' });
                string filter = description.Trim() + " (*." + ext + ")|*." + ext;
                this.sFilters.Add(filter);
            }
        }

        /// <summary>
        /// Stores whatever FilterGroup.GetFilterString returns as a single entry, without trimming
        /// or checking it.
        /// </summary>
        public void Add(FilterGroup group)
        {
            this.sFilters.Add(group.GetFilterString());
        }

        /// <summary>
        /// Rebuilds the enum's entry text and removes the first equal entry, if any.
        /// </summary>
        public void Remove(Filters filter)
        {
            if (this.Contains(filter))
            {
                this.sFilters.Remove(Helpers.ReturnFilterAsString(filter));
            }
        }

        /// <summary>
        /// Add(extension, plural) may have stored either form, so both forms of the registry
        /// description are tried, plural first, and at most one entry is removed. For "Text
        /// Document" the candidates are "Text Documents (*.txt)|*.txt" and "Text Document
        /// (*.txt)|*.txt". For a description ending in "s", the singular form drops that last
        /// letter.
        /// </summary>
        public void Remove(string extension)
        {
            extension = (!extension.StartsWith(".") ? "." + extension : extension);
            string description = "";
            try
            {
                description = this.GetSystemFileTypeDescription(extension);
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ProjectData.ClearProjectError();
            }
            if (string.IsNullOrEmpty(description))
            {
                return;
            }
            string pluralDescription = (!description.EndsWith("s") ? description + "s" : description);
            // When the description ends in "s", the plural form is the description itself and the
            // singular drops one character, e.g. "Fonts" gives "Fonts" and "Font".
            string singularDescription = (!description.EndsWith("s") ? description : description.Substring(0, description.Length - 1));
            string ext = extension.Trim(new char[] { ' ', '.', '*' });
            string pluralFilter = pluralDescription.Trim() + " (*." + ext + ")|*." + ext;
            string singularFilter = singularDescription.Trim() + " (*." + ext + ")|*." + ext;
            if (this.sFilters.Contains(pluralFilter))
            {
                this.sFilters.Remove(pluralFilter);
                return;
            }
            if (this.sFilters.Contains(singularFilter))
            {
                this.sFilters.Remove(singularFilter);
            }
        }

        /// <summary>
        /// Matches entries made by Add(description, extension). Both sides are trimmed, so a
        /// description differing only in surrounding spaces still matches; null or empty arguments
        /// do nothing.
        /// </summary>
        public void Remove(string description, string extension)
        {
            if (Operators.CompareString(description, "", false) != 0)
            {
                if (Operators.CompareString(extension, "", false) == 0)
                {
                    return;
                }
                string ext = extension.Trim(new char[] { ' ', '.', '*' });
                string filter = description.Trim() + " (*." + ext + ")|*." + ext;
                if (this.Contains(description.Trim(), ext))
                {
                    this.sFilters.Remove(filter);
                }
            }
        }

        /// <summary>
        /// Each enum value in the array removes at most one entry, so a duplicated entry needs the
        /// value listed twice.
        /// </summary>
        public void Remove(Filters[] filter)
        {
            for (int i = 0; i < filter.Length; i++)
            {
                Filters item = filter[i];
                if (this.Contains(item))
                {
                    this.sFilters.Remove(Helpers.ReturnFilterAsString(item));
                }
            }
        }

        /// <summary>
        /// Resets the builder: Count becomes 0 and ToString returns an empty string.
        /// </summary>
        public void Clear()
        {
            this.sFilters.Clear();
            this.sFilters = new List<string>();
            this.sb = new StringBuilder();
        }

        public bool Contains(Filters filter)
        {
            return this.sFilters.Contains(Helpers.ReturnFilterAsString(filter));
        }

        /// <summary>
        /// Returns false for a null or empty description or extension instead of throwing.
        /// </summary>
        public bool Contains(string description, string extension)
        {
            if (Operators.CompareString(description, "", false) == 0 || Operators.CompareString(extension, "", false) == 0)
            {
                return false;
            }
            string ext = extension.Trim(new char[] { ' ', '.', '*' });
            string filter = description.Trim() + " (*." + ext + ")|*." + ext;
            return this.sFilters.Contains(filter);
        }

        /// <summary>
        /// Uses the same registry lookup and plural-then-singular matching as Remove(string).
        /// Returns false when the registry yields no description.
        /// </summary>
        public bool Contains(string extension)
        {
            extension = (!extension.StartsWith(".") ? "." + extension : extension);
            string description = "";
            try
            {
                description = this.GetSystemFileTypeDescription(extension);
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ProjectData.ClearProjectError();
            }
            if (string.IsNullOrEmpty(description))
            {
                return false;
            }
            string pluralDescription = (!description.EndsWith("s") ? description + "s" : description);
            string singularDescription = (!description.EndsWith("s") ? description : description.Substring(0, description.Length - 1));
            string ext = extension.Trim(new char[] { ' ', '.', '*' });
            string pluralFilter = pluralDescription.Trim() + " (*." + ext + ")|*." + ext;
            string singularFilter = singularDescription.Trim() + " (*." + ext + ")|*." + ext;
            if (this.sFilters.Contains(pluralFilter))
            {
                return true;
            }
            if (this.sFilters.Contains(singularFilter))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each entry is trimmed of spaces and pipes at both ends and followed by one "|", then the
        /// final pipe is trimmed off. Entries "Text Files (*.txt)|*.txt" and "All Files (*.*)|*.*"
        /// give "Text Files (*.txt)|*.txt|All Files (*.*)|*.*". An empty list gives "".
        /// </summary>
        public override string ToString()
        {
            this.sb = new StringBuilder();
            foreach (string item in this.sFilters)
            {
                this.sb.Append(item.Trim(new char[] { ' ', '|' }) + "|");
            }
            return this.sb.ToString().Trim(new char[] { ' ', '|' });
        }

        /// <summary>
        /// Returns the text before the first " (*.", e.g. "Text Files" from "Text Files
        /// (*.txt)|*.txt", or null when that marker is absent.
        /// </summary>
        public string GetFileDescription(Filters filter)
        {
            string flt = Helpers.ReturnFilterAsString(filter);
            string[] splitted = flt.Split(new string[] { " (*." }, StringSplitOptions.None);
            if (splitted.Length < 2)
            {
                return null;
            }
            return splitted[0];
        }

        public string GetFileDescription(string filter)
        {
            string[] splitted = filter.Split(new string[] { " (*." }, StringSplitOptions.None);
            if (splitted.Length < 2)
            {
                return null;
            }
            return splitted[0];
        }

        /// <summary>
        /// Returns the part after the first pipe with asterisks trimmed from its ends: "*.txt"
        /// gives ".txt", or "txt" without the dot. Only the ends are trimmed, so "*.jpg;*.png"
        /// comes back as ".jpg;*.png". Returns null when there is no pipe.
        /// </summary>
        public string GetFileExtension(Filters filter, bool withDot = true)
        {
            string flt = Helpers.ReturnFilterAsString(filter);
            string[] splitted = flt.Split(new char[] { '|' });
            if (splitted.Length < 2)
            {
                return null;
            }
            flt = splitted[1];
            if (!withDot)
            {
                return flt.Trim(new char[] { '.', '*' });
            }
            return flt.Trim(new char[] { '*' });
        }

        public string GetFileExtension(string filter, bool withDot = true)
        {
            string[] splitted = filter.Split(new char[] { '|' });
            if (splitted.Length < 2)
            {
                return null;
            }
            string flt = splitted[1];
            if (!withDot)
            {
                return flt.Trim(new char[] { '.', '*' });
            }
            return flt.Trim(new char[] { '*' });
        }

        /// <summary>
        /// Gives the 1-based position a dialog's FilterIndex uses. An entry not in the list also
        /// yields 1, so a miss looks the same as the first entry.
        /// </summary>
        public int GetFilterIndex(Filters filter)
        {
            if (this.sFilters.IndexOf(Helpers.ReturnFilterAsString(filter)) <= -1)
            {
                return 1;
            }
            checked
            {
                return this.sFilters.IndexOf(Helpers.ReturnFilterAsString(filter)) + 1;
            }
        }

        /// <summary>
        /// Compares the given string exactly against stored entries, untrimmed, with the same
        /// fallback to 1 on a miss.
        /// </summary>
        public int GetFilterIndex(string filter)
        {
            if (this.sFilters.IndexOf(filter) <= -1)
            {
                return 1;
            }
            checked
            {
                return this.sFilters.IndexOf(filter) + 1;
            }
        }

        /// <summary>
        /// Returns the stored entry as is, or string.Empty when the list is empty rather than
        /// throwing.
        /// </summary>
        public string GetFirstItem()
        {
            if (this.sFilters.Count <= 0)
            {
                return string.Empty;
            }
            return this.sFilters[0];
        }

        public string GetLastItem()
        {
            if (this.sFilters.Count <= 0)
            {
                return string.Empty;
            }
            checked
            {
                return this.sFilters[this.sFilters.Count - 1];
            }
        }

        /// <summary>
        /// Reloads the shared SystemFileType.iconsInfo table on every call, so this is where
        /// GetSystemFileTypeInfo's data gets refreshed. Keys are returned with their dot or without
        /// it, as withDot asks.
        /// </summary>
        public List<string> GetSystemFileTypes(bool withDot = true)
        {
            List<string> fileTypes = new List<string>();
            SystemFileType.iconsInfo = SystemFileType.GetFileTypeAndIcon();
            foreach (string key in SystemFileType.iconsInfo.Keys)
            {
                fileTypes.Add((!withDot) ? key.TrimStart(new char[] { '.' }) : key);
            }
            return fileTypes;
        }

        /// <summary>
        /// Reloads the shared table before the lookup, unlike the string overload. Any exception,
        /// including a null extension from GetFileExtension, turns into a null result.
        /// </summary>
        public Icon GetSystemFileTypeIcon(Filters filter)
        {
            Icon result;
            this.GetSystemFileTypes(true);
            try
            {
                string ext = this.GetFileExtension(filter, true);
                result = SystemFileType.ReturnIcon(ext.StartsWith(".") ? ext : ("." + ext));
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                result = null;
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// Uses whatever table is already loaded and returns null on any exception; a leading dot
        /// is added if missing.
        /// </summary>
        public Icon GetSystemFileTypeIcon(string ext)
        {
            Icon result;
            try
            {
                result = SystemFileType.ReturnIcon(ext.StartsWith(".") ? ext : ("." + ext));
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                result = null;
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// Scans every HKEY_CLASSES_ROOT subkey name for a case-sensitive exact match with the
        /// extension, which has a dot added if missing.
        /// </summary>
        public string GetSystemFileTypeDescription(Filters filter)
        {
            string extension = this.GetFileExtension(filter, true);
            string description = "";
            extension = (!extension.StartsWith(".") ? "." + extension : extension);
            string[] keys = Registry.ClassesRoot.GetSubKeyNames();
            int i = 0;
            checked
            {
                while (i < keys.Length)
                {
                    string key = keys[i];
                    if (!string.IsNullOrEmpty(key) && Operators.CompareString(key, extension, false) == 0)
                    {
                        string value = "";
                        try
                        {
                            using (RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(key))
                            {
                                // Reads the key's default value. If there is none, GetValue gives
                                // null and ToString throws; the catch returns whatever description
                                // holds so far.
                                value = registryKey.GetValue("").ToString();
                            }
                        }
                        catch (Exception exception)
                        {
                            ProjectData.SetProjectError(exception);
                            ProjectData.ClearProjectError();
                            return description;
                        }
                        // An empty default value ends the scan with the description found so far.
                        if (value.Length == 0)
                        {
                            break;
                        }
                        // On the first match, the value becomes the result and also the new name
                        // to search for. The scan goes on, and a later key with that name replaces
                        // the result with its own default value, e.g. ".txt" gives "txtfile", and
                        // a later "txtfile" key gives its display text.
                        if (description.Length == 0)
                        {
                            description = (extension = value);
                        }
                        else
                        {
                            if (value.Length <= 0)
                            {
                                break;
                            }
                            description = value;
                            break;
                        }
                    }
                    i++;
                }
                return description;
            }
        }

        /// <summary>
        /// Same two-step registry lookup as the Filters overload, but it starts from an extension
        /// string instead of an enum value.
        /// </summary>
        public string GetSystemFileTypeDescription(string ext)
        {
            string result = "";
            ext = (!ext.StartsWith(".") ? "." + ext : ext);
            string[] keys = Registry.ClassesRoot.GetSubKeyNames();
            int i = 0;
            checked
            {
                while (i < keys.Length)
                {
                    string key = keys[i];
                    if (!string.IsNullOrEmpty(key) && Operators.CompareString(key, ext, false) == 0)
                    {
                        string value = "";
                        try
                        {
                            using (RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(key))
                            {
                                value = registryKey.GetValue("").ToString();
                            }
                        }
                        catch (Exception exception)
                        {
                            ProjectData.SetProjectError(exception);
                            ProjectData.ClearProjectError();
                            return result;
                        }
                        if (value.Length == 0)
                        {
                            break;
                        }
                        if (result.Length == 0)
                        {
                            // The first match becomes both the result and the next key name to
                            // look for. A later key of that name supplies the final text, and the
                            // scan then stops.
                            result = (ext = value);
                        }
                        else
                        {
                            if (value.Length <= 0)
                            {
                                break;
                            }
                            result = value;
                            break;
                        }
                    }
                    i++;
                }
                return result;
            }
        }

        /// <summary>
        /// Reads SystemFileType.iconsInfo as last loaded and does not reload it; GetSystemFileTypes
        /// is the call that refreshes that table.
        /// </summary>
        public object GetSystemFileTypeInfo(Filters filter)
        {
            string ext = this.GetFileExtension(filter, true);
            ext = (!ext.StartsWith(".") ? "." + ext : ext);
            return SystemFileType.iconsInfo[ext];
        }

        /// <summary>
        /// Adds a leading dot if missing, then indexes the shared table the same way.
        /// </summary>
        public object GetSystemFileTypeInfo(string ext)
        {
            ext = (!ext.StartsWith(".") ? "." + ext : ext);
            return SystemFileType.iconsInfo[ext];
        }

        /// <summary>
        /// Predefined filter choices, numbered 0 to 134 without gaps. Every method here turns a
        /// member into its entry text through Helpers.ReturnFilterAsString before storing or
        /// comparing it.
        /// </summary>
        public enum Filters : int
        {
            AllFiles = 0,
            WordDocuments = 1,
            WordOpenXMLDocuments = 2,
            LogFiles = 3,
            MailMessages = 4,
            PagesDocuments = 5,
            RichTextFiles = 6,
            TextFiles = 7,
            WordPerfectDocuments = 8,
            WorksWordProcessorDocuments = 9,
            Lotus123Spreadsheets = 10,
            Access2007DatabaseFiles = 11,
            CSV_Files = 12,
            DataFiles = 13,
            DatabaseFiles = 14,
            DLL_Files = 15,
            AccessDatabaseFiles = 16,
            PowerPointSlideShows = 17,
            PowerPointPresentations = 18,
            PowerPointOpenXMLDocuments = 19,
            OpenOfficeBaseDatabaseFiles = 20,
            SQLDataFiles = 21,
            vCardFiles = 22,
            UCConversionFiles = 23,
            WorksSpreadsheets = 24,
            ExcelSpreadsheets = 25,
            ExcelOpenXMLDocuments = 26,
            XML_Files = 27,
            BMP_ImageFiles = 28,
            GIF_ImageFiles = 29,
            JPEG_ImageFiles = 30,
            PNG_ImageFiles = 31,
            AllImageFiles = 32,
            PhotoshopDocuments = 33,
            PaintShopProImageFiles = 34,
            ThumbnailImageFiles = 35,
            TIFF_ImageFiles = 36,
            AdobeIllustratorFiles = 37,
            DrawingFiles = 38,
            DrawingExchangeFormatFiles = 39,
            EncapsulatedPostScriptFiles = 40,
            PostScriptFiles = 41,
            SVG_Files = 42,
            Rhino3DModels = 43,
            AutoCADDrawingDatabaseFiles = 44,
            ArchiCADProjectFiles = 45,
            AdobeInDesignFiles = 46,
            PDF_Files = 47,
            AAC_Files = 48,
            AIF_Files = 49,
            IIF_Files = 50,
            MediaPlaylistFiles = 51,
            MIDI_Files = 52,
            MP3_AudioFiles = 53,
            MPEG2_AudioFiles = 54,
            RealAudioFiles = 55,
            WAVE_AudioFiles = 56,
            WindowsMediaAudioFiles = 57,
            _3GPP2MultimediaFiles = 58,
            _3GPPMultimediaFiles = 59,
            AVI_Files = 60,
            FlashVideoFiles = 61,
            MatroskaVideoFiles = 62,
            AppleQuickTimeMoviesMov = 63,
            MPEG4_VideoFiles = 64,
            MPEG_VideoFiles = 65,
            AppleQuickTimeMoviesQT = 66,
            RealMediaFiles = 67,
            FlashMovies = 68,
            DVDVideoObjectFiles = 69,
            WindowsMediaVideoFiles = 70,
            ActiveServerPages = 71,
            CascadingStyleSheets = 72,
            HTML_Files = 73,
            JavaScriptFiles = 74,
            JavaServerPages = 75,
            PHP_Files = 76,
            RichSiteSummaryFiles = 77,
            XHTML_Files = 78,
            WindowsFontFiles = 79,
            GenericFontFiles = 80,
            OpenTypeFonts = 81,
            TrueTypeFonts = 82,
            ExcelAddInFiles = 83,
            WindowsCabinetFiles = 84,
            WindowsControlPanel = 85,
            WindowsCursors = 86,
            WindowsMemoryDumps = 87,
            DeviceDrivers = 88,
            SecurityKeys = 89,
            FileShortcuts = 90,
            WindowsSystemFiles = 91,
            ConfigurationFiles = 92,
            INI_Files = 93,
            OutlookProfileFiles = 94,
            MacOSXApplications = 95,
            DOSBatchFiles = 96,
            CGI_Files = 97,
            DOSCommandFiles = 98,
            WindowsExecutableFiles = 99,
            WindowsScripts = 100,
            _7ZipCompressedFiles = 101,
            DebianSoftwarePackages = 102,
            GnuZippedFile = 103,
            MacOSXInstallerPackages = 104,
            WinRARCompressedArchives = 105,
            SelfExtractingArchives = 106,
            StuffitArchives = 107,
            StuffitXArchives = 108,
            ZippedFiles = 109,
            ExtendedZipFiles = 110,
            BinHex4EncodedFiles = 111,
            MultiPurposeInternetMailMessages = 112,
            UuencodedFiles = 113,
            C_CPlusPlus_SourceCodeFiles = 114,
            CPlusPlus_SourceCodeFiles = 115,
            Java_SourceCodeFiles = 116,
            PerlScripts = 117,
            VB_SourceCodeFiles = 118,
            VisualStudioSolutionFiles = 119,
            CSharp_SourceCodeFiles = 120,
            BackupFiles_BAK = 121,
            BackupFiles_BUP = 122,
            NortonGhostBackupFiles = 123,
            OriginalFiles = 124,
            TemporaryFiles = 125,
            DiscImageFiles = 126,
            ToastDiscImages = 127,
            Virtual_CDs = 128,
            WindowsInstallerPackages = 129,
            PartiallyDownloadedFiles = 130,
            BitTorrentFiles = 131,
            YahooMessengerDataFiles = 132,
            WindowsIcons = 133,
            EXIF_ImageFiles = 134
        }

        /// <summary>
        /// Values for FileTypeIconSize, which stores them in the static SystemFileType.currentSize.
        /// </summary>
        public enum ImageSize
        {
            Small,
            Large
        }
    }
}
