/*
 * Maps each predefined filter value to fixed dialog filter text: a description with its patterns
 * in parentheses, a "|", then the same patterns again for matching. FilterBuilder joins such pairs
 * with further "|" separators into one filter string, as the tests show. It also reads
 * descriptions and extensions back out of them, so the exact layout of every entry matters. The
 * class keeps no state. Values with no case below give null.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace FB
{
    /// <summary>
    /// Marked as a module, so its members are static and Visual Basic callers can reach them
    /// without the class name.
    /// </summary>
    [StandardModule]
    internal sealed class Helpers
    {
        /// <summary>
        /// Returns the dialog filter string of a predefined filter, "Description (*.ext)|*.ext", with several
        /// patterns joined by ";" in both halves.
        /// </summary>
        public static string ReturnFilterAsString(FilterBuilder.Filters filter)
        {
            // Each case returns at once, so there is no fall-through and the order of cases never
            // changes a result. A description must not contain "|", because that character
            // separates fields once entries are joined.
            switch (filter)
            {
                // The pattern *.* matches every file name. The tests expect exactly this text as
                // the final pair of a joined string, "...|All Files (*.*)|*.*".
                case FilterBuilder.Filters.AllFiles:
                    return "All Files (*.*)|*.*";
                // The .doc and .docx patterns are separate entries, as are .xls/.xlsx and
                // .ppt/.pptx below. A caller wanting both adds both, or builds a group, which
                // joins patterns with ";" as the tests show.
                case FilterBuilder.Filters.WordDocuments:
                    return "Word Documents (*.doc)|*.doc";
                case FilterBuilder.Filters.WordOpenXMLDocuments:
                    return "Word Open XML Documents (*.docx)|*.docx";
                // The tests expect this text back unchanged after removals, as in "Log Files
                // (*.log)|*.log|Text Files (*.txt)|*.txt".
                case FilterBuilder.Filters.LogFiles:
                    return "Log Files (*.log)|*.log";
                case FilterBuilder.Filters.MailMessages:
                    return "Mail Messages (*.msg)|*.msg";
                case FilterBuilder.Filters.PagesDocuments:
                    return "Pages Documents (*.pages)|*.pages";
                case FilterBuilder.Filters.RichTextFiles:
                    return "Rich Text Files (*.rtf)|*.rtf";
                // The tests expect this exact text for TextFiles. It is the first item of a
                // builder that starts with it, and GetFileExtension with false gives "txt" from
                // it.
                case FilterBuilder.Filters.TextFiles:
                    return "Text Files (*.txt)|*.txt";
                case FilterBuilder.Filters.WordPerfectDocuments:
                    return "WordPerfect Documents (*.wpd)|*.wpd";
                case FilterBuilder.Filters.WorksWordProcessorDocuments:
                    return "Works Word Processor Documents (*.wps)|*.wps";
                case FilterBuilder.Filters.Lotus123Spreadsheets:
                    return "Lotus 1-2-3 Spreadsheets (*.123)|*.123";
                case FilterBuilder.Filters.Access2007DatabaseFiles:
                    return "Access 2007 Database Files (*.accdb)|*.accdb";
                case FilterBuilder.Filters.CSV_Files:
                    return "CSV Files (*.csv)|*.csv";
                case FilterBuilder.Filters.DataFiles:
                    return "Data Files (*.dat)|*.dat";
                case FilterBuilder.Filters.DatabaseFiles:
                    return "Database Files (*.db)|*.db";
                case FilterBuilder.Filters.DLL_Files:
                    return "DLL Files (*.dll)|*.dll";
                case FilterBuilder.Filters.AccessDatabaseFiles:
                    return "Access Database Files (*.mdb)|*.mdb";
                // The three slide-show and presentation patterns, .pps, .ppt and .pptx, each stand
                // alone; none of them matches the others' files.
                case FilterBuilder.Filters.PowerPointSlideShows:
                    return "PowerPoint Slide Shows (*.pps)|*.pps";
                case FilterBuilder.Filters.PowerPointPresentations:
                    return "PowerPoint Presentations (*.ppt)|*.ppt";
                case FilterBuilder.Filters.PowerPointOpenXMLDocuments:
                    return "PowerPoint Open XML Documents (*.pptx)|*.pptx";
                case FilterBuilder.Filters.OpenOfficeBaseDatabaseFiles:
                    return "OpenOffice Base Database Files (*.odb)|*.odb";
                case FilterBuilder.Filters.SQLDataFiles:
                    return "SQL Data Files (*.sql)|*.sql";
                case FilterBuilder.Filters.vCardFiles:
                    return "vCard Files (*.vcf)|*.vcf";
                case FilterBuilder.Filters.UCConversionFiles:
                    return "UC Conversion Files (*.uc)|*.uc";
                case FilterBuilder.Filters.WorksSpreadsheets:
                    return "Works Spreadsheets (*.wks)|*.wks";
                // The .xls and .xlsx patterns are separate entries, like the two document formats
                // above.
                case FilterBuilder.Filters.ExcelSpreadsheets:
                    return "Excel Spreadsheets (*.xls)|*.xls";
                case FilterBuilder.Filters.ExcelOpenXMLDocuments:
                    return "Excel Open XML Documents (*.xlsx)|*.xlsx";
                case FilterBuilder.Filters.XML_Files:
                    return "XML Files (*.xml)|*.xml";
                case FilterBuilder.Filters.BMP_ImageFiles:
                    return "BMP Image Files (*.bmp)|*.bmp";
                case FilterBuilder.Filters.GIF_ImageFiles:
                    return "GIF Image Files (*.gif)|*.gif";
                // Two patterns are joined by ";" in both halves. The tests show GetFileExtension
                // returning ".jpg;*.jpeg" for this entry, so a caller needing single extensions
                // must split on ";" and strip the "*".
                case FilterBuilder.Filters.JPEG_ImageFiles:
                    return "JPEG Image Files (*.jpg;*.jpeg)|*.jpg;*.jpeg";
                // The example pairs this entry with the .jpg/.jpeg entry in a group, which then
                // takes one dialog line holding the patterns of both.
                case FilterBuilder.Filters.PNG_ImageFiles:
                    return "PNG Image Files (*.png)|*.png";
                // This is the union of the .bmp, .gif, .jpg/.jpeg, .png and .tif/.tiff patterns,
                // in that order. The other image-like entries such as .psd, .thm and .exif are not
                // included. Changing any of those five patterns means changing this string too.
                case FilterBuilder.Filters.AllImageFiles:
                    return "All Image Files (*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff";
                case FilterBuilder.Filters.PhotoshopDocuments:
                    return "Photoshop Documents (*.psd)|*.psd";
                case FilterBuilder.Filters.PaintShopProImageFiles:
                    return "Paint Shop Pro Image Files (*.pspimage)|*.pspimage";
                case FilterBuilder.Filters.ThumbnailImageFiles:
                    return "Thumbnail Image Files (*.thm)|*.thm";
                // These are the same two patterns that end the all-images entry; keep the two in
                // step.
                case FilterBuilder.Filters.TIFF_ImageFiles:
                    return "TIFF Image Files (*.tif;*.tiff)|*.tif;*.tiff";
                case FilterBuilder.Filters.AdobeIllustratorFiles:
                    return "Adobe Illustrator Files (*.ai)|*.ai";
                case FilterBuilder.Filters.DrawingFiles:
                    return "Drawing Files (*.drw)|*.drw";
                case FilterBuilder.Filters.DrawingExchangeFormatFiles:
                    return "Drawing Exchange Format Files (*.dxf)|*.dxf";
                case FilterBuilder.Filters.EncapsulatedPostScriptFiles:
                    return "Encapsulated PostScript Files (*.eps)|*.eps";
                case FilterBuilder.Filters.PostScriptFiles:
                    return "PostScript Files (*.ps)|*.ps";
                case FilterBuilder.Filters.SVG_Files:
                    return "SVG Files (*.svg)|*.svg";
                case FilterBuilder.Filters.Rhino3DModels:
                    return "Rhino 3D Models (*.3dm)|*.3dm";
                case FilterBuilder.Filters.AutoCADDrawingDatabaseFiles:
                    return "AutoCAD Drawing Database Files (*.dwg)|*.dwg";
                case FilterBuilder.Filters.ArchiCADProjectFiles:
                    return "ArchiCAD Project Files (*.pln)|*.pln";
                case FilterBuilder.Filters.AdobeInDesignFiles:
                    return "Adobe InDesign Files (*.indd)|*.indd";
                case FilterBuilder.Filters.PDF_Files:
                    return "PDF Files (*.pdf)|*.pdf";
                case FilterBuilder.Filters.AAC_Files:
                    return "AAC Files (*.aac)|*.aac";
                case FilterBuilder.Filters.AIF_Files:
                    return "AIF Files (*.aif)|*.aif";
                case FilterBuilder.Filters.IIF_Files:
                    return "IIF Files (*.iif)|*.iif";
                case FilterBuilder.Filters.MediaPlaylistFiles:
                    return "Media Playlist Files (*.m3u)|*.m3u";
                // Both spellings of the extension are listed, so either one shows in the dialog.
                // GetFileExtension returns ".mid;*.midi" in the same way as for the .jpg/.jpeg
                // entry.
                case FilterBuilder.Filters.MIDI_Files:
                    return "MIDI Files (*.mid;*.midi)|*.mid;*.midi";
                case FilterBuilder.Filters.MP3_AudioFiles:
                    return "MP3 Audio Files (*.mp3)|*.mp3";
                case FilterBuilder.Filters.MPEG2_AudioFiles:
                    return "MPEG-2 Audio Files (*.mpa)|*.mpa";
                case FilterBuilder.Filters.RealAudioFiles:
                    return "Real Audio Files (*.ra)|*.ra";
                case FilterBuilder.Filters.WAVE_AudioFiles:
                    return "WAVE Audio Files (*.wav)|*.wav";
                case FilterBuilder.Filters.WindowsMediaAudioFiles:
                    return "Windows Media Audio Files (*.wma)|*.wma";
                // Enum names cannot begin with a digit, hence the leading underscore on this value
                // and the next. The description text keeps the digit.
                case FilterBuilder.Filters._3GPP2MultimediaFiles:
                    return "3GPP2 Multimedia Files (*.3g2)|*.3g2";
                case FilterBuilder.Filters._3GPPMultimediaFiles:
                    return "3GPP Multimedia Files (*.3gp)|*.3gp";
                case FilterBuilder.Filters.AVI_Files:
                    return "AVI Files (*.avi)|*.avi";
                case FilterBuilder.Filters.FlashVideoFiles:
                    return "Flash Video Files (*.flv)|*.flv";
                case FilterBuilder.Filters.MatroskaVideoFiles:
                    return "Matroska Video Files (*.mkv)|*.mkv";
                // This entry and the .qt entry below share one description, so a dialog shows two
                // lines with identical left text. Only the pattern half tells them apart.
                case FilterBuilder.Filters.AppleQuickTimeMoviesMov:
                    return "Apple QuickTime Movies (*.mov)|*.mov";
                case FilterBuilder.Filters.MPEG4_VideoFiles:
                    return "MPEG-4 Video Files (*.mp4)|*.mp4";
                // This is another two-pattern entry, and the ".mpg;*.mpeg" list appears in both
                // halves.
                case FilterBuilder.Filters.MPEG_VideoFiles:
                    return "MPEG Video Files (*.mpg;*.mpeg)|*.mpg;*.mpeg";
                case FilterBuilder.Filters.AppleQuickTimeMoviesQT:
                    return "Apple QuickTime Movies (*.qt)|*.qt";
                case FilterBuilder.Filters.RealMediaFiles:
                    return "Real Media Files (*.rm)|*.rm";
                case FilterBuilder.Filters.FlashMovies:
                    return "Flash Movies (*.swf)|*.swf";
                case FilterBuilder.Filters.DVDVideoObjectFiles:
                    return "DVD Video Object Files (*.vob)|*.vob";
                case FilterBuilder.Filters.WindowsMediaVideoFiles:
                    return "Windows Media Video Files (*.wmv)|*.wmv";
                // Two patterns, one for each page extension; the same layout is used by the
                // .htm/.html and .ws/.wsf entries.
                case FilterBuilder.Filters.ActiveServerPages:
                    return "Active Server Pages (*.asp;*.aspx)|*.asp;*.aspx";
                case FilterBuilder.Filters.CascadingStyleSheets:
                    return "Cascading Style Sheets (*.css)|*.css";
                case FilterBuilder.Filters.HTML_Files:
                    return "HTML Files (*.htm;*.html)|*.htm;*.html";
                case FilterBuilder.Filters.JavaScriptFiles:
                    return "JavaScript Files (*.js)|*.js";
                case FilterBuilder.Filters.JavaServerPages:
                    return "Java Server Pages (*.jsp)|*.jsp";
                case FilterBuilder.Filters.PHP_Files:
                    return "PHP Files (*.php)|*.php";
                case FilterBuilder.Filters.RichSiteSummaryFiles:
                    return "Rich Site Summary Files (*.rss)|*.rss";
                case FilterBuilder.Filters.XHTML_Files:
                    return "XHTML Files (*.xhtml)|*.xhtml";
                // The .fnt and .fon patterns are separate entries, so neither matches the other's
                // files.
                case FilterBuilder.Filters.WindowsFontFiles:
                    return "Windows Font Files (*.fnt)|*.fnt";
                case FilterBuilder.Filters.GenericFontFiles:
                    return "Generic Font Files (*.fon)|*.fon";
                case FilterBuilder.Filters.OpenTypeFonts:
                    return "OpenType Fonts (*.otf)|*.otf";
                case FilterBuilder.Filters.TrueTypeFonts:
                    return "TrueType Fonts (*.ttf)|*.ttf";
                case FilterBuilder.Filters.ExcelAddInFiles:
                    return "Excel Add-In Files (*.xll)|*.xll";
                case FilterBuilder.Filters.WindowsCabinetFiles:
                    return "Windows Cabinet Files (*.cab)|*.cab";
                case FilterBuilder.Filters.WindowsControlPanel:
                    return "Windows Control Panel (*.cpl)|*.cpl";
                case FilterBuilder.Filters.WindowsCursors:
                    return "Windows Cursors (*.cur)|*.cur";
                case FilterBuilder.Filters.WindowsMemoryDumps:
                    return "Windows Memory Dumps (*.dmp)|*.dmp";
                case FilterBuilder.Filters.DeviceDrivers:
                    return "Device Drivers (*.drv)|*.drv";
                case FilterBuilder.Filters.SecurityKeys:
                    return "Security Keys (*.key)|*.key";
                case FilterBuilder.Filters.FileShortcuts:
                    return "File Shortcuts (*.lnk)|*.lnk";
                case FilterBuilder.Filters.WindowsSystemFiles:
                    return "Windows System Files (*.sys)|*.sys";
                case FilterBuilder.Filters.ConfigurationFiles:
                    return "Configuration Files (*.cfg)|*.cfg";
                case FilterBuilder.Filters.INI_Files:
                    return "INI Files (*.ini)|*.ini";
                case FilterBuilder.Filters.OutlookProfileFiles:
                    return "Outlook Profile Files (*.prf)|*.prf";
                case FilterBuilder.Filters.MacOSXApplications:
                    return "Mac OS X Applications (*.app)|*.app";
                case FilterBuilder.Filters.DOSBatchFiles:
                    return "DOS Batch Files (*.bat)|*.bat";
                case FilterBuilder.Filters.CGI_Files:
                    return "CGI Files (*.cgi)|*.cgi";
                case FilterBuilder.Filters.DOSCommandFiles:
                    return "DOS Command Files (*.com)|*.com";
                case FilterBuilder.Filters.WindowsExecutableFiles:
                    return "Windows Executable Files (*.exe)|*.exe";
                case FilterBuilder.Filters.WindowsScripts:
                    return "Windows Scripts (*.ws;*.wsf)|*.ws;*.wsf";
                // The underscore prefix exists for the same reason as on the two multimedia values
                // above: the name would otherwise start with a digit.
                case FilterBuilder.Filters._7ZipCompressedFiles:
                    return "7-Zip Compressed Files (*.7z)|*.7z";
                case FilterBuilder.Filters.DebianSoftwarePackages:
                    return "Debian Software Packages (*.deb)|*.deb";
                case FilterBuilder.Filters.GnuZippedFile:
                    return "Gnu Zipped File (*.gz)|*.gz";
                case FilterBuilder.Filters.MacOSXInstallerPackages:
                    return "Mac OS X Installer Packages (*.pkg)|*.pkg";
                case FilterBuilder.Filters.WinRARCompressedArchives:
                    return "WinRAR Compressed Archives (*.rar)|*.rar";
                case FilterBuilder.Filters.SelfExtractingArchives:
                    return "Self-Extracting Archives (*.sea)|*.sea";
                case FilterBuilder.Filters.StuffitArchives:
                    return "Stuffit Archives (*.sit)|*.sit";
                case FilterBuilder.Filters.StuffitXArchives:
                    return "Stuffit X Archives (*.sitx)|*.sitx";
                case FilterBuilder.Filters.ZippedFiles:
                    return "Zipped Files (*.zip)|*.zip";
                case FilterBuilder.Filters.ExtendedZipFiles:
                    return "Extended Zip Files (*.zipx)|*.zipx";
                case FilterBuilder.Filters.BinHex4EncodedFiles:
                    return "BinHex 4 Encoded Files (*.hqx)|*.hqx";
                case FilterBuilder.Filters.MultiPurposeInternetMailMessages:
                    return "Multi-Purpose Internet Mail Messages (*.mim)|*.mim";
                case FilterBuilder.Filters.UuencodedFiles:
                    return "Uuencoded Files (*.uue)|*.uue";
                // The description names two languages, but the only pattern is *.c; .cpp files
                // need the next entry.
                case FilterBuilder.Filters.C_CPlusPlus_SourceCodeFiles:
                    return "C/C++ Source Code Files (*.c)|*.c";
                case FilterBuilder.Filters.CPlusPlus_SourceCodeFiles:
                    return "C++ Source Code Files (*.cpp)|*.cpp";
                case FilterBuilder.Filters.Java_SourceCodeFiles:
                    return "Java Source Code Files (*.java)|*.java";
                case FilterBuilder.Filters.PerlScripts:
                    return "Perl Scripts (*.pl)|*.pl";
                case FilterBuilder.Filters.VB_SourceCodeFiles:
                    return "VB Source Code Files (*.vb)|*.vb";
                case FilterBuilder.Filters.VisualStudioSolutionFiles:
                    return "Visual Studio Solution Files (*.sln)|*.sln";
                case FilterBuilder.Filters.CSharp_SourceCodeFiles:
                    return "C# Source Code Files (*.cs)|*.cs";
                // This entry and the next share the description "Backup Files" and differ only in
                // the pattern, .bak against .bup.
                case FilterBuilder.Filters.BackupFiles_BAK:
                    return "Backup Files (*.bak)|*.bak";
                case FilterBuilder.Filters.BackupFiles_BUP:
                    return "Backup Files (*.bup)|*.bup";
                case FilterBuilder.Filters.NortonGhostBackupFiles:
                    return "Norton Ghost Backup Files (*.gho)|*.gho";
                case FilterBuilder.Filters.OriginalFiles:
                    return "Original Files (*.ori)|*.ori";
                case FilterBuilder.Filters.TemporaryFiles:
                    return "Temporary Files (*.tmp)|*.tmp";
                case FilterBuilder.Filters.DiscImageFiles:
                    return "Disc Image Files (*.iso)|*.iso";
                case FilterBuilder.Filters.ToastDiscImages:
                    return "Toast Disc Images (*.toast)|*.toast";
                case FilterBuilder.Filters.Virtual_CDs:
                    return "Virtual CDs (*.vcd)|*.vcd";
                case FilterBuilder.Filters.WindowsInstallerPackages:
                    return "Windows Installer Packages (*.msi)|*.msi";
                case FilterBuilder.Filters.PartiallyDownloadedFiles:
                    return "Partially Downloaded Files (*.part)|*.part";
                case FilterBuilder.Filters.BitTorrentFiles:
                    return "BitTorrent Files (*.torrent)|*.torrent";
                case FilterBuilder.Filters.YahooMessengerDataFiles:
                    return "Yahoo! Messenger Data Files (*.yps)|*.yps";
                case FilterBuilder.Filters.WindowsIcons:
                    return "Windows Icons (*.ico)|*.ico";
                // This is the last case. Any value added to the enum after it needs its own case
                // here, or it falls through to null.
                case FilterBuilder.Filters.EXIF_ImageFiles:
                    return "EXIF Image Files (*.exif)|*.exif";
            }
            // This line is reached only for a value with no case above, for example an integer
            // cast to the enum. The result is then null, not an empty string.
            return null;
        }
    }
}
