/*
 * A header string followed by an ordered list of sub-paragraphs of any ISubParagraph kind.
 */
using System.Collections.Generic;

namespace DrabeTia.Core.DocumentHandling.PdfPig.Paragraphs
{
    public class Paragraph
    {
        public string Header { get; set; }
        public List<ISubParagraph> SubParagraphs { get; set; }
    }
}
