/*
 * Turns a PDF file into a list of text blocks (BoundingBox objects), then labels them and groups
 * them into paragraphs. The constructor opens the file and runs PreScan to gather document-wide
 * statistics: glyph extremes, the most common font size, mean letter size and hyperlinks. It then
 * walks each page's letters, growing a box while ContinueToAccumulateBoxContent accepts the next
 * letter and closing it when it refuses. ClassifyBoundingBoxes marks the first page's largest-font
 * boxes as Title and confirms page headers and footers inside the bands set by PreScan.
 * FindProbableParagraphs skips boxes already classified as headers or footers, so it should run
 * after classification. Several methods share state through fields, notably letterHeight and
 * letterWidth.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Outline;
using System.Windows;
using UglyToad.PdfPig.Core;
using DrabeTia.Core.DocumentHandling.PdfPig.Helpers;
using DrabeTia.Core.DocumentHandling.PdfPig.PdfPigModels;
using DrabeTia.Core.Helpers;
using WpfPoint = System.Windows.Point;
using DrabeTia.Core.DocumentHandling.LanguageProcessing;
using APage=UglyToad.PdfPig.Content.Page;
using ADocument=UglyToad.PdfPig.PdfDocument;
using PdfPigPdfDocument=UglyToad.PdfPig.PdfDocument; 
using System.Globalization;

namespace DrabeTia.Core.DocumentHandling.PdfPig.Extractors;

/// <summary>
/// Holds both the extraction results and the working state of the letter walk. The public results
/// (Title, Hyperlinks, the averages, the header and footer heights, Paragraphs) are filled as side
/// effects of the constructor and the later calls, not computed when read.
/// </summary>
[SuppressMessage("ReSharper", "UnusedVariable")]
public class FirstExtraction
{
    private readonly IRoot _root;
    /// <summary>
    /// Set to the PdfPig page number, which starts at 1, at the start of each page in the letter
    /// walk.
    /// </summary>
    private int _currentPage;
    private ComputeSimilarity _computeSimilarity;
    private StringHelpers _stringHelpers;
    private PdfPigHelpers _pdfPigHelpers;
    /// <summary>
    /// Concatenated Value of every letter on the page being walked, rebuilt at each page start.
    /// </summary>
    private string _currentPageString;
   
    /// <summary>
    /// Assigned from document.GetPages() while the document is open. PreScan and the letter walk
    /// both enumerate it, and both run before the document is disposed.
    /// </summary>
    private IEnumerable<APage> Pages { get; set; }
    /// <summary>
    /// Result of SetBoundingBoxes in page and reading order. The classification methods change the
    /// Classification of these same objects in place.
    /// </summary>
    private List<BoundingBox> BoundingBoxes { get; set; }
    /// <summary>
    /// Rebuilt by each FindProbableParagraphs call: BoundingBoxes minus those classified PageHeader
    /// or PageFooter.
    /// </summary>
    private List<BoundingBox> ParagraphCandidates { get; set; }
    /// <summary>
    /// Each inner list is one paragraph of consecutive candidate boxes. It is reassigned on every
    /// FindProbableParagraphs call.
    /// </summary>
    public List<List<BoundingBox>> Paragraphs { get; set; }
    /// <summary>
    /// Receives one false entry per page during the letter walk.
    /// </summary>
    private List<bool> FoundPageNumbers { get; set; }
    /// <summary>
    /// Maps each letter font size to the number of letters that use it, across all pages.
    /// MostCommonFontSize reads it.
    /// </summary>
    private Dictionary<double, int> FontSizeDictionary { get; set; }

    /// <summary>
    /// Extremes of the non-empty glyph rectangles across all pages. _topMost and _bottomMost anchor
    /// the header and footer bands.
    /// </summary>
    private double _leftMost;
    private double _rightMost;
    private double _topMost;
    private double _bottomMost;
    private double _minPageWidth;
    private double _minPageHeight;
    private double _maxPageWidth;
    private double _maxPageHeight;
    /// <summary>
    /// Range of font sizes over letters whose value is non-empty.
    /// </summary>
    private double _maxFontSize;
    private double _minFontSize;
    /// <summary>
    /// Height of the header band below _topMost and of the footer band above _bottomMost, both
    /// derived from AverageFontSize in PreScan.
    /// </summary>
    public double HeaderSizeHeight { get; set; }
    public double FooterSizeHeight { get; set; }
    public string PageHeader { get; set; }
    public string PageFooter { get; set; }
    public string Title { get; set; }
    public string SubTitle { get; set; }
    public string Author { get; set; }
    public string Subject { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
    /// <summary>
    /// Holds the most frequent letter font size returned by MostCommonFontSize, not an arithmetic
    /// mean.
    /// </summary>
    public double AverageFontSize { get; set; }
    /// <summary>
    /// Mean StyleInfo height and width of letters whose value ends in a Unicode letter. They are
    /// the fallback when a box's first letter reports a zero size.
    /// </summary>
    public double AverageLetterHeight { get; set; }
    public double AverageLetterWidth { get; set; }
    public List<Hyperlink> Hyperlinks { get; set; }

    /// <summary>
    /// Reset to empty by SetBoundingBoxes and appended to only by the rough presentation report.
    /// </summary>
    public string OutputText { get; set; }
   
    /// <summary>
    /// Running totals for the letter-size averages, reset at the start of each page in PreScan.
    /// </summary>
    private int _noOfLetters;
    private double _accumulatedLetterWidth;
    private double _accumulatedLetterHeight;
    /// <summary>
    /// Size of the first letter of the box being grown, replaced by the averages when zero.
    /// ContinueToAccumulateBoxContent reads and may overwrite these fields, so they carry state
    /// from one letter to the next.
    /// </summary>
    private double letterHeight;
    private double letterWidth;

    /// <summary>
    /// Gathers document-wide statistics in one pass over all pages and letters, before any box is
    /// built. It needs Hyperlinks to be non-null and Pages to be enumerable, and SetBoundingBoxes
    /// arranges both before calling it.
    /// </summary>
    public void PreScan()
    {
        // Each minimum starts at MaxValue and each maximum at MinValue, so the first value
        // compared replaces it.
        _leftMost = Double.MaxValue;
        _rightMost = Double.MinValue;
        _topMost = Double.MinValue;
        _bottomMost = Double.MaxValue;
        _minPageHeight = Double.MaxValue;
        _minPageWidth = Double.MaxValue;
        _maxPageWidth = Double.MinValue;
        _maxPageHeight = Double.MinValue;
        _maxFontSize = Double.MinValue;
        _minFontSize = Double.MaxValue;
        HeaderSizeHeight = 0.0;
        FooterSizeHeight = 0.0;
        FontSizeDictionary = new Dictionary<double, int>();
        
        foreach (var currentPage in Pages)
        {
            // Collects the page's link annotations into Hyperlinks.
            var hyperLinks = currentPage.GetHyperlinks();
            InsertHyperLinks(hyperLinks);

            var counter = 0;
            var pageLetters = currentPage.Letters;
            
            if (currentPage.Height < _minPageHeight)
            {
                _minPageHeight = currentPage.Height;
            }

            if (currentPage.Height > _maxPageHeight)
            {
                _maxPageHeight = currentPage.Height;
            }

            if (currentPage.Width < _minPageWidth)
            {
                _minPageWidth = currentPage.Width;
            }

            if (currentPage.Width > _maxPageWidth)
            {
                _maxPageWidth = currentPage.Width;
            }

            _noOfLetters = 0;
            _accumulatedLetterWidth = 0.0;
            _accumulatedLetterHeight = 0.0;


            var cropBox = currentPage.CropBox;
            var pageSize = currentPage.Size;
            var pageMediaBox = currentPage.MediaBox;
            var pageDictionary = currentPage.Dictionary;
               
            var pageInfo = currentPage.Text;
            var pageNumber = currentPage.Number;

            while (counter < pageLetters.Count)
            {
                var letter = pageLetters[counter];
                var letterString = letter.Value;
                var styleInfo = new StyleInfo(letter);
                
                // Every letter, including empty and whitespace ones, is counted in the font size
                // histogram.
                var fontSize = letter.FontSize;
                if (!FontSizeDictionary.ContainsKey(fontSize))
                {
                   FontSizeDictionary[fontSize] = 1;
                }
                else
                {
                    FontSizeDictionary[fontSize] += 1;
                }


                // Only letters with a non-empty value widen the glyph extremes and the font size
                // range.
                if (!string.IsNullOrEmpty(letterString))
                {
                    if (letter.GlyphRectangle.Left < _leftMost)
                    {
                        _leftMost = letter.GlyphRectangle.Left;
                    }

                    if (letter.GlyphRectangle.Right > _rightMost)
                    {
                        _rightMost = letter.GlyphRectangle.Right;
                    }

                    if (letter.GlyphRectangle.Top > _topMost)
                    {
                        _topMost = letter.GlyphRectangle.Top;
                    }

                    if (letter.GlyphRectangle.Bottom < _bottomMost)
                    {
                        _bottomMost = letter.GlyphRectangle.Bottom;
                    }

                    if (letter.FontSize < _minFontSize)
                    {
                        _minFontSize = letter.FontSize;
                    }

                    if (letter.FontSize > _maxFontSize)
                    {
                        _maxFontSize = letter.FontSize;
                    }

                    // Only letters whose last character is a Unicode letter feed the size
                    // averages, so digits, punctuation and spaces don't shift them.
                    if (letter.Value != null && letter.Value.Length > 0 &&  char.IsLetter(letter.Value,letter.Value.Length - 1))
                    {
                        _noOfLetters++;
                        _accumulatedLetterWidth += styleInfo.Width;
                        _accumulatedLetterHeight += styleInfo.Height;
                    }
                    
                }

                counter++;
            }
            
            
        }
        
        // Worked example: with a most common font size of 10, the header band is (10 + 5) × 4.5 =
        // 67.5 units and the footer band is (10 + 5) × 2.5 = 37.5 units.
        AverageFontSize = MostCommonFontSize();
        HeaderSizeHeight = (AverageFontSize + (AverageFontSize / 2)) * 4.5;
        FooterSizeHeight = (AverageFontSize + (AverageFontSize / 2)) * 2.5;

        AverageLetterHeight = _accumulatedLetterHeight / _noOfLetters;
        AverageLetterWidth = _accumulatedLetterWidth / _noOfLetters;

    }

    /// <summary>
    /// Does the whole extraction during construction. The helpers are created first because the
    /// letter walk uses _pdfPigHelpers. Afterwards BoundingBoxes, the metadata and the statistics
    /// are all populated.
    /// </summary>
    public FirstExtraction([NotNull] IRoot aRoot, string filePath)
    {
        _root = aRoot;
        _computeSimilarity = new ComputeSimilarity();
        _stringHelpers = new StringHelpers(_root);
        _pdfPigHelpers = new PdfPigHelpers();

        BoundingBoxes = SetBoundingBoxes(filePath);
    }

    /// <summary>
    /// Appends every link of one page to Hyperlinks, which must already exist.
    /// </summary>
    private void InsertHyperLinks(IReadOnlyList<Hyperlink> someHyperlinks)
    {
       foreach (var hyperlink in someHyperlinks)
       {
           Hyperlinks.Add(hyperlink);
       }
    }

    public List<BoundingBox> GetBoundingBoxes()
    {
        return BoundingBoxes;
    }
    
    /// <summary>
    /// Builds the text blocks by walking every letter of every page in order. A box starts at a
    /// visible letter, grows while ContinueToAccumulateBoxContent accepts the next letter, and
    /// closes when that check refuses or when a new page begins, so boxes never span pages. Closing
    /// trims the content, stores a digit-masked copy in TempContent and sets LowerRightCorner to
    /// the previous letter's location. Boxes whose content is blank are not added.
    /// </summary>
    private List<BoundingBox> SetBoundingBoxes(string filePath)
    {
        var boundingBoxes = new List<BoundingBox>();
        
        var output = string.Empty;
        Console.WriteLine("Reading Pdf ...");
        using (var input = File.OpenRead(filePath))
        {
            using (var document = PdfPigPdfDocument.Open(input))
            {
                Title = document.Information.Title;
                Author = document.Information.Author;
                Subject = document.Information.Subject;
                
                Pages = document.GetPages();

                OutputText = string.Empty;
                FoundPageNumbers = new List<bool>();
                // Walk state carried across letters and pages. previousLetter supplies a closing
                // box's lower-right corner, and content is the text of the box being grown.
                // boundingBoxAdded records whether that box was already appended, so no later
                // flush adds it twice.
                Letter previousLetter = null;
                var boxNumber = 1;
                var content = string.Empty;
                BoundingBox boundingBox = new BoundingBox();
                var boundingBoxAdded = false;
                var structure = document.Structure;
                // Hyperlinks must exist before PreScan, which appends to it. PreScan must also
                // finish before the walk, because the walk falls back to AverageLetterHeight and
                // AverageLetterWidth.
                Hyperlinks = new List<Hyperlink>();
                
                PreScan();

                

                foreach (var page in Pages)
                {
                    FoundPageNumbers.Add(false);
                    var pageLetters = page.Letters;
                    _currentPageString = CreateStringFromLetterList(pageLetters);

                    // first stays true until the page's first non-empty letter, and that letter is
                    // where the box left open on the previous page is flushed.
                    var first = true;
                    
                    var counter = 0;

                    // Reset for each page and set again when the page's first box begins.
                    letterHeight = 0.0;
                    letterWidth = 0.0;
                    
                    _currentPage = page.Number;
                    
                   
                    
                    while (counter < pageLetters.Count)
                    {
                        var letter = pageLetters[counter];
                        var letterString = letter.Value;
                            
                        if (first)
                        {
                           
                            if (!string.IsNullOrEmpty(letterString))
                            {
                                first = false;
                                // Flushes the box left open at the end of the previous page,
                                // unless it was already added or holds only a space or nothing.
                                if (!boundingBoxAdded && !content.Equals(" ") && !content.Equals(""))
                                {
                                    boundingBox.Content = content.Trim();
                                    // TempContent replaces each run of digits with a single @, so
                                    // "Page 12 of 30" becomes "Page @ of @". The header, footer
                                    // and page-number checks compare this masked form.
                                    boundingBox.TempContent = Regex.Replace(boundingBox.Content, "[0-9]{1,}", "@");

                                    if (!StringExtensions.IsNullOrWhiteSpace(boundingBox.Content))
                                    {
                                        boundingBox.LowerRightCorner = new WpfPoint()
                                            { X = previousLetter.Location.X, Y = previousLetter.Location.Y };
                                        boundingBoxes.Add(boundingBox);
                                        boundingBoxAdded = true;
                                    }
                                    
                                }

                                // A whitespace letter at a page start opens no box, except when no
                                // box exists yet. boxNumber counts every box started, including
                                // any later left out as blank.
                                if (boundingBoxes.Count == 0 || !string.IsNullOrWhiteSpace(letterString))
                                {
                                    boundingBox = new BoundingBox(letter, page.Number, boxNumber);
                                    boundingBoxAdded = false;
                                    content = letterString;
                                    boundingBox.FirstLetters.Add(letter);
                                    boxNumber++;

                                    letterHeight = boundingBox.StyleInformation.Height;
                                    letterWidth = boundingBox.StyleInformation.Width;

                                    // A zero-size first glyph falls back to the document averages,
                                    // so later distance tests have a non-zero scale.
                                    if (letterHeight == 0.0)
                                    {
                                        letterHeight = AverageLetterHeight;
                                    }

                                    if (letterWidth == 0.0)
                                    {
                                        letterWidth = AverageLetterWidth;
                                    }

                                }
                                else
                                {
                                    content = string.Empty;
                                }
                            }
                           
                        }
                        else
                        {
                            
                            // After a box was closed on a space, content is empty: whitespace is
                            // skipped and the next box starts at the next visible letter.
                            if (string.IsNullOrEmpty(content))
                            {
                                if (!string.IsNullOrWhiteSpace(letterString))
                                {
                                    boundingBox = new BoundingBox(letter, page.Number, boxNumber);
                                    boundingBoxAdded = false;
                                    content += letter.Value;
                                    boundingBox.FirstLetters.Add(letter);
                                    boxNumber++;

                                    letterHeight = boundingBox.StyleInformation.Height != 0.0 ? boundingBox.StyleInformation.Height : AverageLetterHeight;
                                    letterWidth = boundingBox.StyleInformation.Width != 0.0 ? boundingBox.StyleInformation.Width : AverageLetterWidth;
                                }
                            }
                            else
                            {
                                // Decides whether this letter still belongs to the current box,
                                // from font similarity, row position, distance and how the text so
                                // far ends.
                                var continueToAccumulateBoundingBoxContent =
                                    ContinueToAccumulateBoxContent(previousLetter, letter,letterHeight, letterWidth,content,
                                        boundingBox, pageLetters, counter);

                                if (continueToAccumulateBoundingBoxContent)
                                {
                                    // When the box continues, a letter on a new row is recorded as
                                    // a row start. A space is inserted between rows unless the
                                    // previous letter is a formatting char or the new letter is
                                    // itself a space. For example, "exam-" followed on the next
                                    // row by "ple" gives "exam-ple".
                                    AddFirstLetter(previousLetter, letter, boundingBox);
                                    if (!OnSameRow(previousLetter, letter, letterHeight, letterWidth) && !IsFormattingChar(previousLetter.Value) && letter.Value != " ")
                                    {
                                        content += " ";
                                    }

                                    content += letter.Value;

                                }
                                else
                                {
                                    // Closes the current box. The letter that ended it starts the
                                    // next box, unless it is a single space; then content is
                                    // cleared and the next visible letter starts the box.
                                    boundingBox.Content = content.Trim();
                                    boundingBox.TempContent = Regex.Replace(boundingBox.Content, "[0-9]{1,}", "@");

                                    if (!StringExtensions.IsNullOrWhiteSpace(boundingBox.Content))
                                    {
                                        boundingBox.LowerRightCorner = new WpfPoint()
                                            { X = previousLetter.Location.X, Y = previousLetter.Location.Y };
                                        boundingBoxes.Add(boundingBox);
                                        boundingBoxAdded = true;
                                    }
                                    if (!letterString.Equals(" "))
                                    {
                                        boundingBox = new BoundingBox(letter, page.Number, boxNumber);
                                        boundingBoxAdded = false;
                                        content = letterString;
                                        boundingBox.FirstLetters.Add(letter);
                                        boxNumber++;

                                        // No zero fallback is applied at this box start.
                                        // ContinueToAccumulateBoxContent substitutes the averages
                                        // when it reads a zero.
                                        letterHeight = boundingBox.StyleInformation.Height;
                                        letterWidth = boundingBox.StyleInformation.Width;
                                    }
                                    else //Last letter included previous bounding box
                                    {
                                        content = "";
                                    }
                                }
                            }
                        }
                        
                        previousLetter = letter;

                        // GetNextLetterIndex collapses runs of whitespace. An unchanged index
                        // means the page has no more letters.
                        var nextIndex = GetNextLetterIndex(pageLetters, counter);
                        if (nextIndex == counter)
                        {
                            break;
                        }

                        counter = nextIndex;
                    }

                    
                }

               
                // Flushes the final box of the last page, which no later page start can close.
                if (boundingBoxAdded == false)
                {
                    if (!StringExtensions.IsNullOrWhiteSpace(content))
                    {
                        boundingBox.Content = content.Trim();
                        boundingBox.TempContent = Regex.Replace(boundingBox.Content, "[0-9]{1,}", "@");
                        boundingBox.LowerRightCorner = new WpfPoint()
                            { X = previousLetter.Location.X, Y = previousLetter.Location.Y };
                        boundingBoxes.Add(boundingBox);
                        boundingBoxAdded = true;
                    }
                }
               


            }
        }

        return boundingBoxes;
    }

    /// <summary>
    /// Returns true only for a one-character string whose Unicode category is connector, dash, open
    /// or initial-quote punctuation, a format character, or a line or space separator. Null and
    /// longer strings give false. Joining rows uses it to decide whether a space is needed.
    /// </summary>
    private bool IsFormattingChar(string aChar)
    {
        if (aChar == null)
        {
            return false;
        }
        
        if (aChar.Length != 1)
        {
            return false;
        }
        
        var category = char.GetUnicodeCategory(aChar, 0);
        
        if (category == UnicodeCategory.ConnectorPunctuation || category == UnicodeCategory.DashPunctuation || category == UnicodeCategory.Format || category == UnicodeCategory.InitialQuotePunctuation || category == UnicodeCategory.LineSeparator || category == UnicodeCategory.OpenPunctuation || category == UnicodeCategory.SpaceSeparator)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Records currentLetter as a row start of the box when StyleInfo.SameRow says it is not on the
    /// previous letter's row. ConsiderThisAsBelongingToAnotherBoundingBox later tests a new row's
    /// alignment against these letters.
    /// </summary>
    private void AddFirstLetter(Letter previousLetter, Letter currentLetter, BoundingBox boundingBox)
    {
        var previousStyleInfo = new StyleInfo(previousLetter);
        var currentStyleInfo = new StyleInfo(currentLetter);

        if (!previousStyleInfo.SameRow(currentStyleInfo))
        {
            boundingBox.FirstLetters.Add(currentLetter);
        }
        
    }

    /// <summary>
    /// Joins the Value of each letter in order, with no separators.
    /// </summary>
    private string CreateStringFromLetterList(IReadOnlyList<Letter> letters)
    {
        var result = string.Empty;

        for (var counter = 0; counter < letters.Count; counter++)
        {
            result += letters[counter].Value;
        }

        return result;
    }

    /// <summary>
    /// Returns the index to visit after letterIndex, collapsing a run of whitespace letters to its
    /// last member. Example: for "a", " ", " ", " ", "b" starting at 0, three whitespace letters
    /// are counted, so the result is 1 + 2 = 3, the last space, and the step after that reaches
    /// "b". A single space is returned as is. At the last letter it returns letterIndex unchanged,
    /// and callers treat that as the end.
    /// </summary>
    private int GetNextLetterIndex(IReadOnlyList<Letter> letters, int letterIndex)
    {
        var result = letterIndex + 1;

        if (result >= letters.Count)
        {
            return letterIndex;
        }

        var currentCharacter = letters[result].Value;
        var skips = 0;
        var wsIndex = result;
        
        // Counts consecutive whitespace or empty letters from the next position. The inner bound
        // check stops the read when the run reaches the last letter.
        while (wsIndex < letters.Count && string.IsNullOrWhiteSpace(currentCharacter))
        {
            skips++;
            wsIndex++;
            if (wsIndex < letters.Count)
            {
                currentCharacter = letters[wsIndex].Value;
            }
        }

        //Letters with no size
        if (skips > 1)
        {
            result += ((skips - 1));
        }

        return result;
    }

    private bool IsNumberAlone(string pageNumberString)
    {
        return true;
    }

    /// <summary>
    /// Returns true when aCurrentLetter should be appended to the box being grown. It refuses when
    /// the font comparison with the previous letter fails, or when a whitespace letter begins a new
    /// row and the letter at the next index is not on that row (or the page ends). It also refuses
    /// when the letter is neither on the same row within reach nor on the next row, or when
    /// ConsiderThisAsBelongingToAnotherBoundingBox finds a reason to split. Its size scale comes
    /// from the letterHeight and letterWidth fields.
    /// </summary>
    private bool ContinueToAccumulateBoxContent(Letter aPreviousLetter, Letter aCurrentLetter, double aLetterHeight,
        double aLetterWidth, string aCurrentBoundingBoxContent, BoundingBox aBoundingBox,
        IReadOnlyList<Letter> somePageLetters, int aCurrentLetterIndex)
    {
        var functionStart = DateTime.Now;

        if (aPreviousLetter.Equals(null) || aCurrentLetter.Equals(null))
        {
            return false;
        }
        
        var previousStyleInfo = new StyleInfo(aPreviousLetter);
        var currentDetails = new StyleInfo(aCurrentLetter);
        
        // Both thresholds are passed straight to CompareFontDetailsSimilarity, and a failed
        // comparison ends the box.
        if (!_pdfPigHelpers.CompareFontDetailsSimilarity(previousStyleInfo, currentDetails, 0.67, 0.95))
        {
            return false;
        }

        if (!previousStyleInfo.SameRow(currentDetails) && StringExtensions.IsNullOrWhiteSpace(aCurrentLetter.Value))
        {
           var nextIndex =  GetNextLetterIndex(somePageLetters, aCurrentLetterIndex);

           if (nextIndex == aCurrentLetterIndex)
           {
               return false;
           }
           
           var nextLetterStyleInfo = new StyleInfo(somePageLetters[nextIndex]);
           if (!currentDetails.SameRow(nextLetterStyleInfo))
           {
               return false;
           }
        }

        // The allowed same-row gap is 3 letter widths, or 4 average widths when the width field is
        // zero. With a width of 5 the gap is 15; with a zero width and an average of 4 it is 16.
        // Zero fields are replaced by the averages here, which also affects the letters that
        // follow.
        var normalIndentation = 3 * letterWidth;

        if (letterHeight == 0.0)
        {
            letterHeight = AverageLetterHeight;
        }
        
        if (letterWidth == 0.0)
        {
            letterWidth = AverageLetterWidth;
            normalIndentation = 4 * letterWidth;
        }

        var sameRow = previousStyleInfo.SameRowAndWithinReasonableDistance(currentDetails, normalIndentation);
        var consecutiveRows = previousStyleInfo.ConsecutiveRows(currentDetails );

        if (!sameRow && !consecutiveRows)
        {
            return false;
        }

        // Computed after the fallback, so a zero width gives 3 average widths here rather than 4.
        var maximalIndentation = 3 * letterWidth;
        
        if (ConsiderThisAsBelongingToAnotherBoundingBox(aCurrentBoundingBoxContent, aCurrentLetter, previousStyleInfo, currentDetails, maximalIndentation, aBoundingBox))
        {
            return false;
        }
        
        
        return true;
    }

    /// <summary>
    /// Runs the same same-row-and-distance test as ContinueToAccumulateBoxContent. Here the zero
    /// fallback changes only the parameters, so the fields keep their values.
    /// </summary>
    public bool OnSameRow(Letter previousLetter, Letter currentLetter, double letterHeight, double letterWidth)
    {
        var previousDetails = new StyleInfo(previousLetter);
        var currentDetails = new StyleInfo(currentLetter);
        
        var normalIndentation = 3 * letterWidth;

        if (letterHeight == 0.0)
        {
            letterHeight = AverageLetterHeight;
        }
        
        if (letterWidth == 0.0)
        {
            letterWidth = AverageLetterWidth;
            normalIndentation = 4 * letterWidth;
        }

        return previousDetails.SameRowAndWithinReasonableDistance(currentDetails, normalIndentation);

    }

    /// <summary>
    /// Returns true when the current letter should start a new block although it passed the row
    /// tests. On the same row this happens when the horizontal gap is unusually large for
    /// normalIndentation. On a new row it happens when the row is aligned with none of the box's
    /// row starts and the box's last word and last character give no sign of continuing, or when
    /// the current letter is whitespace and the box ends with a sentence-ending mark.
    /// </summary>
    private bool ConsiderThisAsBelongingToAnotherBoundingBox(string currentBoundingBoxContent, Letter currentLetter, StyleInfo previousStyleInfo, StyleInfo currentStyleInfo, double normalIndentation, BoundingBox  boundingBox)
    {
        // Both lists are tested with string.Contains, a substring test. The last word counts as
        // listed when it appears anywhere inside the space-separated articles string, and an empty
        // last word always does.
        string articles = "the for a an several at in on of along during under above until after before";
        string symbols = ",;&=/+*-([{:";
        string endOfSentenceSymbols = ".!?¡¿";
        var stopWords = new string[]{};
        var lastWord = "";
        char lastCharacterOfLastWord = '\0';
        var startsWithFormattingChar = false;
        var sameRow = previousStyleInfo.SameRow(currentStyleInfo);

        if(!sameRow)
        {
            currentBoundingBoxContent = currentBoundingBoxContent.Trim();
            // The last word comes from splitting on single spaces. For an empty word the indexing
            // throws inside the try, and the last character keeps its null-character default,
            // which neither symbol list contains.
            var currentBoundingBoxWords = currentBoundingBoxContent.Split(" ");
            lastWord = currentBoundingBoxWords[currentBoundingBoxWords.Length - 1];

            try
            {
                lastCharacterOfLastWord = lastWord[lastWord.Length - 1];
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            
            //Check first character of first letter of this bounding box
            if (boundingBox.FirstLetters != null)
            {
                var tempStyleInfo = previousStyleInfo;

                foreach (var tempLetter in boundingBox.FirstLetters)
                {
                    previousStyleInfo =  new StyleInfo((Letter)tempLetter);
                    if (!previousStyleInfo.HaveUnusuallyLargeHorizontalDistance(currentStyleInfo, normalIndentation))
                    {
                        startsWithFormattingChar = true;
                        break;
                    }
                }
                
                previousStyleInfo = tempStyleInfo;
            }
        }
        
        //Are the text blocks on the same row but they have an unusually large horizontal distance
        if (sameRow &&  previousStyleInfo.HaveUnusuallyLargeHorizontalDistance(currentStyleInfo, normalIndentation))
        {
            return true;
        }
                
        //We have a line break AND the last word is not a stop word AND the last character is not a punctuation mark
        if (!sameRow && !startsWithFormattingChar && !articles.Contains(lastWord) && !symbols.Contains(lastCharacterOfLastWord))
        {
            return true;
        }

        //There is a line break and the last character is sentence ending
        if (!sameRow && StringExtensions.IsNullOrWhiteSpace(currentLetter.Value) && endOfSentenceSymbols.Contains(lastCharacterOfLastWord))
        {
            return true;
        }
        
        return false;
    }
    
    /// <summary>
    /// Returns the glyph rectangle's top-left corner when upper is true and its bottom-right corner
    /// otherwise.
    /// </summary>
    private WpfPoint GetCornerCoordinates (Letter letter, bool upper)
    {
        var result = new WpfPoint();

        if (upper)
        {
            result.X = letter.GlyphRectangle.TopLeft.X;
            result.Y =  letter.GlyphRectangle.TopLeft.Y;
        }
        else
        {
            result.X = letter.GlyphRectangle.BottomRight.X;
            result.Y = letter.GlyphRectangle.BottomRight.Y;
        }

        return result;
    }
    
    /// <summary>
    /// Appends a readable report of each box to OutputText: number, page, corners, font, content
    /// and the vertical gap to the previous box. The gap is the previous box's lower Y minus this
    /// box's upper Y, with 0 standing in for the previous value on the first box. It is shown again
    /// divided by the box's font size.
    /// </summary>
    private void a_first_rough_presentation_of_the_document(List<BoundingBox> boundingBoxes)
    {
      
        var deltaYSafe = 0.0;

        foreach (var boundingBox in boundingBoxes)
        {
            var deltaY = deltaYSafe - boundingBox.UpperLeftCorner.Y;
            
            OutputText += Environment.NewLine;


            OutputText += "--------------------------------------------------------" + Environment.NewLine;
            OutputText += "BoundingBox #" + boundingBox.BoxNumber + ":" + Environment.NewLine;
            OutputText += "On page: " + boundingBox.PageNumber + Environment.NewLine;
            
            OutputText += "Upper left x-value: " + boundingBox.UpperLeftCorner.X + " y-value: " + boundingBox.UpperLeftCorner.Y + Environment.NewLine;
            OutputText += "Lower right x-value: " + boundingBox.LowerRightCorner.X + " y-value: " + boundingBox.LowerRightCorner.Y + Environment.NewLine;
            OutputText += $"StyleInformation: Font = {boundingBox.StyleInformation.Font}, Font Name = {boundingBox.StyleInformation.FontName}, Font Size = {boundingBox.StyleInformation.FontSize}" + Environment.NewLine;
            OutputText += "Content: " + boundingBox.Content + Environment.NewLine;
            OutputText += "Y distance to previous BoundingBox: " + deltaY + Environment.NewLine;
            OutputText += "Y distance to previous BoundingBox divided by FontSize: " + (deltaY / boundingBox.StyleInformation.FontSize)+ Environment.NewLine;

            deltaYSafe = boundingBox.LowerRightCorner.Y;

        }

        OutputText += "--------------------------------------------------------" + Environment.NewLine;
    }

    /// <summary>
    /// Title detection runs first, so title boxes are no longer UnClassified and header and footer
    /// detection leaves them alone.
    /// </summary>
    public void ClassifyBoundingBoxes()
    {
        FindDocumentTitle();
        DetectProbableHeadersAndFooters();
    }

    /// <summary>
    /// Groups the boxes not classified PageHeader or PageFooter into paragraphs, keeping their
    /// order. A box joins the current paragraph only when its style matches the previous box's, it
    /// follows on the next row or on a new page, and splitting the two contents together gives a
    /// sentence found in neither box alone. In every other case it starts a new paragraph.
    /// </summary>
    public void FindProbableParagraphs()
    {
        ParagraphCandidates = new List<BoundingBox>();
        
        var currentParagraph = new List<BoundingBox>();
        
        BoundingBox previousBoundingBox = null;

        // Starts a fresh list holding the box and appends it to Paragraphs. The outer
        // currentParagraph is replaced, so later joins go to this new list.
        void ProceedToNextParagraph(BoundingBox aBoundingBox)
        {
            currentParagraph = new List<BoundingBox>();
            currentParagraph.Add(aBoundingBox);
            Paragraphs.Add(currentParagraph);
        }

        void HandleBoundingBox(BoundingBox aBoundingBox)
        {
            if (previousBoundingBox != null)
            {
                var styleInfo = previousBoundingBox.StyleInformation;
                // Holds the ConsecutiveRows result for the two boxes' style info.
                var hasUnusualWhiteSpace = styleInfo.ConsecutiveRows(aBoundingBox.StyleInformation);
                var isPageBreak = aBoundingBox.PageNumber != previousBoundingBox.PageNumber;

                if (_pdfPigHelpers.CompareStyleInfo(previousBoundingBox.StyleInformation,
                        aBoundingBox.StyleInformation))
                {
                    if (hasUnusualWhiteSpace || isPageBreak)
                    {
                        // Example: if the splitter turns "The cat sat on" + " " + "the mat." into
                        // one sentence, that sentence is in neither box, so the boxes share a
                        // paragraph. For "It ended." and "Next part." each sentence lies inside
                        // one box, so a new paragraph starts.
                        var sentences = SentenceExtractor.SplitIntoSentences(
                            previousBoundingBox.Content + " " + aBoundingBox.Content);

                        var tempSwitch = true;

                        foreach (var sentence in sentences)
                        {
                            if (!previousBoundingBox.Content.Contains(sentence) &&
                                !aBoundingBox.Content.Contains(sentence))
                            {
                                tempSwitch = false;
                                break;
                            }
                        }

                        if (!tempSwitch)
                        {
                            currentParagraph.Add(aBoundingBox);
                        }
                        else
                        {
                            ProceedToNextParagraph(aBoundingBox);
                        }
                    }
                    else
                    {
                        ProceedToNextParagraph(aBoundingBox);
                    }
                }
                else
                {
                    ProceedToNextParagraph(aBoundingBox);
                }
            }
            else
            {
                currentParagraph.Add(aBoundingBox);
            }
        }
        
        Paragraphs = new List<List<BoundingBox>>();

        foreach (var boundingBox in BoundingBoxes)
        {
            if (boundingBox.Classification != BoundingBoxClassification.PageFooter && boundingBox.Classification != BoundingBoxClassification.PageHeader)
            {
                ParagraphCandidates.Add(boundingBox);
            }
        }
        
        for (var i = 0; i < ParagraphCandidates.Count; i++)
        {
            var boundingBox = ParagraphCandidates[i];

            // The first candidate opens the first paragraph. With no candidates, Paragraphs stays
            // empty.
            if (i == 0)
            {
                currentParagraph.Add(boundingBox);
                Paragraphs.Add(currentParagraph);
            }
            else
            {
                HandleBoundingBox(boundingBox);
            }

            previousBoundingBox = boundingBox;

        }
    }

    private bool IsSameSentence(int aPrevIndex, int aCurrentIndex)
    {
        return false;
    }

    /// <summary>
    /// Marks as Title the page-1 boxes that use the largest font size found on page 1. The first
    /// loop stops at the first box from a later page, which relies on BoundingBoxes being in page
    /// order. Marking stops at the first smaller box after a match, so sizes 12, 24, 24, 10, 24
    /// mark only the second and third boxes.
    /// </summary>
    private void FindDocumentTitle()
    {
        var boundingBoxesOnFirstPage = new List<BoundingBox>();
        double maximalFontSizeOnFirstPage = 0;

        foreach (var currentBoundingBox in BoundingBoxes)
        {
            if (currentBoundingBox.PageNumber > 1)
            {
                break;
            }

            maximalFontSizeOnFirstPage = Math.Max(currentBoundingBox.StyleInformation.FontSize, maximalFontSizeOnFirstPage);
            boundingBoxesOnFirstPage.Add(currentBoundingBox);
        }

        var found = false;
        
        foreach (var currentBoundingBox in boundingBoxesOnFirstPage)
        {
            if (currentBoundingBox.StyleInformation.FontSize == maximalFontSizeOnFirstPage)
            {
                currentBoundingBox.Classification = BoundingBoxClassification.Title;
                found = true;
            }

            if (found && (currentBoundingBox.StyleInformation.FontSize < maximalFontSizeOnFirstPage))
            {
                return;
            }
        }
    }

    
    /// <summary>
    /// Marks unclassified boxes whose lower edge lies above _topMost - HeaderSizeHeight as probable
    /// headers, and those whose upper edge lies below _bottomMost + FooterSizeHeight as probable
    /// footers. For example, with _topMost 800 and a band of 67.5, a box with lower Y 740 qualifies
    /// as a header. A box that meets both tests lands in both lists but keeps the footer label.
    /// </summary>
    private void DetectProbableHeadersAndFooters()
    {
        var probablePageHeaders = new List<BoundingBox>();
        var probablePageFooters = new List<BoundingBox>();
        
        foreach (var currentBoundingBox in BoundingBoxes)
        {
            if (currentBoundingBox.Classification == BoundingBoxClassification.UnClassified)
            {
                if (currentBoundingBox.LowerRightCorner.Y > _topMost - HeaderSizeHeight)
                {
                    currentBoundingBox.Classification = BoundingBoxClassification.ProbablePageHeader;
                    probablePageHeaders.Add(currentBoundingBox);
                }

                if (currentBoundingBox.UpperLeftCorner.Y < _bottomMost + FooterSizeHeight)
                {
                    currentBoundingBox.Classification = BoundingBoxClassification.ProbablePageFooter;
                    probablePageFooters.Add(currentBoundingBox); 
                }
            }

        }
        
        // The page-number checks run before the repetition checks, and both set the final
        // PageHeader or PageFooter labels. The restore step must come last, so that only
        // unconfirmed candidates are reset.
        EvaluatePageNumbering(probablePageFooters);
        EvaluatePageNumbering(probablePageHeaders);
        EvaluateHeadersAndFooters(probablePageFooters, BoundingBoxClassification.ProbablePageFooter);
        EvaluateHeadersAndFooters(probablePageHeaders, BoundingBoxClassification.ProbablePageHeader);

        RestoreProbableHeadersAndFooters(probablePageFooters);
        RestoreProbableHeadersAndFooters(probablePageHeaders);
        
    }

    /// <summary>
    /// Sets every candidate still labelled probable back to UnClassified. Confirmed PageHeader and
    /// PageFooter labels are left as they are.
    /// </summary>
    private void RestoreProbableHeadersAndFooters(List<BoundingBox> someHeaderAndFooterCandidates)
    {
        foreach (var headerOrFooter in someHeaderAndFooterCandidates)
        {
            if (headerOrFooter.Classification == BoundingBoxClassification.ProbablePageHeader)
            {
                headerOrFooter.Classification = BoundingBoxClassification.UnClassified;
            } else if (headerOrFooter.Classification == BoundingBoxClassification.ProbablePageFooter)
            {
                headerOrFooter.Classification = BoundingBoxClassification.UnClassified;
            }
        }
    }
    
    /// <summary>
    /// Compares candidates of consecutive pages position by position, starting at the first
    /// candidate's page. The i-th candidate of page p is paired with the i-th candidate of page p +
    /// 1, and a TempContent similarity above 0.9 gives both the final header or footer class.
    /// Because digits are masked, "Page @" on one page matches "Page @" on the next. The walk ends
    /// at the first following page with no candidates, and candidates beyond the shorter list are
    /// not compared.
    /// </summary>
    private void EvaluateHeadersAndFooters(List<BoundingBox> someHeaderOrFooterCandidates, BoundingBoxClassification aClassification)
    {
        if (someHeaderOrFooterCandidates.Count == 0)
        {
            return;
        }

  
        var currentPage = someHeaderOrFooterCandidates.First().PageNumber;
        var firstBoundingBoxList = someHeaderOrFooterCandidates.Where(x => x.PageNumber == currentPage).ToList();
        var secondBoundingBoxList = someHeaderOrFooterCandidates.Where(x => x.PageNumber == currentPage + 1).ToList();

        while (secondBoundingBoxList.Count > 0)
        {
            var min = Math.Min(firstBoundingBoxList.Count, secondBoundingBoxList.Count);

            for (var i = 0; i < min; i++)
            {
                var firstBoundingBox = firstBoundingBoxList[i];
                var similarBoundingBox = secondBoundingBoxList[i];

                if (_computeSimilarity.CalculateSimilarity(firstBoundingBox.TempContent, similarBoundingBox.TempContent) > 0.9)
                {
                    if (aClassification == BoundingBoxClassification.ProbablePageFooter)
                    {
                        firstBoundingBox.Classification = BoundingBoxClassification.PageFooter;
                        similarBoundingBox.Classification = BoundingBoxClassification.PageFooter;
                    } else if (aClassification == BoundingBoxClassification.ProbablePageHeader)
                    {
                        firstBoundingBox.Classification = BoundingBoxClassification.PageHeader;
                        similarBoundingBox.Classification = BoundingBoxClassification.PageHeader;
                    }
                }
                
            }
            
            
            currentPage++;
            firstBoundingBoxList = secondBoundingBoxList;
            secondBoundingBoxList = someHeaderOrFooterCandidates.Where(x => x.PageNumber == currentPage + 1).ToList();
        }
    }

    /// <summary>
    /// Confirms candidates that look like page numbers. The masked content must hold exactly one
    /// digit run, and the extracted number must be within one of the PDF page number, or else
    /// CheckAdjacentPagesForPageNo must accept it. After a confirmation, page skips further
    /// candidates on that page or earlier ones. Example: a footer "- 4 -" on page 5 has TempContent
    /// "- @ -"; if ExtractNumber yields 4, it is within one of 5 and becomes PageFooter.
    /// </summary>
    private void EvaluatePageNumbering(List<BoundingBox> somePageNumberCandidates)
    {
        var paragraphStarts = new List<int>();
        var page = 0;

        for (var i = 0; i < somePageNumberCandidates.Count; i++)
        {
         
            var content = somePageNumberCandidates[i];
            var pageNumber = content.PageNumber;

            if (content.TempContent.Contains('@') && page < pageNumber)
            {
                if (content.TempContent.Count(f => (f == '@')) == 1)
                {
                    var extractedNumber = _stringHelpers.ExtractNumber(content.Content);

                    if (extractedNumber == pageNumber || extractedNumber == pageNumber - 1 || extractedNumber == pageNumber + 1)
                    {
                        page = pageNumber;
                        if (content.Classification == BoundingBoxClassification.ProbablePageHeader)
                        {
                            content.Classification = BoundingBoxClassification.PageHeader;
                        } else if (content.Classification  == BoundingBoxClassification.ProbablePageFooter)
                        {
                            content.Classification = BoundingBoxClassification.PageFooter;
                        }
                    }
                    else
                    {
                        //Page numbering exists on adjacent pages
                        if (CheckAdjacentPagesForPageNo(somePageNumberCandidates, i))
                        {
                            page = pageNumber;
                            if (content.Classification == BoundingBoxClassification.ProbablePageHeader)
                            {
                                content.Classification = BoundingBoxClassification.PageHeader;
                            } else if (content.Classification  == BoundingBoxClassification.ProbablePageFooter)
                            {
                                content.Classification = BoundingBoxClassification.PageFooter;
                            }
                        }
                    } 
                    
                    
                    
                }
                
            }
            
           

        }
        
        
        
    }

    /// <summary>
    /// Returns true when a candidate on the page before or after the given one has a TempContent
    /// more than 0.9 similar to its own. Candidates on page 0 or lower are not checked.
    /// </summary>
    private bool CheckAdjacentPagesForHeaderOrFooter(List<BoundingBox> someHeaderAndFooterCandidates, int aCandidateNo)
    {
        var foundSimilarBoundingBox = false;
        var currentBoundingBox = someHeaderAndFooterCandidates[aCandidateNo];

        if (currentBoundingBox.PageNumber > 0)
        {
            var adjacentPagesItems = getAdjacentPagesBoundingBoxes(someHeaderAndFooterCandidates, aCandidateNo);
            foreach (var adjacentItem in adjacentPagesItems)
            {
                if (_computeSimilarity.CalculateSimilarity(currentBoundingBox.TempContent,
                        adjacentItem.TempContent) > 0.9)
                {
                    foundSimilarBoundingBox = true;
                    break;
                }
            }
        }

        return foundSimilarBoundingBox;
    }

    /// <summary>
    /// Extracts the number from the candidate and from each candidate on the neighbouring pages,
    /// and returns true when a pair passes one of the off-by-one tests below. A number of zero or
    /// less gives false at once.
    /// </summary>
    private bool CheckAdjacentPagesForPageNo(List<BoundingBox> somePageNumberCandidates, int aCandidateNo)
    {
        var foundPageNo = false;
        var currentBoundingBox = somePageNumberCandidates[aCandidateNo];
        var currentPageNumber = currentBoundingBox.PageNumber;
        var currentNumber = _stringHelpers.ExtractNumber(currentBoundingBox.Content);
        
        if (currentNumber > 0)
        {
            var adjacentPagesItems = getAdjacentPagesBoundingBoxes(somePageNumberCandidates, aCandidateNo);
            foreach (var adjacentItem in adjacentPagesItems)
            {
                if (adjacentItem.PageNumber < currentPageNumber)
                {
                    var nextNumber = _stringHelpers.ExtractNumber(adjacentItem.Content);
                    if (currentNumber == nextNumber - 1)
                    {
                        foundPageNo = true;
                    }
                }
                else if (adjacentItem.PageNumber > currentPageNumber)
                {
                    var previousNumber = _stringHelpers.ExtractNumber(adjacentItem.Content);
                    if (currentNumber == previousNumber + 1)
                    {
                        foundPageNo = true;
                    }
                    
                }
            }
        }

        return foundPageNo;
    }

    /// <summary>
    /// Returns the candidates on the page before and the page after the given candidate's page, in
    /// list order: the backward scan inserts at the front and the forward scan appends. The
    /// backward scan is skipped for the first candidate, or when the previous page number is zero
    /// or less.
    /// </summary>
    private List<BoundingBox> getAdjacentPagesBoundingBoxes(List<BoundingBox> someHeaderOrFooterCandidates,
        int aCandidateNo)
    {
        var result = new List<BoundingBox>();

        var currentPage = someHeaderOrFooterCandidates[aCandidateNo].PageNumber;
        var previousPage = currentPage - 1;
        var nextPage = currentPage + 1;
        

        if (aCandidateNo > 0 && previousPage > 0)
        {
            for (var i = aCandidateNo; i >= 0; i--)
            {
                if (someHeaderOrFooterCandidates[i].PageNumber == previousPage)
                {
                    result.Insert(0, someHeaderOrFooterCandidates[i]);
                }
            }
            
        }

        if (aCandidateNo < someHeaderOrFooterCandidates.Count)
        {
            for (var i = aCandidateNo; i < someHeaderOrFooterCandidates.Count; i++)
            {
                var currentBoundingBox = someHeaderOrFooterCandidates[i];
                if (currentBoundingBox.PageNumber == nextPage)
                {
                    result.Add(currentBoundingBox);
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Returns the font size with the highest letter count, or 0.0 when no letters were seen.
    /// Aggregate keeps the right-hand entry on a tie, so among equally common sizes the one
    /// enumerated last wins.
    /// </summary>
    private double MostCommonFontSize()
    {
        var result = 0.0;

        if (FontSizeDictionary.Count > 0)
        {
            result = FontSizeDictionary.Aggregate((x, y) => x.Value > y.Value ? x : y).Key;
        }

        return result;
    }
}
