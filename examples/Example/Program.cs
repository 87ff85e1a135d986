/*
 * Builds a dialog filter string from one predefined entry, a two-filter group, one entry per
 * command-line extension, a custom entry and the catch-all entry. It prints that string and the
 * 1-based position of the text entry. It then prints each argument's registered description and
 * icon size.
 */
using FB;
using System;
using System.Drawing;

namespace Example
{
    internal static class Program
    {
        // Usage: Example.exe [extension ...], e.g. "Example.exe txt png".
        private static void Main(string[] args)
        {
            FilterBuilder builder = new FilterBuilder();
            builder.Add(FilterBuilder.Filters.TextFiles);
            builder.Add(new FilterGroup("Images", FilterBuilder.Filters.PNG_ImageFiles, FilterBuilder.Filters.JPEG_ImageFiles));
            foreach (string extension in args)
            {
                builder.Add(extension);
            }
            builder.Add("Project Notes", "notes");
            builder.Add(FilterBuilder.Filters.AllFiles);
            Console.WriteLine("Filter: " + builder.ToString());
            Console.WriteLine("FilterIndex of TextFiles: " + builder.GetFilterIndex(FilterBuilder.Filters.TextFiles));

            // This is set before the icon loop so every GetSystemFileTypeIcon call below returns
            // the 32-pixel form. An extension with no registered icon prints "none".
            builder.FileTypeIconSize = FilterBuilder.ImageSize.Large;
            foreach (string extension in args)
            {
                Icon icon = builder.GetSystemFileTypeIcon(extension);
                Console.WriteLine(extension + ": \"" + builder.GetSystemFileTypeDescription(extension) + "\", icon "
                    + (icon == null ? "none" : icon.Width + "x" + icon.Height));
            }
        }
    }
}
