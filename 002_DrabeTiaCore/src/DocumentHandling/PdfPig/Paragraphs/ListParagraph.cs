/*
 * A list sub-paragraph made of rows, each with a marker and text.
 */
using System.Collections.Generic;

namespace DrabeTia.Core.DocumentHandling.PdfPig.Paragraphs
{
    public class ListParagraph : ISubParagraph
    {
        private List<ListRow> ListRows { get; set; }
    }
}
