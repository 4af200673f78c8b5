/*
 * Labels for PDF layout blocks; UnClassified is 0 and therefore the default value.
 */
namespace DrabeTia.Core.DocumentHandling.PdfPig.PdfPigModels;

public enum BoundingBoxClassification
{
    UnClassified,
    Paragraph,
    ContentTable,
    Title,
    SubTitle,
    PageHeader,
    ProbablePageHeader,
    PageFooter,
    ProbablePageFooter,
    Heading
}
