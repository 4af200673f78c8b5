/*
 * One table row, held as its cells' text in order.
 */
using System.Collections.Generic;

namespace DrabeTia.Core.DocumentHandling.PdfPig.Paragraphs
{
    public class TableRow
    {
        private List<string> Cells { get; set; }
    }
}
