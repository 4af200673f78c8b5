/*
 * Starts Windows Explorer to show a file selected in its folder, or opens a file with the
 * application associated with it.
 */
using System.Diagnostics;

namespace DrabeTia.Core.Helpers
{
    
    public static class FileHelper
    {
        private const string _explorerCommand = "explorer.exe";
        private const string _openAndSelectArgumentFormat = "/select, \"{0}\"";


        
        public static void ShowInFolder(string aFilePath)
        {
            string arguments = string.Format(_openAndSelectArgumentFormat, aFilePath);

            Process.Start(_explorerCommand, arguments);
        }

        
        public static void OpenFile(string aFilePath)
        {
            // UseShellExecute makes the shell pick the program registered for the file type,
            // instead of running the path as an executable.
            ProcessStartInfo startInfo = new ProcessStartInfo(aFilePath) { UseShellExecute = true };
            Process.Start(startInfo);
        }
    }
}
