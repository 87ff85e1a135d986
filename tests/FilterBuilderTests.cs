/*
 * Checks FilterBuilder's list handling: joining predefined and custom entries into the dialog
 * string, how custom descriptions and extensions are normalised, how duplicates and absent filters
 * are added and removed, how descriptions, extensions and 1-based indexes are read back, and how a
 * group becomes one entry. Each test builds a fresh builder, so no state carries between them.
 */
using FB;
using Xunit;

public class FilterBuilderTests
{
    [Fact]
    public void PredefinedFiltersJoinIntoTheDialogString()
    {
        FilterBuilder builder = new FilterBuilder();
        builder.Add(FilterBuilder.Filters.TextFiles);
        builder.Add(new[] { FilterBuilder.Filters.JPEG_ImageFiles, FilterBuilder.Filters.AllFiles });

        Assert.Equal(3, builder.Count);
        // Entries keep insertion order and are joined by "|" with no trailing separator.
        Assert.Equal("Text Files (*.txt)|*.txt|JPEG Image Files (*.jpg;*.jpeg)|*.jpg;*.jpeg|All Files (*.*)|*.*", builder.ToString());
    }

    [Fact]
    public void CustomFiltersAreFoundAndRemoved()
    {
        FilterBuilder builder = new FilterBuilder();
        builder.Add("Notes", "txt");
        builder.Add("Notes", ".txt");
        builder.Add(" Notes ", "*.txt");
        // The extension may come bare, dotted or with "*.", and the description is trimmed, so all
        // three calls give the same entry. Duplicates are kept.
        Assert.Equal("Notes (*.txt)|*.txt|Notes (*.txt)|*.txt|Notes (*.txt)|*.txt", builder.ToString());

        Assert.True(builder.Contains("Notes", ".txt"));
        // Each Remove takes out one copy, leaving 2 of 3.
        builder.Remove("Notes", "*.txt");
        Assert.Equal(2, builder.Count);
        // Description matching is case-sensitive: "notes" matches none of the "Notes" entries, so
        // the count stays 2.
        builder.Remove("notes", "txt");
        Assert.Equal(2, builder.Count);
    }

    [Fact]
    public void EmptyDescriptionOrExtensionAddsNothing()
    {
        FilterBuilder builder = new FilterBuilder();
        builder.Add("", "txt");
        builder.Add("Notes", "");
        builder.Add(null, "txt");

        // An empty or null description, or an empty extension, is ignored rather than stored.
        Assert.Equal(0, builder.Count);
        Assert.False(builder.Contains("Notes", ""));
        Assert.False(builder.Contains("", "txt"));
    }

    [Fact]
    public void RemovingTakesOnlyPresentFiltersAndOneCopy()
    {
        FilterBuilder builder = new FilterBuilder();
        builder.Add(new[] { FilterBuilder.Filters.TextFiles, FilterBuilder.Filters.LogFiles, FilterBuilder.Filters.TextFiles });

        // Only the first TextFiles copy is removed, and CSV_Files, never added, is skipped. The
        // remaining copy stays after LogFiles.
        builder.Remove(new[] { FilterBuilder.Filters.TextFiles, FilterBuilder.Filters.CSV_Files });
        Assert.Equal("Log Files (*.log)|*.log|Text Files (*.txt)|*.txt", builder.ToString());
        Assert.True(builder.Contains(FilterBuilder.Filters.TextFiles));

        builder.Remove(FilterBuilder.Filters.LogFiles);
        // Removing a filter that is not present changes nothing.
        builder.Remove(FilterBuilder.Filters.PDF_Files);
        Assert.False(builder.Contains(FilterBuilder.Filters.LogFiles));
        Assert.Equal(1, builder.Count);

        builder.Clear();
        Assert.Equal(0, builder.Count);
        Assert.Equal("", builder.ToString());
    }

    [Fact]
    public void DescriptionsExtensionsAndIndexesAreReadBack()
    {
        FilterBuilder builder = new FilterBuilder();
        // On an empty builder the first and last items are "", not null.
        Assert.Equal("", builder.GetFirstItem());
        Assert.Equal("", builder.GetLastItem());
        builder.Add(FilterBuilder.Filters.TextFiles);
        builder.Add("Notes", "note");

        Assert.Equal("JPEG Image Files", builder.GetFileDescription(FilterBuilder.Filters.JPEG_ImageFiles));
        Assert.Equal("Notes", builder.GetFileDescription("Notes (*.note)|*.note"));
        // A string without the parenthesised pattern list gives null.
        Assert.Null(builder.GetFileDescription("Notes|*.note"));
        Assert.Equal(".jpg;*.jpeg", builder.GetFileExtension(FilterBuilder.Filters.JPEG_ImageFiles));
        // Passing false drops the leading dot.
        Assert.Equal("txt", builder.GetFileExtension(FilterBuilder.Filters.TextFiles, false));
        Assert.Equal(".note", builder.GetFileExtension("Notes (*.note)|*.note"));
        // With no "|" half the extension is null.
        Assert.Null(builder.GetFileExtension("Notes (*.note)"));

        Assert.Equal(2, builder.GetFilterIndex("Notes (*.note)|*.note"));
        Assert.Equal(1, builder.GetFilterIndex(FilterBuilder.Filters.TextFiles));
        // A filter not in the builder also gives 1, the same as the first entry, so 1 alone does
        // not prove the filter is present.
        Assert.Equal(1, builder.GetFilterIndex(FilterBuilder.Filters.PDF_Files));
        Assert.Equal("Text Files (*.txt)|*.txt", builder.GetFirstItem());
        Assert.Equal("Notes (*.note)|*.note", builder.GetLastItem());
    }

    [Fact]
    public void GroupTakesOneDialogEntry()
    {
        FilterBuilder builder = new FilterBuilder();
        FilterGroup group = new FilterGroup(" Documents ", FilterBuilder.Filters.WordDocuments, FilterBuilder.Filters.RichTextFiles);
        builder.Add(FilterBuilder.Filters.TextFiles);
        builder.Add(group);

        Assert.Equal(2, builder.Count);
        // The group's description is trimmed and its patterns are joined with ";" in both halves.
        // It still counts and indexes as one entry.
        Assert.Equal("Text Files (*.txt)|*.txt|Documents (*.doc;*.rtf)|*.doc;*.rtf", builder.ToString());
        Assert.Equal(2, builder.GetFilterIndex(group.GetFilterString()));
        Assert.Equal("Documents", builder.GetFileDescription(group.GetFilterString()));
    }
}
