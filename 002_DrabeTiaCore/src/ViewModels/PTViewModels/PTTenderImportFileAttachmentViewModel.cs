/*
 * Wraps a file attachment model and adds a version number, which is set once in the constructor
 * and read-only after that.
 */
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public class PTTenderImportFileAttachmentViewModel : PTFileAttachmentViewModel
    {
        public int VersionNumber { get; }

        public PTTenderImportFileAttachmentViewModel(int aVersionNumber, in PTFileAttachmentModel aFileAttachment) : base(aFileAttachment)
        {
            VersionNumber = aVersionNumber;
        }
    }
}
