namespace DrabeTia.Core.DocumentHandling.PdfPig.Paragraphs
{
    /// <summary>
    /// A part of a <see cref="Paragraph"/>: text, a list or a table.
    /// </summary>
    public interface ISubParagraph
    {
    }
}
