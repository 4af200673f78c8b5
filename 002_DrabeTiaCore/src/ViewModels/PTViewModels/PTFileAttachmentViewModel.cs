/*
 * Read-only wrapper that exposes a file attachment's title and path for binding. Both return null
 * when no attachment model was given.
 */
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public class PTFileAttachmentViewModel : ViewModelBase
    {

        #region Properties



        public PTFileAttachmentModel FileAttachment
        {
            get;
        }
        // wrapers
        public string Title
        {
            get { return FileAttachment?.Title; }
        }
        public string FilePath
        {
            get { return FileAttachment?.FilePath; }
        }

        #endregion

        #region Constructor

        public PTFileAttachmentViewModel(in PTFileAttachmentModel aFileAttachment)
        {
            FileAttachment = aFileAttachment;
        }

        #endregion
    }
}
