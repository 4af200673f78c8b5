/*
 * Specializes the text document view model for demand documents, setting file exchange to the
 * Demands option with Excel workbook filters and using one localized string for both the type
 * label and tooltip.
 */
using DrabeTia.Core.Data;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels;

public class PTDemandDocumentViewModel : PTTextDocumentViewModel
{
    protected override ContainerIOParameters IOSettings
    {
        // A fresh parameter object is built on every read, so it picks up the current root and
        // edits to a returned instance are not kept.
        get => new ContainerIOParameters(GetRoot())
        {
            DocumentsIOOption = DocumentsIOOptions.Demands,
            ReadFileExtension = "Excel Workbook|*.xlsx",
            ReadFileFilter = "Excel Workbook|*.xlsx",
            WriteFileExtension = ".xlsx",
            WriteFileFilter = "Excel Workbook|*.xlsx|All Files|*.*",
            ExportSuccessMessage = LocStrings.Message_Export_Document_Demands_Message,
            ErrorExportContainerMessage = LocStrings.Error_Export_Document_Demands_Message
        };
    }
    
    public override LocString DocumentType { get => LocStrings.DocumentType_DemandDocument; }
    
    public override LocString DocumentTypeTooltip { get => LocStrings.DocumentType_DemandDocument; }

    public PTDemandDocumentViewModel(in PTDocumentModel aDocument) : base(in aDocument)
    {
    }
}
