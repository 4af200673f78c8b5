/*
 * A plain-text sub-paragraph that pairs its text with the StyleInfo for its font and position.
 */
using DrabeTia.Core.DocumentHandling.PdfPig.PdfPigModels;

namespace DrabeTia.Core.DocumentHandling.PdfPig.Paragraphs
{
    public class TextParagraph : ISubParagraph
    {
        public string Text { get; set; }
        public StyleInfo StyleInfo { get; set; }
    }
}
