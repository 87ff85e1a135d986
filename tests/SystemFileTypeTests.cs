/*
 * Exercises FilterBuilder's registry-backed members against a small stub registry. It covers
 * building filters from registered descriptions, listing registered extensions with their icon
 * locations, and loading icons at both sizes.
 */
using FB;
using System;
using System.IO;
using System.Linq;
using Xunit;

// Runs on the copy of stubs/registry in the output folder: .txt ("Text Document") and .png
// (ProgID pngfile, DefaultIcon stubs/registry/png.ico).
public class SystemFileTypeTests
{
    static SystemFileTypeTests()
    {
        // Points Mono's registry at the stub folder before any test creates a builder.
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.GetFullPath("stubs/registry"));
    }

    [Fact]
    public void RegisteredDescriptionBuildsAFilter()
    {
        FilterBuilder builder = new FilterBuilder();
        builder.Add("txt");
        builder.Add(".txt", false);
        builder.Add("unregistered");
        // The default form pluralises the registered description, the false form keeps it as
        // registered, and an unregistered extension adds nothing.
        Assert.Equal("Text Documents (*.txt)|*.txt|Text Document (*.txt)|*.txt", builder.ToString());

        builder.Remove("txt");
        Assert.True(builder.Contains(".txt"));
        // Each Remove takes one entry, and dotted and bare extensions match the same entry.
        builder.Remove("txt");
        Assert.False(builder.Contains("txt"));
        Assert.False(builder.Contains("unregistered"));
        Assert.Equal("Text Document", builder.GetSystemFileTypeDescription("txt"));
        Assert.Equal("Text Document", builder.GetSystemFileTypeDescription(FilterBuilder.Filters.TextFiles));
    }

    [Fact]
    public void RegisteredTypesAreListedWithTheirIconLocation()
    {
        FilterBuilder builder = new FilterBuilder();
        Assert.Equal("stubs/registry/png.ico", builder.GetSystemFileTypeInfo("png"));
        Assert.Equal(new[] { ".png", ".txt" }, builder.GetSystemFileTypes().ToArray().OrderBy(t => t));
        Assert.Equal(new[] { "png", "txt" }, builder.GetSystemFileTypes(false).ToArray().OrderBy(t => t));
        // The stub gives .txt no DefaultIcon, so its location is "" and its icon below is null.
        Assert.Equal("", builder.GetSystemFileTypeInfo(".txt"));
    }

    [Fact]
    public void IconsFollowTheIconSize()
    {
        FilterBuilder builder = new FilterBuilder();
        Assert.Equal(16, builder.GetSystemFileTypeIcon("png").Width);
        builder.FileTypeIconSize = FilterBuilder.ImageSize.Large;
        try
        {
            Assert.Equal(32, builder.GetSystemFileTypeIcon(FilterBuilder.Filters.PNG_ImageFiles).Height);
        }
        finally
        {
            // The icon size is shared across builders, so it is put back even if the assertion
            // fails, keeping later tests on the small size.
            builder.FileTypeIconSize = FilterBuilder.ImageSize.Small;
        }
        Assert.Null(builder.GetSystemFileTypeIcon("txt"));
        Assert.Null(builder.GetSystemFileTypeIcon(".unregistered"));
    }
}
