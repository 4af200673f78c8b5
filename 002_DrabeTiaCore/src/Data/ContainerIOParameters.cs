/*
 * Holds the settings that a container import or export needs: a root object fixed at construction,
 * plus file extensions, file-dialog filters and localized messages. InitExport fills the
 * write-side values and the IO option. InitImportNewVersion fills the read-side extension and
 * filter. Every property except Root has a public setter, so values set by one init call are left
 * untouched by the other.
 */
using DrabeTia.Core.Models;
using DrabeTia.Core.DocumentHandling.Common;

namespace DrabeTia.Core.Data
{
    public sealed class ContainerIOParameters
    {
        public ContainerIOParameters(IRoot aRoot) => Root = aRoot;

        /// <summary>
        /// Sets only the write-side values and the option. ReadFileExtension and ReadFileFilter
        /// keep whatever they held before, which is null if nothing ever set them.
        /// </summary>
        public void InitExport(DocumentsIOOptions aDocumentsIOOption, string aWriteFileExtension, string aWriteFileFilter, LocString aExportSuccessMessage, LocString aErrorExportContainerMessage)
        {
            DocumentsIOOption           = aDocumentsIOOption;
            WriteFileExtension          = aWriteFileExtension;
            WriteFileFilter             = aWriteFileFilter;
            ExportSuccessMessage        = aExportSuccessMessage;
            ErrorExportContainerMessage = aErrorExportContainerMessage;
        }

        public void InitImportNewVersion(string aReadFileExtension, string aReadFileFilter)
        {
            ReadFileExtension  = aReadFileExtension;
            ReadFileFilter     = aReadFileFilter;
        }

        public IRoot Root                                           { get; }
        public DocumentsIOOptions DocumentsIOOption                 { get; set; }
        public string ReadFileExtension                             { get; set; }
        public string ReadFileFilter                                { get; set; }
        public string WriteFileExtension                            { get; set; }
        public string WriteFileFilter                               { get; set; }
        public LocString ExportSuccessMessage                       { get; set; }
        public LocString ErrorExportContainerMessage                { get; set; }
    }
}
