using DrabeTia.Core.DocumentHandling;
using DrabeTia.Core.Exceptions;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace DrabeTia.Tests;

/// <summary>
/// Import of a supplier's filled-in RFQ workbook. The program exports the workbook from the
/// project view models, which need WPF, so the tests start at the core classes behind it: they
/// write the workbook a supplier returns, in the layout the exporters write, and import it
/// through IOHandler as the program does.
/// </summary>
public class TenderImportTests
{

    [Fact]
    public void ImportResponse_AddsTheCompanyWithItsAnswersOnTheDemands()
    {
        var (project, shall, should) = CreateProject();
        var path = WriteResponse(project);

        var importer = new IOHandler(TestRoot.Instance).ValidateTenderImport(ref project, path, null);
        Assert.False(importer.HasValidationErrors);
        Assert.False(importer.HasValidationWarnings);
        importer.AddTenderToProject(ref project);

        var company = Assert.Single(project.RespondingCompanies);
        Assert.Equal("Acme AB", company.CompanyName);
        PTRFQResponseModel Answer(PTDemandModel aDemand) => Assert.Single(Assert.Single(aDemand.RFQResponses.ListData).ListData);
        Assert.Equal(company.PTUniqueID, Answer(shall).CompanyId);
        Assert.Equal("Fully", shall.DemandAndComplianceType.Options[Answer(shall).ComplianceIndex].Key);
        Assert.Equal("Partly", should.DemandAndComplianceType.Options[Answer(should).ComplianceIndex].Key);
        Assert.Equal("Armrests on request.", Answer(should).Comment);
    }

    [Fact]
    public void ValidateTenderImport_WorkbookTheProjectCannotTake_Throws()
    {
        var (project, _, _) = CreateProject();
        var io = new IOHandler(TestRoot.Instance);

        // A sheet after the last project item.
        var withExtraSheet = WriteResponse(project, aWorkbook => aWorkbook.CreateSheet("Extra"));
        var exception = Assert.Throws<PTException>(() => io.ValidateTenderImport(ref project, withExtraSheet, null));
        Assert.Equal(LocStrings.Exception_MissingDocumentIndex, exception.LocString);

        // The same supplier (same VAT number) once more, which the program reports as a duplicate.
        var response = WriteResponse(project);
        io.ValidateTenderImport(ref project, response, null).AddTenderToProject(ref project);
        exception = Assert.Throws<PTException>(() => io.ValidateTenderImport(ref project, response, null));
        Assert.IsType<PTExistingTenderException>(exception.InnerException);
    }

    [Theory]
    // The demand text changed: read-only data, an error.
    [InlineData(1, 3, 10, "The chair may be adjustable.", true, nameof(LocStrings.TenderImport_Validation_ModifiedReadonlyDataOnRow))]
    // No company name: an error.
    [InlineData(0, 14, 2, "", true, nameof(LocStrings.TenderImport_Validation_MissingInformation_Single))]
    // The shall demand answered "None": a warning that the supplier does not meet it.
    [InlineData(1, 3, 14, "None", false, nameof(LocStrings.TenderImport_Validation_DoesNotFulfillRequirements))]
    // No email for the bid manager: a warning.
    [InlineData(0, 24, 2, "", false, nameof(LocStrings.TenderImport_Validation_MissingInformation_Single))]
    public void ValidateTenderImport_ChangedOrMissingCell_ReportsErrorOrWarning(int aSheet, int aRow, int aColumn, string aValue, bool anIsError, string aMessageKey)
    {
        var (project, _, _) = CreateProject();
        var path = WriteResponse(project, aWorkbook => aWorkbook.GetSheetAt(aSheet).GetRow(aRow).CreateCell(aColumn).SetCellValue(aValue));

        var importer = new IOHandler(TestRoot.Instance).ValidateTenderImport(ref project, path, null);

        Assert.Equal(anIsError, importer.HasValidationErrors);
        Assert.True(anIsError || importer.HasValidationWarnings);
        var messages = importer.ImportValidationObjects.SelectMany(v => anIsError ? v.Errors : v.Warnings);
        Assert.Contains(messages, m => m.LocString.BaseString == aMessageKey);
    }

    [Fact]
    public void ImportResponse_UnknownComplianceOption_IsAWarningAndLeavesTheAnswerUnchosen()
    {
        var (project, _, should) = CreateProject();
        var path = WriteResponse(project, aWorkbook => aWorkbook.GetSheetAt(1).GetRow(4).GetCell(14).SetCellValue("Perhaps"));

        var importer = new IOHandler(TestRoot.Instance).ValidateTenderImport(ref project, path, null);
        Assert.False(importer.HasValidationErrors);
        Assert.Contains(importer.ImportValidationObjects.SelectMany(v => v.Warnings),
            m => m.LocString == LocStrings.TenderImport_Validation_MissingInformationOnRow);

        // The program adds the tender when the user continues past the warnings.
        importer.AddTenderToProject(ref project);
        Assert.Equal(-1, Assert.Single(Assert.Single(should.RFQResponses.ListData).ListData).ComplianceIndex);
    }

