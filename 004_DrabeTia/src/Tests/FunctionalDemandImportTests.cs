/*
 * Builds a project view model without running its constructor and exports the functional demand
 * template to a temporary file. It then fills two data rows by header text, saves the workbook
 * over the same path and imports it. Finally it checks the new document's title, its demands'
 * titles and weights, and each requirement text.
 */
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using DrabeTia.Core.DocumentHandling;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;
using NPOI.XSSF.UserModel;
using Xunit;

namespace DrabeTia.Tests;

/// <summary>
/// Import of a functional demand workbook in the layout of the functional demand template.
/// The project view model builds phrase group view models, which need WPF, so the test hands
/// IOHandler a project view model that holds only the project and its items, which is all that
/// the template export and the import read of it.
/// </summary>
public class FunctionalDemandImportTests
{
    [Fact]
    public async Task ImportFunctionalDemands_TemplateWithTwoRows_AddsTheDocumentWithItsDemands()
    {
        var english = CultureInfo.GetCultureInfo("en");
        var languageManager = TestRoot.Instance.LanguageManager;
        // GetUninitializedObject skips the constructor, so every field is left at its default
        // until the two reflection calls below set one.
        var project = (PTProcurementProjectViewModel)RuntimeHelpers.GetUninitializedObject(typeof(PTProcurementProjectViewModel));
        typeof(PTProcurementProjectViewModel).GetField("_project", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(project, new Tender().Project);
        // This is the compiler-named backing field of the Items auto-property. If Items stops
        // being an auto-property, GetField returns null and SetValue throws.
        typeof(PTContainerViewModel).GetField("<Items>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(project, new PTObservableCollection<PTViewModelBase>());
        var io = new IOHandler(TestRoot.Instance);
        var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "Ergonomics.xlsx");
        await io.ExportDocumentTemplateAsync(project, path, DocumentsIOOptions.FunctionalDemandsTemplate, english);

        // The user fills the template's blank row and one more, by column header.
        XSSFWorkbook workbook;
        // The stream is closed as soon as the workbook is read, so that File.Create below can
        // overwrite the same path.
        using (var template = File.OpenRead(path)) workbook = new XSSFWorkbook(template);
        var sheet = workbook.GetSheetAt(0);
        // Row indexes are zero-based: row 2 is the header row, row 3 the template's blank data
        // row, and row 4 a new row.
        var headers = sheet.GetRow(2);
        void Fill(int aRow, LocString aHeader, string aValue)
        {
            // Single fails if no header cell, or more than one, holds the resolved text. The
            // null-conditional skips empty cells.
            var column = Enumerable.Range(0, headers.LastCellNum).Single(c => headers.GetCell(c)?.StringCellValue == languageManager.Resolve(english, aHeader));
            (sheet.GetRow(aRow) ?? sheet.CreateRow(aRow)).CreateCell(column).SetCellValue(aValue);
        }
        // Indexed by points, so levels[0] is the "none" column and levels[5] the five-point
        // column.
        LocString[] levels = [LocStrings.FunctionalDemandDialogBox_Label_Req_None, LocStrings.FunctionalDemandDialogBox_Label_Req_Single,
            LocStrings.FunctionalDemandDialogBox_Label_Req_2, LocStrings.FunctionalDemandDialogBox_Label_Req_3,
            LocStrings.FunctionalDemandDialogBox_Label_Req_4, LocStrings.FunctionalDemandDialogBox_Label_Req_5];
        Fill(3, LocStrings.DemandTable_Header_DemandStatement, "Describe the chair's adjustability.");
        Fill(3, LocStrings.DemandTable_Header_Importance, languageManager.Resolve(english, LocStrings.Export_ImportanceOption_LessImportant));
        for (var points = 0; points <= 5; points++) Fill(3, levels[points], $"{points} points");
        Fill(4, LocStrings.DemandTable_Header_DemandStatement, "Describe the warranty.");
        // Typed in capitals, which the sheet's importance dropdown accepts.
        Fill(4, LocStrings.DemandTable_Header_Importance, languageManager.Resolve(english, LocStrings.Export_ImportanceOption_VeryImportant).ToUpperInvariant());
        Fill(4, LocStrings.FunctionalDemandDialogBox_Label_Req_5, "Ten years");
        Fill(4, LocStrings.FunctionalDemandDialogBox_Label_Req_None, "None");
        using (var file = File.Create(path)) workbook.Write(file);

        // The project goes in by ref, the same way ExportDocumentTemplateAsync took it above.
        io.ImportDocument(ref project, path, DocumentsIOOptions.FunctionalDemands);

        // The document takes its title from the file name without its extension: "Ergonomics.xlsx"
        // becomes "Ergonomics".
        var document = Assert.IsType<PTFunctionalDemandDocumentViewModel>(Assert.Single(project.Items));
        Assert.Equal("Ergonomics", document.Title);
        var demands = document.Items.Cast<PTFunctionalDemandViewModel>().ToList();
        Assert.Equal(["Describe the chair's adjustability.", "Describe the warranty."], demands.Select(d => d.Title));
        // "Less important" maps to 0.5. "Very important" maps to 1 even when typed in capitals, so
        // the import matches importance regardless of case.
        Assert.Equal([0.5, 1], demands.Select(d => d.Weight));
        Assert.Equal(["0 points", "1 points", "2 points", "3 points", "4 points", "5 points"],
            [demands[0].RequirementFor0Points, demands[0].RequirementFor1Point, demands[0].RequirementFor2Points,
             demands[0].RequirementFor3Points, demands[0].RequirementFor4Points, demands[0].RequirementFor5Points]);
        Assert.Equal("Ten years", demands[1].RequirementFor5Points);
        Assert.Equal("None", demands[1].RequirementFor0Points);
        // A level cell left blank imports as null or an empty string, not as another level's text.
        Assert.True(string.IsNullOrEmpty(demands[1].RequirementFor3Points));
    }
}
