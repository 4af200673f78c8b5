/*
 * One list entry: its marker character and its row text.
 */
namespace DrabeTia.Core.DocumentHandling.PdfPig.Paragraphs
{
    public class ListRow
    {
        public char RowMarker { get; set; }
        public string RowContent { get; set; }
    }
}