    /// <summary>
    /// A project with one demand document holding a shall demand and a should demand.
    /// </summary>
    private static (PTProcurementProject, PTDemandModel Shall, PTDemandModel Should) CreateProject()
    {
        var tender = new Tender();
        var (document, shall, should) = tender.AddDocument();
        document.Title = "Requirements";
        return (tender.Project, shall, should);
    }

    /// <summary>
    /// Writes the workbook a supplier returns, in the exporters' layout: sheet 0 the contact
    /// information, then one sheet per project item, in order. Only the cells the importers read
    /// are filled. The supplier answers "Fully" on the shall demand and "Partly", with a comment,
    /// on the should demand; aChange then edits the workbook before it is saved.
    /// </summary>
    private static string WriteResponse(PTProcurementProject aProject, Action<IWorkbook> aChange = null)
    {
        var languageManager = TestRoot.Instance.LanguageManager;
        var workbook = new XSSFWorkbook();
        void Set(ISheet aSheet, int aRow, int aColumn, string aValue) =>
            (aSheet.GetRow(aRow) ?? aSheet.CreateRow(aRow)).CreateCell(aColumn).SetCellValue(aValue);

        var contact = workbook.CreateSheet("Contact information");
        // The importer reads rows 4 to 43, filled or not.
        for (var row = 0; row <= 43; row++) contact.CreateRow(row);
        Set(contact, 4, 5, aProject.ProjectName);
        Set(contact, 6, 5, aProject.Currency);
        Set(contact, 8, 4, languageManager.Resolve(LocStrings.Disclaimer_Title));
        LocString[] disclaimer = [LocStrings.Disclaimer_Label_DigitallyProcessed, LocStrings.Disclaimer_Label_NoChanges,
            LocStrings.Disclaimer_Label_KeepTabsIntact, LocStrings.Disclaimer_Label_KeepColumnsIntact,
            LocStrings.Disclaimer_Label_KeepRowsIntact, LocStrings.Disclaimer_Label_OnlyChangeYellowCells,
            LocStrings.Disclaimer_Label_OnlyAnswersInYellowCells, LocStrings.Disclaimer_Label_DropdownInstruction,
            LocStrings.Disclaimer_Label_UnauthorizedChanges, LocStrings.Disclaimer_Label_ExcelCompatibility,
            LocStrings.Disclaimer_Label_SheetsAreProtected];
        Set(contact, 9, 4, string.Concat(disclaimer.Select(l => $"• {languageManager.Resolve(l)}\n")));
        Set(contact, 14, 2, "Acme AB");
        Set(contact, 16, 2, "SE556000000001");
        // Bid manager (rows 21 to 29) and contract signee (rows 32 to 40).
        foreach (var row in Enumerable.Range(21, 9).Concat(Enumerable.Range(32, 9)))
            Set(contact, row, 2, $"Contact detail {row}");

        foreach (var document in aProject.DocumentsAndPriceLists.ListData)
        {
            var sheet = workbook.CreateSheet(document.Title);
            Set(sheet, 1, 9, document.Title);
            for (var column = 0; column <= 8; column++)
                Set(sheet, 2, column, $"{languageManager.Resolve(LocStrings.DemandTable_Header_ChapterLevel)} {column + 1}");
            LocString[] headers = [LocStrings.DemandTable_Header_ChapterName, LocStrings.DemandTable_Header_DemandStatement,
                LocStrings.DemandTable_Header_Importance, LocStrings.DemandTable_Header_Description,
                LocStrings.DemandTable_Header_Attachments, LocStrings.DemandTable_Header_Compliance,
                LocStrings.DemandTable_Header_CommentInstruction, LocStrings.CommonPlaceholder_WriteCommentHere,
                LocStrings.DemandTable_Header_AttachmentInstruction, LocStrings.CommonPlaceholder_WriteAttachmentNameHere];
            for (var i = 0; i < headers.Length; i++)
                Set(sheet, 2, 9 + i, languageManager.Resolve(headers[i]));

            var dataRow = 3;
            foreach (PTDemandModel demand in document.ListData)
            {
                Set(sheet, dataRow, 10, demand.Title);
                Set(sheet, dataRow, 11, languageManager.Resolve(demand.IsMandatory
                    ? LocStrings.DemandTable_TableOption_Mandatory : LocStrings.DemandTable_TableOption_Important));
                Set(sheet, dataRow, 14, languageManager.Resolve(demand.IsMandatory
                    ? LocStrings.TenderEvaluation_TableOption_Fully : LocStrings.TenderEvaluation_TableOption_Partly));
                if (!demand.IsMandatory) Set(sheet, dataRow, 16, "Armrests on request.");
                dataRow++;
            }
        }

        aChange?.Invoke(workbook);
        var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "Response.xlsx");
        using (var file = File.Create(path)) workbook.Write(file);
        return path;
    }
}
