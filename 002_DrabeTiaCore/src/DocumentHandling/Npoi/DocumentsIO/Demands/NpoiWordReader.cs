/*
 * Reads a Word document with NPOI and turns it into a document model inside a procurement project.
 * Styled heading paragraphs become nested chapters, each table becomes a chapter named by its
 * caption, and sentences that match the given search phrases become demands under the chapter that
 * is current when they are read. ReadWordDocumentToDocumentModel loads the file through
 * OpenStorage and CloseStorage, then walks the body elements in document order. Paragraphs go
 * through ParseParagraph and then AnalyzeParagraphForDemands, and tables go through ParseTable.
 * The chapter-building methods share the _chapters stack, the _headingLevel counters,
 * _currentChapter and _subLevelCounter, and each relies on the values the previous heading or
 * table left there.
 */
using System.Globalization;
using System.Security;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.DocumentHandling.LanguageProcessing;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Exceptions;
using DrabeTia.Core.Factories;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Managers.IO;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.MetaInfo;
using DrabeTia.Core.Models.Old;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels.Proxies;
using Newtonsoft.Json.Linq;
using NPOI.OpenXmlFormats.Dml.Diagram;
using NPOI.XWPF.UserModel;

namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.Demands;

/// <summary>
/// Most parsing state lives in instance fields and is reset at the start of
/// ReadWordDocumentToDocumentModel, so calls on one instance must not overlap; Dispose closes a
/// stream left open by OpenStorage.
/// </summary>
public class NpoiWordReader : IPTIO, ISetRoot, IDisposable
{
    /// <summary>
    /// Non-null only between OpenStorage and CloseStorage; CurrentFile uses it to decide whether a
    /// path counts as open.
    /// </summary>
    private FileStream _fileStream;
    private string _currentFilePath;
    /// <summary>
    /// Whole-word switch handed to every SearchForDemands call; it is overwritten from the entry
    /// method's argument on each read.
    /// </summary>
    private bool _checkOnlyWholeWords = true;
    public bool IsTestingEnabled { get; set; }

    private IRoot _root;
    /// <summary>
    /// Replaces the root used for building, localisation and exceptions; the two helpers built in
    /// the constructor keep the root they were given, while _npoiWordHelper is created from _root
    /// on each read.
    /// </summary>
    public IRoot Root { set => _root = value; }

    private XWPFDocument _xdoc;
    private XWPFStyles _styles;
    /// <summary>
    /// Style key returned by FindBasisHeader for the last styled paragraph; GetHeadingLevel derives
    /// the heading level from it.
    /// </summary>
    private string _currentHeading = "";
    /// <summary>
    /// Trace text, appended to only when IsTestingEnabled is set, holding chapter numbers, style
    /// names and found demands.
    /// </summary>
    private string _outData = "";
    
    /// <summary>
    /// True after a table has opened a caption chapter and false after a heading; when true, the
    /// next heading recomputes _subLevelCounter instead of using the level the table left behind.
    /// </summary>
    private bool _prevObjectTable;

    /// <summary>
    /// Numbers demands within the current heading: it is reset to 0 at each heading, and its value
    /// is appended after the chapter number in each demand's meta info.
    /// </summary>
    private int _demandCounter;
    /// <summary>
    /// Counts tables across the run and is handed to GetCaptionForTable together with the body
    /// element index.
    /// </summary>
    private int _tableCounter;

    /// <summary>
    /// Level of the chapter that demands attach to; 0 means no heading has been seen yet, so
    /// demands go directly into the document. Table handling raises it by one or two.
    /// </summary>
    private int _currentHeadingLevel;
    /// <summary>
    /// Level of the previous heading, or the level a table chapter advanced to; ParseParagraph
    /// compares the new heading level against it to choose how to nest the new chapter.
    /// </summary>
    private int _subLevelCounter;
    private int _prevLocalChapterLevel;

    private PTProcurementProject _project;
    
    private int _currentBodyElementIndex; // To track the current body element's index for table positions.
    private string _tableTitle = "";
    /// <summary>
    /// Paragraphs and tables in document order, so each table is handled between the paragraphs
    /// around it.
    /// </summary>
    private IList<IBodyElement> _bodyElements;
    private PTDocumentModel _document;
    private PTChapterModel _currentChapter;
    private PTChapterModel _prevLocalChapter;
    /// <summary>
    /// Stack entry for the chapter most recently created; the Create methods push it onto
    /// _chapters.
    /// </summary>
    private HeadingObject _currentChapterObject;
    private HeadingObject _prevLocalChapterObject;
    /// <summary>
    /// Outline counters, where index i holds the number at level i + 1; for example [4, 2, 1] is
    /// the first level-3 heading under the second level-2 heading of chapter 4. PrintChapterLevel
    /// formats it for the ImportChapterLevel meta info.
    /// </summary>
    private int[] _headingLevel = Array.Empty<int>();
    /// <summary>
    /// Stack of open headings: index 0 is the document at level 0 and is never removed, and the
    /// later entries are chapters that are trimmed back as headings close, so the last entry is the
    /// parent candidate for the next chapter.
    /// </summary>
    private List<HeadingObject> _chapters;
    private readonly CommonTextDocumentParsingHelper _commonTextParsingHelper;
    private NpoiWordHelper _npoiWordHelper;
    private NpoiWordParsingHelper _npoiWordParsingHelper;
    

