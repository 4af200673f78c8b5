/*
 * Returns a path's extension without its leading dot.
 */
using System;
using System.IO;
using System.Linq;

namespace DrabeTia.Core.Helpers
{
    public static class PathHelpers
    {
        public static string GetExtensionNoDelimiter(string aPath)
        {
            string extension = Path.GetExtension(aPath);

            if (!extension.StartsWith('.'))
            {
                return extension;
            }

            // For "report.pdf", ".pdf" becomes "pdf"; a path with no extension yields an empty
            // string.
            return extension.Substring(1); //start from 1, strip the dot
        }
    }
}
