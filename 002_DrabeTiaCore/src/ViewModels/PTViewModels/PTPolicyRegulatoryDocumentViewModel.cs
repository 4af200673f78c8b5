/*
 * Describes a policy or regulatory document as a text-document view model: it supplies Excel
 * workbook import and export settings and localized type labels, and everything else comes from
 * PTTextDocumentViewModel.
 */
using DrabeTia.Core.Data;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;


namespace DrabeTia.Core.ViewModels.PTViewModels
{ 
    /// <summary>
    /// ViewModel representing a meta Policy/Regulatory document in the project.
    /// </summary>
    public class PTPolicyRegulatoryDocumentViewModel : PTTextDocumentViewModel
    {
        /// <summary>
        /// A new parameter set is built from GetRoot() on every read, so nothing is cached; the
        /// write filter adds an All Files choice that the read filter lacks.
        /// </summary>
        protected override ContainerIOParameters IOSettings => 
            new ContainerIOParameters(GetRoot())
        {
            DocumentsIOOption = DocumentsIOOptions.Policy,
            ReadFileExtension = "Excel Workbook|*.xlsx",
            ReadFileFilter = "Excel Workbook|*.xlsx",
            WriteFileExtension = ".xlsx",
            WriteFileFilter = "Excel Workbook|*.xlsx|All Files|*.*",
            ExportSuccessMessage = LocStrings.Message_Export_Document_Policy_Message,
            ErrorExportContainerMessage = LocStrings.Error_Export_Document_Policy_Message
        };

        /// <summary>
        /// Short localized label; DocumentTypeTooltip below gives the full name.
        /// </summary>
        public override LocString DocumentType => LocStrings.DocumentType_PolicyRegulatory;

        public override LocString DocumentTypeTooltip => LocStrings.DocumentType_PolicyRegulatory_Full;

        /// <summary>
        /// Instantiates a <see cref="PTPolicyRegulatoryDocumentViewModel"/>.
        /// </summary>
        /// <param name="aDocument">The document-model to represent via this view-model.</param>
        public PTPolicyRegulatoryDocumentViewModel(in PTDocumentModel aDocument)
            : base(in aDocument)
        {

        }
    }
}
