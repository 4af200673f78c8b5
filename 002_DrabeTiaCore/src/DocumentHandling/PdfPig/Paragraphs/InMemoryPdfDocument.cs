/*
 * Value type holding a document's title, page header and footer, width, height and paragraphs; a
 * copy shares the same Paragraphs list.
 */
using System.Collections.Generic;

namespace DrabeTia.Core.DocumentHandling.PdfPig.Paragraphs
{
    public struct InMemoryPdfDocument
    {
        public string PageHeader { get; set; }
        public string PageFooter { get; set; }
        public string Title { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public List<Paragraph> Paragraphs { get; set; }
    }
}
