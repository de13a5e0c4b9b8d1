/*
 * Minifies the input JavaScript with the YUI compressor and returns the result as UTF-8 bytes,
 * which Visual Studio saves beside the source with a ".min.js" extension.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using Microsoft.VisualStudio.TextTemplating.VSHost;

namespace YUICustomTool
{
    /// <summary>
    /// The fixed Guid is the class's COM identity, so changing it breaks any registration that
    /// refers to it.
    /// </summary>
    [ComVisible(true)]
    [Guid("E9A6345A-1DE6-4023-A092-F755581EE677")]
    public class YUIJSAutoCompressor : BaseCodeGeneratorWithSite
    {
        public override string GetDefaultExtension()
        {
            return ".min.js";
        }

        protected override byte[] GenerateCode(string inputFileName, string inputFileContent)
        {
            // The whole file text is compressed in one call.
            return Encoding.UTF8.GetBytes(Yahoo.Yui.Compressor.JavaScriptCompressor.Compress(inputFileContent));
        }
    }
}
