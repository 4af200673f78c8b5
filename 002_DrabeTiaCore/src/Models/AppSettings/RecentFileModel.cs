/*
 * Plain record of a recently used file, with a title, a path, and creation and modification times
 * in UTC.
 */
using System;

namespace DrabeTia.Core.Models.AppSettings
{
    public class RecentFileModel
    {
        public string Title { get; set; }
        public string Filepath { get; set; }
        public DateTime CreatedAtUtc { get; set; }
        public DateTime ModifiedAtUtc { get; set; }
    }
}
