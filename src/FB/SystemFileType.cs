/*
 * Reads the registry class root once, when the class is first used, into a static table mapping
 * each dotted extension key to the DefaultIcon location of its ProgID. It then turns a stored
 * location into an Icon on request. The table is never refreshed, so types registered later are
 * not seen. The icon size comes from one static field shared by every caller.
 */
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;

namespace FB
{
    /// <summary>
    /// The file types registered in HKEY_CLASSES_ROOT and their icons.
    /// </summary>
    internal sealed class SystemFileType
    {
        /// <summary>
        /// This is static, so one size applies to the whole process rather than to each builder.
        /// </summary>
        public static FilterBuilder.ImageSize currentSize = FilterBuilder.ImageSize.Small;

        /// <summary>
        /// Key: the dotted extension as registered. Value: the DefaultIcon location of its type, or "".
        /// </summary>
        public static Hashtable iconsInfo = GetFileTypeAndIcon();

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern int ExtractIconEx(string lpszFile, int nIconIndex, IntPtr[] phiconLarge, IntPtr[] phiconSmall, int nIcons);

        public static Hashtable GetFileTypeAndIcon()
        {
            Hashtable fileTypes = new Hashtable();
            string[] keys = Registry.ClassesRoot.GetSubKeyNames();
            for (int i = 0; i < keys.Length; i++)
            {
                string key = keys[i];
                // Only dotted keys are extensions; ProgID keys are skipped here and opened only
                // through an extension's default value.
                if (!key.StartsWith("."))
                {
                    continue;
                }
                try
                {
                    string progId = "";
                    using (RegistryKey extKey = Registry.ClassesRoot.OpenSubKey(key))
                    {
                        // The default value of an extension key is its ProgID; "" is used when
                        // that value is absent.
                        progId = extKey.GetValue("", "").ToString();
                    }
                    string icon = "";
                    using (RegistryKey iconKey = Registry.ClassesRoot.OpenSubKey(progId + "\\DefaultIcon"))
                    {
                        if (iconKey != null)
                        {
                            icon = iconKey.GetValue("", "").ToString();
                        }
                    }
                    // An entry is stored even when no DefaultIcon is found, so every readable
                    // extension is listed, with "" as its location.
                    fileTypes[key] = icon;
                }
                catch (Exception exception)
                {
                    // Clearing the error straight after setting it means a key that fails to read
                    // is skipped and the loop continues.
                    ProjectData.SetProjectError(exception);
                    ProjectData.ClearProjectError();
                }
            }
            return fileTypes;
        }

        /// <summary>
        /// The location is "file" or "file,index". A .ico file is opened at 16x16 (Small) or 32x32
        /// (Large); any other file goes through shell32, which exists only on Windows.
        /// </summary>
        public static Icon ReturnIcon(string ext)
        {
            string location = Conversions.ToString(iconsInfo[ext]);
            if (location.Length == 0)
            {
                return null;
            }
            string file = location;
            int index = 0;
            // The last comma splits the file from the index. For example, "shell32.dll,3" gives
            // file "shell32.dll" and index 3. A non-numeric tail makes ToInteger throw.
            int comma = location.LastIndexOf(',');
            if (comma > -1)
            {
                file = location.Substring(0, comma);
                index = Conversions.ToInteger(location.Substring(checked(comma + 1)));
            }
            // Quotes and spaces are trimmed before variables such as %SystemRoot% are expanded, so
            // a quoted path still ends in ".ico" for the check below.
            file = Environment.ExpandEnvironmentVariables(file.Trim(new char[] { ' ', '"' }));
            if (file.EndsWith(".ico", StringComparison.OrdinalIgnoreCase))
            {
                // Small gives 16 pixels and Large gives 32; any other size value falls back to 16.
                int size = (currentSize == FilterBuilder.ImageSize.Large) ? 32 : 16;
                return new Icon(file, new Size(size, size));
            }
            IntPtr[] large = new IntPtr[1];
            IntPtr[] small = new IntPtr[1];
            // One icon is asked for at the given index, and both sizes land in slot 0 of the two
            // arrays. The return count is not checked.
            ExtractIconEx(file, index, large, small, 1);
            return Icon.FromHandle((currentSize == FilterBuilder.ImageSize.Large) ? large[0] : small[0]);
        }
    }
}
