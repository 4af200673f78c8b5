/*
 * Resolves directories from the running assembly's location and compares file paths by turning
 * them into full, lower-cased paths without trailing separators; ComparePaths relies on both
 * NormalizePath overloads.
 */
using System;
using System.Reflection;
using System.IO;
using System.Text.RegularExpressions;

namespace DrabeTia.Core.Helpers
{
    public static class PTFileHelper
    {
        public static string GetApplicationRoot()
        {
            var codeBase = Assembly.GetExecutingAssembly().Location;
            var exeDir = Path.GetDirectoryName(codeBase);
            // The regex takes everything from a drive letter up to the first backslash run
            // followed by "bin", so C:\Work\App\bin\Debug yields C:\Work\App; without a drive
            // letter or such a segment the match, and the result, is empty.
            var exe = new Regex(@"(?<!fil)[A-Za-z]:\\+[\S\s]*?(?=\\+bin)").Match(exeDir).Value;
            return exe;
        }
        
        public static string GetExecutingRoot()
        {
            var codeBase = Assembly.GetExecutingAssembly().Location;
            var rootDir = Path.GetDirectoryName(codeBase);
            
            return rootDir;
        }
        
        public static string NormalizePath(string path)
        {
            return NormalizePath(new Uri(path));
        }
        
        public static string NormalizePath(Uri path)
        {
            return Path.GetFullPath(path.LocalPath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                .ToLowerInvariant();
        }
        
        public static int ComparePaths(string aFirstPath, string aSecondPath)
        {
            return string.Compare(
                NormalizePath(aFirstPath),
                NormalizePath(aSecondPath)
                );
        }
    }
}