    /// <summary>
    /// Only the text and Word parsing helpers are built here; the Word helper needs the loaded
    /// document and is created on each read.
    /// </summary>
    public NpoiWordReader(IRoot aRoot)
    {
        _root = aRoot;
        
        _commonTextParsingHelper = new CommonTextDocumentParsingHelper(aRoot);
        _npoiWordParsingHelper = new NpoiWordParsingHelper(aRoot);
    }

    /// <summary>
    /// Builds and returns a new document model for the file at aPath in aProject's project, adding
    /// aCultureInfo to the project languages when it is missing. Each paragraph is first checked
    /// for a heading, so demands in a heading paragraph already belong to the chapter it opens.
    /// </summary>
    public PTDocumentModel ReadWordDocumentToDocumentModel(string aPath, ref PTProcurementProjectViewModel aProject, CultureInfo aCultureInfo, EPTTypes aDocumentType, List<PTSelectablePhraseProxy> someSearchPhrases, bool shouldMatchWholeWordsOnly = true)
    {
        this._project = aProject.Project;
        
        if (!_project.ProjectLanguages.Contains(aCultureInfo))
            _root.PTBuilder.AddToProject_ProjectLanguage(ref _project, aCultureInfo);

        _checkOnlyWholeWords = shouldMatchWholeWordsOnly;

        // For example, "Spec.docx" gives the document title "Spec".
        string filename = Path.GetFileNameWithoutExtension(aPath);

        _document = _root.PTBuilder.CreateInProject_DocumentOrPriceList(ref _project, aDocumentType, aCultureInfo);
        _document.Title = filename;

        _subLevelCounter = 0;
        _currentHeadingLevel = 0;
        _demandCounter = 0;

        // The document itself becomes the level-0 root of the chapter stack, so top-level chapters
        // and any demands seen before a heading attach to it.
        _chapters = new List<HeadingObject>();
        _currentChapterObject = new(0, filename, _document, false);
        _chapters.Add(_currentChapterObject);
        _prevLocalChapter = null;
        _prevLocalChapterLevel = 0;
        _headingLevel = _commonTextParsingHelper.ResetHeadingLevel();

        _outData = "";

        // The file stream is opened and closed inside ReadWordXwpfDocument; everything after this
        // works on the loaded document only.
        _xdoc = ReadWordXwpfDocument(aPath);
        _npoiWordHelper = new NpoiWordHelper(ref _xdoc, _root);
        // When the document has no styles part, ParseParagraph cannot resolve a style, so no
        // paragraph becomes a heading.
        _styles = _xdoc.GetStyles();
        if (_styles == null)
        {
            var x = _root.LanguageManager.Resolve(LocStrings.WordParsing_EmptyStyle);
        }
        
        _bodyElements = _xdoc.BodyElements; // Get all body elements including tables at their proper positions.

        for (int bodyIndex = 0; bodyIndex < _bodyElements.Count; bodyIndex++)
        {
            _currentBodyElementIndex = bodyIndex; // Capture the index of this element for tracking.
            var bodyElement = _bodyElements[bodyIndex];

            switch (bodyElement)
            {
                case XWPFParagraph paragraph:
                    ParseParagraph(paragraph);
                    AnalyzeParagraphForDemands(paragraph, someSearchPhrases);

                    if (!string.IsNullOrWhiteSpace(paragraph.Text))
                        if (paragraph.Text.Contains(_root.ApplicationViewModel.AppSettings.FootNotePart))
                            paragraph.Text.ToString();

                    if (!string.IsNullOrEmpty(paragraph.FootnoteText))
                        paragraph.FootnoteText.ToString();

                    break;

                case XWPFTable table:
                    // Incremented before ParseTable, so the first table is numbered 1 when its
                    // caption is looked up.
                    _tableCounter++; // Increment counter for each table encountered.
                    ParseTable(table, someSearchPhrases);
                    break;

                case XWPFPicture:
                    break;

                case XWPFSDT sdt:
                    // Handle SDT (Structured Document Tag)
                    var type = sdt.GetType();
                    var x = sdt.Content.Text;
                    break;

                default:
                    if (bodyElement == null) break;

                    var t = bodyElement.GetType();
                    break;
            }
        }

        return _document;
    }

