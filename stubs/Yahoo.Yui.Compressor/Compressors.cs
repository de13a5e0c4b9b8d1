// Stand-in for the YUI compressor library, which no registry here serves: it hands the work on to NUglify.
using System;
using NUglify;

namespace Yahoo.Yui.Compressor
{
    public static class CssCompressor
    {
        public static string Compress(string text)
        {
            return JavaScriptCompressor.CodeOf(Uglify.Css(text));
        }
    }

    public static class JavaScriptCompressor
    {
        public static string Compress(string text)
        {
            return CodeOf(Uglify.Js(text));
        }

        internal static string CodeOf(UglifyResult result)
        {
            if (result.HasErrors)
                throw new InvalidOperationException(string.Join(Environment.NewLine, result.Errors));
            return result.Code;
        }
    }
}
