/*
 * A table sub-paragraph with row and column counts and its rows, each a list of cell strings.
 */
using System.Collections.Generic;

namespace DrabeTia.Core.DocumentHandling.PdfPig.Paragraphs
{
    public class TableParagraph : ISubParagraph
    {
        private int NumberOfRows { get; set; }
        private int NumberOfColumns { get; set; }
        private List<TableRow> TableRows { get; set; }
    }
}