    /// <summary>
    /// Turns a paragraph into a new chapter when its style resolves and the key from
    /// FindBasisHeader contains the configured Heading marker. The new level is compared with
    /// _subLevelCounter: a deeper level starts a child (with placeholders for skipped levels), an
    /// equal level starts a sibling, and a shallower level closes chapters down the stack first.
    /// </summary>
    private void ParseParagraph(XWPFParagraph aParagraph)
    {
       var key = string.Empty;
       XWPFStyle style = null;
       var text = aParagraph.Text;
       
       if (aParagraph.StyleID != null && !string.IsNullOrWhiteSpace(text))
       {
          
           // The key decides both whether the paragraph is a heading and, through GetHeadingLevel,
           // its level.
           key = _npoiWordHelper.FindBasisHeader(aParagraph, null, 0);
           

            string styleId = aParagraph.StyleID;
            if (_styles == null)
            {
                if (IsTestingEnabled)
                    _outData = _outData + "[" + _root.LanguageManager.Resolve(LocStrings.WordParsing_EmptyStyle) + "]" + text + System.Environment.NewLine;
            }
            else
            {
                style = _styles.GetStyle(styleId);
            }

            // Paragraphs whose style id is not found in the styles part are treated as body text.
            if (style != null)
            {
                _currentHeading = key;

                if (key is not null)
                {
                    if (key.Contains(_root.ApplicationViewModel.AppSettings.Heading))
                    {
                        // A new heading restarts demand numbering, so the first demand under it
                        // gets the suffix ".1".
                        _demandCounter = 0;
                        _currentHeadingLevel = _npoiWordParsingHelper.GetHeadingLevel(_currentHeading);
                        
                        if (text.Equals(""))
                        {
                            Console.Out.WriteLine("Cannot store heading with empty key to book!" + System.Environment.NewLine);
                        }
                        else
                        {
                            // After a table, _subLevelCounter refers to the caption chapter, so
                            // GetPrevLevelWithoutTable recomputes the previous heading level from
                            // the stack and the counters.
                            if (_prevObjectTable)
                            {
                                _subLevelCounter = _npoiWordParsingHelper.GetPrevLevelWithoutTable(ref _chapters, ref _headingLevel);
                            }

                            // Example: after a level-2 heading, a new level-3 heading takes the
                            // one-level case, while a new level-4 heading takes the multi-level
                            // case and gets a placeholder chapter at level 3.
                            if (_currentHeadingLevel > _subLevelCounter)
                            {
                                if (_currentHeadingLevel == 1)
                                {
                                    // Case 1: overstep from 4.2.1 to 5.
                                    CreateChapterAtBookLevelWhenPrevLevelLower(text);
                                }
                                else if (_currentHeadingLevel - _subLevelCounter == 1)
                                {
                                    // Case 2: overstep from 4.2.1 to 4.2.3.
                                    CreateChapterOneLevelDifferenceWhenPrevLevelLower(text);
                                }
                                else
                                {
                                    // Case 3: overstep from 4.2.1 to 4.2.4.2.
                                    CreateChapterMultipleLevelsDifferenceWhenPrevLevelLower(text);
                                }
                            }
                            else if (_currentHeadingLevel == _subLevelCounter)
                            {
                                if (_currentHeadingLevel == 1)
                                {
                                    CreateChapterAtBookLevelWhenPrevLevelSame(text);
                                }
                                else
                                {
                                    CreateChapterAtSameLevelWhenPrevLevelSame(text);
                                }
                            }
                            else
                            {
                                // Going back up, the counter at the new level is bumped and deeper
                                // ones below MaxWordTocLevel are zeroed; for example, with
                                // MaxWordTocLevel of 4 or more, [4, 2, 1] with a new level-2
                                // heading becomes [4, 3, 0].
                                _headingLevel[_currentHeadingLevel - 1]++;
                                for (int i = _currentHeadingLevel + 1; i < _root.ApplicationViewModel.AppSettings.MaxWordTocLevel; i++)
                                {
                                    _headingLevel[i - 1] = 0;
                                }

                                // The chapter is built here, because the two methods called below
                                // only attach it.
                                _currentChapter = _root.PTBuilder.CreateChapter(ref _project);
                                            
                                _currentChapter.MetaInfo.Add(new StringMetaInfo { MetaName = "ImportChapterLevel", Value = _commonTextParsingHelper.PrintChapterLevel(_headingLevel) });
                                _currentChapter.Title = text;
                                            
                                // Neues HeadingObject für das aktuelle Kapitel        
                                _currentChapterObject = new HeadingObject(_currentHeadingLevel, text, _currentChapter, false);
                                            
                                // Must run after the new chapter object exists and before it is
                                // attached: it trims the stack so that its last entry is the
                                // parent for the new level.
                                FindLowerChapterLevel(); //Look for the next chapter level that is smaller than the current heading level.

                                if (_currentHeadingLevel == 1)
                                {
                                    // Case 1: overstep from 4.2.1 to 5.
                                    CreateChapterAtBookLevelWhenPrevLevelHigher(text);
                                }
                                else
                                {
                                    CreateChapterWhenPrevHigherLevel(text);
                                }
                            }
                        }
                            if (IsTestingEnabled)
                                _outData = _outData + "[" + _commonTextParsingHelper.PrintChapterLevel(_headingLevel) + " " + style.Name + "]" + text + System.Environment.NewLine;

                            // Set for every heading key, whichever branch ran, so the next heading
                            // is compared against this one; the table flag is cleared at the same
                            // time.
                            _subLevelCounter = _currentHeadingLevel;
                            _prevObjectTable = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only paragraphs for which ContainsDemands reports a hit are split into sentences. Each
    /// sentence is then searched once per phrase, so a sentence matching two phrases yields demands
    /// of both types.
    /// </summary>
    private void AnalyzeParagraphForDemands(XWPFParagraph aParagraph, List<PTSelectablePhraseProxy> someSearchPhrases)
    {
        var text = aParagraph.Text;
        if (!string.IsNullOrWhiteSpace(text) && _commonTextParsingHelper.ContainsDemands(text, someSearchPhrases))
        {
            var sentences = SentenceExtractor.SplitIntoSentences(text);
            
            foreach (var sentence in sentences)
            {
                foreach (var searchPhrase in someSearchPhrases)
                {
                    var foundDemands = _commonTextParsingHelper.SearchForDemands(sentence, searchPhrase.Title, _checkOnlyWholeWords);
                    // The whole paragraph text, not the single sentence, is stored with each
                    // demand as context.
                    InsertDemand(foundDemands, text, searchPhrase.DemandAndComplianceType);
                }
            }
        }
    }

    /// <summary>
    /// Creates one demand per found string, tagged with the body element index and numbered within
    /// the current heading; for example, the third demand after heading [2, 1] gets the chapter
    /// number of [2, 1] followed by ".3".
    /// </summary>
    private void InsertDemand(List<string> someFoundDemands, string aParagraphText, PTDemandAndComplianceType aDemandAndComplianceType)
    {
        foreach (var foundDemand in someFoundDemands)
        {
            _demandCounter++;
            if (IsTestingEnabled)
                _outData = _outData + aDemandAndComplianceType.Title + ": " + foundDemand + System.Environment.NewLine;

            var demand = _root.PTBuilder.CreateDemand(ref _project, foundDemand, aDemandAndComplianceType, "", aParagraphText, _currentBodyElementIndex);
            demand.MetaInfo.Add(new StringMetaInfo
            {
                MetaName = "ImportChapterLevel",
                Value = _commonTextParsingHelper.PrintChapterLevel(_headingLevel) + "." + _demandCounter
            });

            // Before any heading the document is the target; otherwise _currentChapter is, and
            // after a table that is the caption chapter until the next heading.
            if (_currentHeadingLevel == 0)
            {
                _document.ListData.Add(demand);
            }
            else
            {
                _currentChapter.ListData.Add(demand);
            }
        }
    }

    /// <summary>
    /// Pops the chapter stack until it has inspected an entry whose level is at most the new
    /// heading level, and removes that entry too, so the entry below it becomes the parent.
    /// Example: stack levels [0, 1, 2, 3] with a new level-2 heading pop 3 and then 2, leaving [0,
    /// 1]. The stack is never cut below two entries.
    /// </summary>
    private void FindLowerChapterLevel()
    {
        var loop = false;
        try
        {
            while (!loop)
            {
                _prevLocalChapterObject = _chapters[_chapters.Count - 1];

                // The document root is not a chapter, so the previous chapter is cleared when the
                // root is reached.
                if (_prevLocalChapterObject.PTObject is PTChapterModel)
                {
                    _prevLocalChapter = (PTChapterModel)_prevLocalChapterObject.PTObject;
                }
                else
                {
                    _prevLocalChapter = null;
                }

                _prevLocalChapterLevel = _prevLocalChapterObject.HeadingLevel;

                if (_prevLocalChapterLevel <= _currentHeadingLevel)
                {
                    loop = true;
                }

                if (_chapters.Count == 2)
                {
                    break;
                }

                if (_chapters.Count > 2)
                {
                    _chapters.RemoveAt(_chapters.Count - 1);
                }
            }
        }
        catch (Exception e)
        {
            // An exception stops the trimming and is not rethrown, so ParseParagraph carries on
            // with the stack as it stands.
            var errorMessage = e.Message;
        }
    }

    /// <summary>
    /// Opens a caption chapter for the table, then scans every cell paragraph for demands, which
    /// therefore land in that chapter; cell paragraphs are never checked for headings.
    /// </summary>
    private void ParseTable(XWPFTable aTable, List<PTSelectablePhraseProxy> someSearchPhrases)
    {
        _tableTitle = _npoiWordParsingHelper.GetCaptionForTable(aTable, _currentBodyElementIndex, _tableCounter, _styles);
        PTChapterModel tmpChapter = _currentChapter;
        HeadingObject tmpChapterObject = _currentChapterObject;
        int lastLevel = _currentHeadingLevel;
        CreateChapterForTable(_tableTitle);
        foreach (XWPFTableRow row in aTable.Rows)
        {
            foreach (XWPFTableCell cell in row.GetTableCells())
            {
                foreach (XWPFParagraph paragraph in cell.Paragraphs)
                {
                    AnalyzeParagraphForDemands(paragraph, someSearchPhrases);
                }
                
            }
        }
    }

    /// <summary>
    /// Handles a level-1 heading after another level-1 heading: the stack is cut back to the
    /// document root before the new chapter is pushed, and the chapter is added straight to the
    /// document.
    /// </summary>
    private void CreateChapterAtBookLevelWhenPrevLevelSame(string aParagraphText)
    {
        _headingLevel[_currentHeadingLevel - 1]++;

        _currentChapter = _root.PTBuilder.CreateChapter(ref _project);

        _currentChapter.MetaInfo.Add(new StringMetaInfo { MetaName = "ImportChapterLevel", Value = _commonTextParsingHelper.PrintChapterLevel(_headingLevel) });
        _currentChapter.Title = aParagraphText;
        _currentChapterObject = new HeadingObject(_currentHeadingLevel, aParagraphText, _currentChapter, false);

        // Clean the List of Objects so that only the Document stays.
        if (_chapters.Count > 1)
        {
            _chapters.RemoveRange(1, _chapters.Count - 1);
        }

        _chapters.Add(_currentChapterObject);
        _document.ListData.Add(_currentChapter);
    }

    /// <summary>
    /// Adds a chapter directly to the document. At level 0 the counter at index 0 is used, so a
    /// table before any open heading still gets its own number; the optional suffix, such as
    /// "!!Table", is appended to the meta info after a space.
    /// </summary>
    private void CreateChapterAtBookLevelWhenPrevLevelLower(string aParagraphText, string somePostMetaInfo = "", bool aTable = false)
    {
        _subLevelCounter++;
        if (_currentHeadingLevel > 0)
        {
            _headingLevel[_currentHeadingLevel - 1]++;
        }
        else
        {
            _headingLevel[_currentHeadingLevel]++;
        }

        var metaTableAddOn = !string.IsNullOrWhiteSpace(somePostMetaInfo) ? " " + somePostMetaInfo : "";
        var metaInfo = _commonTextParsingHelper.PrintChapterLevel(_headingLevel) + metaTableAddOn;

        _currentChapter = _root.PTBuilder.CreateChapter(ref _project);

        _currentChapter.MetaInfo.Add(new StringMetaInfo { MetaName = "ImportChapterLevel", Value = metaInfo });
        _currentChapter.Title = aParagraphText;
        _currentChapterObject = new HeadingObject(_currentHeadingLevel, aParagraphText, _currentChapter, aTable);

        _chapters.Add(_currentChapterObject);
        _document.ListData.Add(_currentChapter);
    }

    /// <summary>
    /// The chapter was already built and numbered by ParseParagraph; here it is only registered as
    /// a top-level chapter.
    /// </summary>
    private void CreateChapterAtBookLevelWhenPrevLevelHigher(string aParagraphText)
    {
        _subLevelCounter = _currentHeadingLevel;

        _chapters.Add(_currentChapterObject);
        _document.ListData.Add(_currentChapter);
    }

    /// <summary>
    /// Attaches the prepared chapter under the stack's last entry, which FindLowerChapterLevel has
    /// left as the parent; that entry must hold a chapter, because the cast fails for the document
    /// root.
    /// </summary>
    private void CreateChapterWhenPrevHigherLevel(string paragraphText)
    {
        _subLevelCounter = _currentHeadingLevel;
        _prevLocalChapterObject = _chapters[_chapters.Count - 1];
        _prevLocalChapter = (PTChapterModel)_prevLocalChapterObject.PTObject;
        _prevLocalChapterLevel = _prevLocalChapterObject.HeadingLevel;
        _chapters.Add(_currentChapterObject);
        _prevLocalChapter.ListData.Add(_currentChapter);
    }

    /// <summary>
    /// Handles a sibling heading deeper than level 1: the stack is popped until the entry with the
    /// same level has been removed, then the chapter is attached under the entry below it. Example:
    /// levels [0, 1, 2] with a new level-2 heading remove the level-2 entry and attach the chapter
    /// to the level-1 chapter.
    /// </summary>
    private void CreateChapterAtSameLevelWhenPrevLevelSame(string aParagraphText)
    {
        _headingLevel[_currentHeadingLevel - 1]++;

        _currentChapter = _root.PTBuilder.CreateChapter(ref _project);

        _currentChapter.MetaInfo.Add(new StringMetaInfo { MetaName = "ImportChapterLevel", Value = _commonTextParsingHelper.PrintChapterLevel(_headingLevel) });
        _currentChapter.Title = aParagraphText;
        _currentChapterObject = new HeadingObject(_currentHeadingLevel, aParagraphText, _currentChapter, false);

        var loop = false;

        // The loop ends only once an entry of the same level has been inspected, so such an entry
        // must be on the stack.
        while (!loop)
        {
            _prevLocalChapterObject = _chapters[_chapters.Count - 1];
            
            if (_prevLocalChapterObject.PTObject.GetType() == typeof(PTChapterModel))
            {
                _prevLocalChapter = (PTChapterModel)_prevLocalChapterObject.PTObject;
            }
            if (_prevLocalChapterObject.PTObject.GetType() == typeof(PTDocumentModel))
            {
                _prevLocalChapter = null;
            }
            
            _prevLocalChapterLevel = _prevLocalChapterObject.HeadingLevel;
            if (_prevLocalChapterLevel == _currentHeadingLevel)
            {
                loop = true;
            }

            // With two entries left nothing more is removed; if the remaining top is at the same
            // level, the check below raises Exception_ObjectOfWrongLevel.
            if (_chapters.Count > 2)
            {
                _chapters.RemoveAt(_chapters.Count - 1);
            }
        }

        _prevLocalChapterObject = _chapters[_chapters.Count - 1];
        _prevLocalChapter = (PTChapterModel)_prevLocalChapterObject.PTObject;
        _prevLocalChapterLevel = _prevLocalChapterObject.HeadingLevel;

        if (_prevLocalChapterLevel < _currentHeadingLevel)
        {
            _chapters.Add(_currentChapterObject);
            _prevLocalChapter.ListData.Add(_currentChapter);
        }
        else
        {
            throw _root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_ObjectOfWrongLevel);
        }
    }

    /// <summary>
    /// Opens a chapter one level deeper under the stack's last entry and bumps that level's
    /// counter; for example, after [3, 1, 0] a level-3 heading gives [3, 1, 1]. Table caption
    /// chapters use it too, passing a suffix and the table flag.
    /// </summary>
    private void CreateChapterOneLevelDifferenceWhenPrevLevelLower(string aParagraphText, string somePostMetaInfo = "", bool aTable = false)
    {
        _subLevelCounter++;
        if (_currentHeadingLevel > 0)
        {
            _headingLevel[_currentHeadingLevel - 1]++;
        }
        else
        {
            _headingLevel[_currentHeadingLevel]++;
        }

        var metaTableAddOn = !string.IsNullOrWhiteSpace(somePostMetaInfo) ? " " + somePostMetaInfo : "";
        var metaInfo = _commonTextParsingHelper.PrintChapterLevel(_headingLevel) + metaTableAddOn;

        _currentChapter = _root.PTBuilder.CreateChapter(ref _project);

        _currentChapter.MetaInfo.Add(new StringMetaInfo { MetaName = "ImportChapterLevel", Value = metaInfo });
        _currentChapter.Title = aParagraphText;

        if (_chapters.Count > 0)
        {
            _prevLocalChapterObject = _chapters[_chapters.Count - 1];
            _prevLocalChapter = (PTChapterModel)_prevLocalChapterObject.PTObject;
            _currentChapterObject = new HeadingObject(_currentHeadingLevel, aParagraphText, _currentChapter, aTable);

            _chapters.Add(_currentChapterObject);
            _prevLocalChapter.ListData.Add(_currentChapter);
        }
        else
        {
            throw _root.ExceptionFactory.CreateException<IndexOutOfRangeException>(LocStrings.Exception_ObjectNotAtPosition);
        }
    }

    /// <summary>
    /// Places a table caption chapter one level below the open heading when there is one, and
    /// otherwise at the top, with a placeholder parent when nothing has been numbered yet.
    /// </summary>
    private void CreateChapterForTable(string aTableCaption)
    {
        if (_currentHeadingLevel == 0)
        {
            // With no heading and no top-level number yet, a level-1 placeholder is pushed (added
            // to the document when _prevLocalChapter is null) and the caption goes one level below
            // it, so the counters go from [0, 0] to [0, 1] with index 0 unchanged.
            if (_headingLevel[0] == 0)
            {
                int newHeadingLevel = 1;
                PTChapterModel dummyChapter = _root.PTBuilder.CreateChapter(ref _project);
                dummyChapter.Title = LocStrings.Import_TextDocuments_DummyChapterTitle.Resolve(_root, '-');
                HeadingObject dummyChapterObject = new HeadingObject(newHeadingLevel, dummyChapter.Title, dummyChapter, false);
                _chapters.Add(dummyChapterObject);
                                    
                dummyChapter.MetaInfo.Add(new StringMetaInfo { MetaName = "ImportChapterLevel", Value = _commonTextParsingHelper.PrintChapterLevel(_headingLevel) });
                if (_prevLocalChapter == null)
                {
                    _document.ListData.Add(dummyChapter);
                }
                _prevLocalChapter = dummyChapter;

                if (IsTestingEnabled)
                    _outData = _outData + "[" + _commonTextParsingHelper.PrintChapterLevel(_headingLevel) + " ---]" + System.Environment.NewLine;

                // The level is raised by two so that the one-level method counts the caption at
                // index 1, beneath the level-1 placeholder.
                _currentHeadingLevel++;
                _currentHeadingLevel++;
                CreateChapterOneLevelDifferenceWhenPrevLevelLower(aTableCaption, _root.LanguageManager.Resolve(LocStrings.WordParsingTableCaption), true);

                if (IsTestingEnabled)
                    _outData = _outData + "[" + _commonTextParsingHelper.PrintChapterLevel(_headingLevel) + " " + aTableCaption + "]" + _root.LanguageManager.Resolve(LocStrings.WordParsingTableCaption) + System.Environment.NewLine;

                _prevObjectTable = true;
            }
            else
            {
                // A top-level number exists but no heading is open, so the caption chapter is
                // added at the top level with the next number at index 0.
                CreateChapterAtBookLevelWhenPrevLevelLower(aTableCaption, "!!Table");

                if (IsTestingEnabled)
                    _outData = _outData + "[" +
                                          _commonTextParsingHelper.PrintChapterLevel(_headingLevel) + " " + aTableCaption + "]" +
                                             _root.LanguageManager.Resolve(LocStrings.WordParsingTableCaption) + System.Environment.NewLine;

                _prevObjectTable = true;
            }
        }
        else
        {
            // Inside a chapter the level is raised by one, so the caption chapter becomes a child
            // of the stack top and later demands attach to it until the next heading; for example,
            // under heading [3, 1] the table becomes [3, 1, 1].
            _currentHeadingLevel++;
            CreateChapterOneLevelDifferenceWhenPrevLevelLower(aTableCaption, "!!Table", true);

            if (IsTestingEnabled)
                _outData = _outData + "[" + _commonTextParsingHelper.PrintChapterLevel(_headingLevel) + " " + aTableCaption + "]" + _root.LanguageManager.Resolve(LocStrings.WordParsingTableCaption) + System.Environment.NewLine;

            _prevObjectTable = true;
        }
    }

    /// <summary>
    /// Handles a jump of more than one level down: it creates a placeholder chapter, titled with
    /// the localised dummy title, for each skipped level and chains them. Example: previous level 1
    /// with counters [4, 0, 0, 0] and a new level-4 heading give [4, 1, 0, 0] and [4, 1, 1, 0] for
    /// the placeholders, then [4, 1, 1, 1] for the heading.
    /// </summary>
    private void CreateChapterMultipleLevelsDifferenceWhenPrevLevelLower(string aParagraphText)
    {
        int diffLevels = _currentHeadingLevel;
        // Placeholders start just below the previous level, or at level 1 when there was none, so
        // a first heading at level 2 gets a level-1 placeholder in the document.
        int start = _subLevelCounter > 0 ? _subLevelCounter + 1 : 1;

        if (_chapters.Count > 0)
        {
            _prevLocalChapterObject = _chapters[_chapters.Count - 1];
            
            if (_prevLocalChapterObject.PTObject.GetType() == typeof(PTChapterModel))
            {
                _prevLocalChapter = (PTChapterModel)_prevLocalChapterObject.PTObject;
            }
            if (_prevLocalChapterObject.PTObject.GetType() == typeof(PTDocumentModel))
            {
                _prevLocalChapter = null;
            }
        }
        else
        {
            throw _root.ExceptionFactory.CreateException<IndexOutOfRangeException>(LocStrings.Exception_ObjectNotAtPosition);
        }

        for (int j = start; j < _currentHeadingLevel; j++)
        {
            PTChapterModel dummyChapter = _root.PTBuilder.CreateChapter(ref _project);
            dummyChapter.Title = LocStrings.Import_TextDocuments_DummyChapterTitle.Resolve(_root, '-');
            HeadingObject dummyChapterObject = new HeadingObject(j, dummyChapter.Title, dummyChapter, false);
            _headingLevel[j - 1]++;
            _chapters.Add(dummyChapterObject);

            dummyChapter.MetaInfo.Add(new StringMetaInfo { MetaName = "ImportChapterLevel", Value = _commonTextParsingHelper.PrintChapterLevel(_headingLevel) });

            // The first placeholder hangs under the previous chapter, or under the document when
            // the stack top is the root; each later placeholder hangs under the one before it.
            if (_prevLocalChapter == null)
            {
                _document.ListData.Add(dummyChapter);
            }
            else
            {
                _prevLocalChapter.ListData.Add(dummyChapter);
            }

            if (IsTestingEnabled)
                _outData = _outData + "[" + _commonTextParsingHelper.PrintChapterLevel(_headingLevel) + " ---]" + System.Environment.NewLine;

            _prevLocalChapter = dummyChapter;
        }

        _headingLevel[_currentHeadingLevel - 1]++;
        _currentChapter = _root.PTBuilder.CreateChapter(ref _project);
        _currentChapter.Title = aParagraphText;
        _currentChapter.MetaInfo.Add(new StringMetaInfo { MetaName = "ImportChapterLevel", Value = _commonTextParsingHelper.PrintChapterLevel(_headingLevel) });
        _currentChapterObject = new HeadingObject(_currentHeadingLevel, aParagraphText, _currentChapter, false);
        _chapters.Add(_currentChapterObject);

        // The parent is the last placeholder, or the stack-top chapter when the loop created none.
        _prevLocalChapter.ListData.Add(_currentChapter);
    }


    /// <summary>
    /// Builds a new list on each access; CanWrite below is always empty.
    /// </summary>
    public List<Type> CanRead
    {
        get
        {
            return new List<Type>
            {
                typeof(PTProcurementProject),
                typeof(PTDocumentModel)
            };
        }
    }

    public List<Type> CanWrite
    {
        get
        {
            return new List<Type>();
        }
    }

    public string CurrentFile
    {
        get
        {
            // A path is reported only while a stream is open; after CloseStorage this returns
            // null.
            return _fileStream != null ? _currentFilePath : null;
        }
    }

    public string ApplicationDataFolderPath
    {
        get
        {
            // Not supported by this reader; the request goes to _root.Throw with
            // Exception_NotImplemented.
            return _root.Throw<ArgumentException, string>(LocStrings.Exception_NotImplemented);
        }
    }

    /// <summary>
    /// Opens aPath for reading. Reopening the path that is already open is rejected with an
    /// IOException, while a different path first closes the previous stream, so at most one stream
    /// is held.
    /// </summary>
    public void OpenStorage(string aPath)
    {
        if (string.IsNullOrWhiteSpace(aPath))
        {
            _root.Throw<ArgumentNullException>(LocStrings.Exception_CouldNotOpenFileStream, aPath);
        }

        if (_fileStream != null)
        {
            if (aPath == _currentFilePath)
            {
                _root.Throw<IOException>(LocStrings.Exception_FileStreamAlreadyOpened, _currentFilePath);
            }
            else
            {
                CloseStorage();
            }
        }

        try
        {
            //Remove the file name from the path or else the Directory.CreateDirectory will create a folder named with the filename 
            var tempPath = Path.GetDirectoryName(aPath);

            // The parent folder is created when missing, but the file itself must already exist,
            // because FileMode.Open does not create it.
            if (!string.IsNullOrEmpty(tempPath) && !Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }

            // Read-only access with FileShare.ReadWrite lets other processes keep the file open,
            // including for writing, while it is loaded.
            _fileStream = new FileStream(
                aPath,
                FileMode.Open,
                FileAccess.Read,
                FileShare.ReadWrite,
                bufferSize: 4096,
                useAsync: true);

            _currentFilePath = aPath;
        }
        catch (Exception anException)
        {
            // PTExceptions pass through unchanged, the listed file-system exceptions are wrapped
            // with the path and the CouldNotOpenFileStream message, and anything else is rethrown
            // as it is.
            if (anException is PTException) throw;

            if (anException is ArgumentException or ArgumentNullException or DirectoryNotFoundException or FileNotFoundException or IOException or PathTooLongException or SecurityException or UnauthorizedAccessException)
            {
                throw new PTException(_root, anException, LocStrings.Exception_CouldNotOpenFileStream, aPath);
            }
            throw;
        }
    }

    /// <summary>
    /// Does nothing when no stream is open, so it may be called repeatedly, including from Dispose.
    /// </summary>
    public void CloseStorage()
    {
        if (_fileStream != null)
        {
            _fileStream.Close();
            _fileStream = null;
            _currentFilePath = null;
        }
    }

    /// <summary>
    /// Reading into JSON or into an existing project, writing, and creating backups are not
    /// supported here; each throws a NotImplementedException built through the root.
    /// </summary>
    public Task<JObject> ReadFromStorage_JObject()
    {
        throw _root.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
    }

    public Task<PTDocumentModel> ReadFromStorage_PTDocumentModel(
        PTProcurementProject aProjectToAddTo = null)
    {
        throw _root.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
    }

    public Task WriteToStorage(IPTModelBase anObject, string aPathWithinStorage, bool appendFlag = false)
    {
        throw _root.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
    }

    public Task WriteToStorage(IPTObjectBase a)
    {
        throw _root.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
    }

    public void CreateBackup(string aFilePath)
    {
        throw _root.CreateException<NotImplementedException>(LocStrings.Exception_NotImplemented);
    }

    public void Dispose()
    {
        if (_fileStream != null)
        {
            CloseStorage();
        }
    }

    /// <summary>
    /// These file helpers throw an ArgumentException carrying the not-implemented message, not a
    /// NotImplementedException.
    /// </summary>
    public bool FileExists(string aFilePath)
    {
        throw _root.CreateException<ArgumentException>(LocStrings.Exception_NotImplemented);
    }

    public void MoveFile(string aFromFilePath, string aToFilePath, bool shouldOverwriteExistingFile = false)
    {
        throw _root.CreateException<ArgumentException>(LocStrings.Exception_NotImplemented);
    }

    public Task DeleteFileAsync(string aFilePath, int aMaxAllowedExecutionTimeSeconds = 5)
    {
        throw _root.CreateException<ArgumentException>(LocStrings.Exception_NotImplemented);
    }

    /// <summary>
    /// Loads the .docx into an NPOI document through a newly opened stream, which the finally block
    /// closes whether loading succeeds or fails. The empty document created first is returned when
    /// CurrentFile is null.
    /// </summary>
    private XWPFDocument ReadWordXwpfDocument(string aPath)
    {
        XWPFDocument xdoc = new();

        OpenStorage(aPath);
        
        try
        {
            if (CurrentFile != null)
            {
                xdoc = new XWPFDocument(
                    NPOI.OpenXml4Net.OPC.OPCPackage.Open(_fileStream));
            }
        }
        finally
        {
            CloseStorage();
        }

        return xdoc;
    }
}
