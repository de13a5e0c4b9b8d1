// Plays Visual Studio's part: creates the custom tool named TOOL, has it generate from FILE,
// and writes the bytes beside FILE with the tool's default extension.
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell.Interop;

public static class Program
{
    public static int Main(string[] args)
    {
        string path = Run(args[0], args[1]);
        if (path == null)
        {
            Console.Error.WriteLine(args[0] + " failed on " + args[1]);
            return 1;
        }
        Console.WriteLine(path);
        return 0;
    }

    /// <summary>Returns the path written, or null when the tool reports a failure.</summary>
    public static string Run(string tool, string file)
    {
        var generator = (IVsSingleFileGenerator)Activator.CreateInstance("YUICustomTool", "YUICustomTool." + tool).Unwrap();
        var output = new IntPtr[1];
        uint size;
        string extension;
        if (generator.Generate(file, File.ReadAllText(file), "", output, out size, null) < 0
            || generator.DefaultExtension(out extension) < 0)
            return null;
        var bytes = new byte[size];
        if (size > 0)
        {
            Marshal.Copy(output[0], bytes, 0, (int)size);
            Marshal.FreeCoTaskMem(output[0]);
        }
        string path = Path.ChangeExtension(file, null) + extension;
        File.WriteAllBytes(path, bytes);
        return path;
    }
}
