using System.Globalization;
using DrabeTia.Core.DocumentHandling;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.Localization;
using NPOI.XSSF.UserModel;
using Xunit;

namespace DrabeTia.Tests;

/// <summary>
/// The string table and the embedded template workbook, through the exports that read them.
/// </summary>
public class DocumentTemplateTests
{
    [Fact]
    public void LanguageManager_ResolvesKeyToEnglishText()
    {
        var languageManager = TestRoot.Instance.LanguageManager;

        Assert.Equal("Powered by DrabeTia", languageManager.Resolve(CultureInfo.GetCultureInfo("en"), LocStrings.Author_PoweredByDrabeTia));
        // sv-SE, the other app locale, falls back to the English texts.
        Assert.Equal("Powered by DrabeTia", languageManager.Resolve(CultureInfo.GetCultureInfo("sv-SE"), LocStrings.Author_PoweredByDrabeTia));
    }

    [Fact]
    public async Task ExportPriceListTemplate_WritesTheTemplateSheetWithItsHeaders()
    {
        // The price list template needs no project; the other templates take the project view
        // model, which needs WPF.
        var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "Price list.xlsx");
        var english = CultureInfo.GetCultureInfo("en");

        await new IOHandler(TestRoot.Instance).ExportDocumentTemplateAsync(null, path, DocumentsIOOptions.PriceListTemplate, english);

        using var workbook = new XSSFWorkbook(path);
        var sheet = Assert.Single(Enumerable.Range(0, workbook.NumberOfSheets).Select(workbook.GetSheetAt));
        Assert.Equal(Path.GetFileNameWithoutExtension(path), sheet.SheetName);
        Assert.Equal(sheet.SheetName, sheet.GetRow(1).GetCell(1).StringCellValue);
        var headers = sheet.GetRow(2);
        Assert.Equal("Article or service number", headers.GetCell(1).StringCellValue);
        Assert.Equal(TestRoot.Instance.LanguageManager.Resolve(english, LocStrings.PriceListTable_Header_Description), headers.GetCell(2).StringCellValue);
    }
}
