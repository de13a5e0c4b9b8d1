/*
 * Tests drive the custom tools through Program.Run as the host would, writing each source into its
 * own temp folder and checking the file written beside it. Expected names show the output
 * extension follows the source's kind, with an unknown kind giving plain ".min" and empty output.
 */
using System.IO;
using Microsoft.VisualStudio.Shell.Interop;
using Xunit;

public class ToolTests
{
    static string Write(string name, string text)
    {
        // A fresh random folder per call keeps cases that reuse a name, such as app.js, from
        // sharing output files.
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), name);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, text);
        return file;
    }

    [Theory]
    [InlineData("YUICSSAutoCompressor", "site.css", "body {\n    color: #ff0000;\n    margin: 0px;\n}", "site.min.css", "body{color:#f00;margin:0}")]
    [InlineData("YUICSSAutoCompressor", "app.js", "var total = 1 + 2;", "app.min.js", "var total=3")]
    [InlineData("YUICSSAutoCompressor", "notes.txt", "body { }", "notes.min", "")]
    [InlineData("YUIJSAutoCompressor", "app.js", "var total = 1 + 2;", "app.min.js", "var total=3")]
    public void ToolWritesCompressedFileBesideSource(string tool, string name, string text, string outputName, string output)
    {
        string file = Write(name, text);
        string path = Program.Run(tool, file);
        Assert.Equal(Path.Combine(Path.GetDirectoryName(file), outputName), path);
        Assert.Equal(output, File.ReadAllText(path));
    }

    [Fact]
    public void ScriptThatDoesNotParseFailsTheTool()
    {
        // Run returns null when Generate reports failure.
        Assert.Null(Program.Run("YUIJSAutoCompressor", Write("bad.js", "function (")));
    }

    [Fact]
    public void ExtensionAskedBeforeGenerateIsMin()
    {
        string extension;
        Assert.Equal(0, ((IVsSingleFileGenerator)new YUICustomTool.YUICSSAutoCompressor()).DefaultExtension(out extension));
        Assert.Equal(".min", extension);
    }
}
