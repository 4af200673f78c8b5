/*
 * Turns a PDF file into a document model inside a procurement project, and implements the IPTIO
 * storage interface around a single FileStream. ReadPdfToDocumentModel first runs FirstExtraction
 * to gather, classify and group bounding boxes into paragraphs. It then creates the document and
 * adds a chapter titled "[ n ]" each time a paragraph starts on a later page. Each paragraph's
 * text is searched for demands, and every match is added to the current chapter. The chapter
 * helpers share the heading counters in _headingLevel, the HeadingObject stack in _chapters and
 * the current-chapter fields set up by that method. Only OpenStorage, CloseStorage and Dispose
 * touch the stream.
 */
using Newtonsoft.Json.Linq;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.DocumentHandling.LanguageProcessing;
using DrabeTia.Core.DocumentHandling.PdfPig.Extractors;
using DrabeTia.Core.DocumentHandling.PdfPig.Helpers;
using DrabeTia.Core.DocumentHandling.PdfPig.PdfPigModels;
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
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading.Tasks;

namespace DrabeTia.Core.DocumentHandling.PdfPig
{
    public class PdfPigReader : IPTIO, ISetRoot, IDisposable
    {
        #region Constructors and Private Vars     
        /// <summary>
        /// Set by OpenStorage and null whenever no file is open; CurrentFile and Dispose check it.
        /// </summary>
        FileStream _fileStream = null;
        string _currentFilePath = null;
        PTProcurementProject _project = null;
        PTDocumentModel _document = null;
        /// <summary>
        /// Running demand count for the whole read. It is reset at the start and appended after the
        /// chapter level in each demand's ImportChapterLevel value.
        /// </summary>
        int _demandCounter = 0;

        int _currentHeadingLevel = 0; // for subheader level with index 1 use CurrentHeadingLevel - 1.
        /// <summary>
        /// Incremented by the two ...WhenPrevLevelLower helpers, set to the heading level by
        /// ...WhenPrevLevelHigher, and reset to 0 at the start of each read.
        /// </summary>
        int _subLevelCounter = 0;
        int _prevLocalChapterLevel = 0;
        int _currentBodyElementIndex = 0;
        /// <summary>
        /// One counter per heading level. The helpers increment the entry for the current level,
        /// and PrintChapterLevel turns the whole array into the ImportChapterLevel string.
        /// ResetHeadingLevel replaces it at the start of each read.
        /// </summary>
        int[] _headingLevel = new int[0];

        string _currentHeading = "";
        string _outData = "";
        string _tableTitle = "";
        HeadingObject _currentChapterObject = null;
        HeadingObject _prevLocalChapterObject = null;


        /// <summary>
        /// _currentChapter do not always need to be the same as _prevlocalchapter, since a chapter could be in the list an vice versa,
        /// so _currentChapter is used for adding chapters bottom up, While _prevLocalChapter is used for adding non chapter
        /// items and chapters top down. 
        /// </summary>
        PTChapterModel _currentChapter = null;
        PTChapterModel _prevLocalChapter = null;

        /// <summary>
        /// Stack of HeadingObjects running from the document at index 0 down to the newest chapter.
        /// Helpers use its last entry as the parent, and some pop entries while more than two
        /// remain.
        /// </summary>
        List<HeadingObject> _chapters = null;
        private readonly CommonTextDocumentParsingHelper _commonTextParsingHelper;
        /// <summary>
        /// Passed to SearchForDemands to require whole-word matches; each read sets it from the
        /// caller's argument.
        /// </summary>
        private bool _checkOnlyWholeWords = true;


        public IRoot Root { private get; set; }

        /// <summary>
        /// The parsing helper is built on the same root used for builders and exceptions.
        /// </summary>
        public PdfPigReader(IRoot aRoot)
        {
            Root = aRoot;
            _commonTextParsingHelper = new CommonTextDocumentParsingHelper(aRoot);
        }

        #endregion constructors and Private Vars
        public PTDocumentModel ReadPdfToDocumentModel(string aPath, ref PTProcurementProjectViewModel aProject , CultureInfo aCultureInfo, EPTTypes aDocumentType, List<PTSelectablePhraseProxy> someSearchPhrases, bool shouldMatchWholeWordsOnly = true)
        {
            var path = aPath;
            // The three extraction steps run in order (bounding boxes, then classification, then
            // paragraph grouping), and all finish before the project or document is touched.
            var extraction = new FirstExtraction(Root, path);
            extraction.GetBoundingBoxes();
            extraction.ClassifyBoundingBoxes();
            extraction.FindProbableParagraphs();

            // Later builder calls take _project by ref, so they work on this field rather than on
            // aProject.
            _project = aProject.Project;

            //  create a new pt_document. and set it's project_language to aCultureInfo
            if (!_project.ProjectLanguages.Contains(aCultureInfo))
            {
                // The culture is added only when the project does not already list it, so repeated
                // imports do not add it twice.
                Root.PTBuilder.AddToProject_ProjectLanguage(ref _project, aCultureInfo);
            }

            _checkOnlyWholeWords = shouldMatchWholeWordsOnly;
            string documentTitle = Path.GetFileNameWithoutExtension(aPath);
            // The new document is created inside the project and named after the file name without
            // its extension, so "tender.pdf" gives "tender".
            _document = Root.PTBuilder.CreateInProject_DocumentOrPriceList(ref _project, aDocumentType, aCultureInfo);
            _document.Title = documentTitle;

            // These resets make heading numbers and demand numbers start over for each imported
            // file.
            _subLevelCounter = 0;
            _currentHeadingLevel = 0;
            _demandCounter = 0;

            // The chapter stack starts with the document itself at level 0, and the later trimming
            // keeps this first entry.
            _chapters = new List<HeadingObject>();
            _currentChapterObject = new HeadingObject(aHeadingLevel: 0, aTitle: documentTitle, aPTObject: _document, false);
            _prevLocalChapterObject = _currentChapterObject;
            _chapters.Add(_currentChapterObject);
            _prevLocalChapter = _currentChapter;
            _prevLocalChapterLevel = 0;

            _headingLevel = _commonTextParsingHelper.ResetHeadingLevel();
            _currentHeading = _currentHeading ?? "";

            _currentChapter = Root.PTBuilder.CreateChapter(ref _project);
            _currentChapter.MetaInfo.Add(new StringMetaInfo() { MetaName = "ImportChapterLevel", Value = _commonTextParsingHelper.PrintChapterLevel(_headingLevel) });
            _currentChapter.Title = extraction.Title;
            _currentChapterObject = new HeadingObject(aHeadingLevel: _currentHeadingLevel, aTitle: extraction.Title, aPTObject: _currentChapter, false);
            _outData = _outData ?? "";
            _tableTitle = _tableTitle ?? "";
            // The level must be 1 before the first page chapter is made. The page-chapter helper
            // increments _headingLevel[_currentHeadingLevel - 1], which would index -1 at level 0,
            // and at level 0 InsertDemand would add demands to the document instead of a chapter.
            _currentHeadingLevel ++;

            // Page 1 always gets a chapter titled "[ 1 ]" before any paragraph is read, even when
            // no paragraph lies on that page.
            String chapterNumberString = "[ " + 1.ToString() + " ]";
            CreateChapterAtDocumentLevelWhenPrevLevelSame(aParagraphText: chapterNumberString);
            int pageNumber = 1;
            foreach (List<BoundingBox> paragraph in extraction.Paragraphs)
            {
                // Null or empty paragraphs are skipped, so the page is decided only by the first
                // box of a non-empty paragraph.
                if(paragraph is null || !(paragraph.Count > 0))
                {
                    continue;
                }

                BoundingBox boundingBox = paragraph[0];
                // A new page chapter is made only when the page number rises, and skipped pages
                // get none. Paragraphs on pages 1 and 3 give chapters "[ 1 ]" and "[ 3 ]" with
                // consecutive level counters. A paragraph on an earlier page stays in the current
                // chapter.
                if (boundingBox.PageNumber > pageNumber)
                {
                    // create a new chapter if the current pagenumber is greater than the prev
                    pageNumber = boundingBox.PageNumber;
                    chapterNumberString = "[ " + pageNumber.ToString() + " ]";
                    CreateChapterAtDocumentLevelWhenPrevLevelSame(aParagraphText: chapterNumberString);
                }

                // Demands found here go into the page chapter created most recently.
                AnalyzeParagraphForDemands(aParagraph: paragraph, someSearchPhrases);

            }

            _ = string.Empty;

            return _document;
        }



        /// <summary>
        /// Joins each box's Content followed by a space, so a box with null Content adds only a
        /// space. Text that is whitespace only, or for which ContainsDemands returns false, is
        /// skipped before it is split into sentences.
        /// </summary>
        private void AnalyzeParagraphForDemands(List<BoundingBox> aParagraph, List<PTSelectablePhraseProxy> someSearchPhrases)
        {
            String aParagraphText = string.Empty;
            foreach (var bb in aParagraph)
                aParagraphText += bb.Content + " ";

            if (!string.IsNullOrWhiteSpace(aParagraphText) && _commonTextParsingHelper.ContainsDemands(aParagraphText, someSearchPhrases))
            {
                var sentences = SentenceExtractor.SplitIntoSentences(aParagraphText);
                // Each sentence is searched once per search phrase. Every match is inserted with
                // the whole paragraph text as context, not just the sentence.
                foreach (string aSentence in sentences)
                {
                    foreach (var aSearchPhrase in someSearchPhrases)
                    {
                        var someFoundDemands = _commonTextParsingHelper.SearchForDemands(aSentence, aSearchPhrase.Title, _checkOnlyWholeWords);
                        InsertDemand(someFoundDemands, aParagraphText, aSearchPhrase.DemandAndComplianceType);
                    }
                }
            }

        }

        /// <summary>
        /// _document and/or _chapter must be already instantiated, and the BodyIndex must be updated to the current _child index, before
        /// this method is called.
        /// </summary>
        /// <param name="someFoundDemands"></param>
        private void InsertDemand(List<string> someFoundDemands, string aParagraphText, PTDemandAndComplianceType aDemandAndComplianceType)
        {
            // Each found string becomes its own demand. The counter is incremented first, so the
            // first demand of a read gets 1; a chapter level string L with counter 4 gives "L.4".
            foreach (var aFoundDemand in someFoundDemands)
            {
                _demandCounter++;
                var aDemand = Root.PTBuilder.CreateDemand(ref _project, aFoundDemand, aDemandAndComplianceType, aDetailedDescription: "", aParagraph: aParagraphText, _currentBodyElementIndex);
                aDemand.MetaInfo.Add(new StringMetaInfo() { MetaName = "ImportChapterLevel", Value = $"{_commonTextParsingHelper.PrintChapterLevel(_headingLevel)}.{_demandCounter}" });
        
              // At heading level 0 demands go straight into the document; at any other level they
              // go into _currentChapter, which must already exist.
              if (_currentHeadingLevel == 0)
                     _document.ListData.Add(aDemand);
                else
                    _currentChapter.ListData.Add(aDemand);
            }
        }

        /// <summary>
        /// Adds a top-level chapter to the document. It increments the counter at the current
        /// level, records the level string as ImportChapterLevel, pushes the new HeadingObject,
        /// trims _chapters from the end to at most two entries, and then appends the chapter to
        /// _document.ListData. _currentHeadingLevel must be at least 1.
        /// </summary>
        private void CreateChapterAtDocumentLevelWhenPrevLevelSame(string aParagraphText)
        {
            _headingLevel[_currentHeadingLevel - 1]++;

            _currentChapter = Root.PTBuilder.CreateChapter(ref _project);
            _currentChapter.MetaInfo.Add(new StringMetaInfo() { MetaName = "ImportChapterLevel", Value = _commonTextParsingHelper.PrintChapterLevel(_headingLevel) });
            _currentChapter.Title = aParagraphText;
            _currentChapterObject = new HeadingObject(aHeadingLevel: _currentHeadingLevel, aTitle: aParagraphText, aPTObject: _currentChapter, false);
            _chapters.Add(_currentChapterObject);

            while (_chapters.Count > 2)
            {
                _chapters.RemoveAt(_chapters.Count- 1);
            }
            _document.ListData.Add(_currentChapter);
        }

        /// <summary>
        /// Creates a chapter directly under the document and pushes it onto _chapters without
        /// trimming. At level 0 the first counter is incremented instead of index -1, so levels 0
        /// and 1 both advance _headingLevel[0].
        /// </summary>
        void CreateChapterAtDocumentLevelWhenPrevLevelLower(string aParagraphText, string somePostMetaInfo = "", bool aTable = false)
        {
            _subLevelCounter++;


            if (_currentHeadingLevel > 0)
                _headingLevel[_currentHeadingLevel - 1]++;
            else
                _headingLevel[_currentHeadingLevel]++;

            var metaString = string.Empty;
            // A non-blank suffix is added after a space, so level string L with "Table" gives "L
            // Table". aTable is stored on the HeadingObject.
            if (!string.IsNullOrWhiteSpace(somePostMetaInfo))
            {
                metaString = " " + somePostMetaInfo;
            }

            var chapterIndex = _commonTextParsingHelper.PrintChapterLevel(_headingLevel) + metaString;

            _currentChapter = Root.PTBuilder.CreateChapter(ref _project);
            _currentChapter.MetaInfo.Add(new StringMetaInfo() { MetaName = "ImportChapterLevel", Value = chapterIndex });
            _currentChapter.Title = aParagraphText;

            _currentChapterObject = new HeadingObject(aHeadingLevel: _currentHeadingLevel, aTitle: aParagraphText, aPTObject: _currentChapter, aTable);
            _chapters.Add(_currentChapterObject);
            _document.ListData.Add(_currentChapter);
        }
        /// <summary>
        /// Creates a PTChapterModel in _document, where the parameters must already be set for 
        /// the _currentChapter
        /// </summary>
        void CreateChapterAtDocumentLevelWhenPrevLevelHigher(string aParagraphText)
        {
            // Creates no chapter. It pushes the existing _currentChapterObject onto _chapters,
            // adds _currentChapter to the document, and records the current level in
            // _subLevelCounter.
            _subLevelCounter = _currentHeadingLevel;

            _chapters.Add(_currentChapterObject);
            _document.ListData.Add(_currentChapter);
        }


        /// <summary>
        /// Creates a chapter and nests it under an earlier entry of the same heading level found by
        /// walking _chapters. _currentHeadingLevel must be at least 1, because the counter index is
        /// the level minus one.
        /// </summary>
        void CreateChapterAtSameLevelWhenPrevLevelSame(string aParagraphText)
        {
            _headingLevel[_currentHeadingLevel - 1]++;

            _currentChapter = Root.PTBuilder.CreateChapter(ref _project);
            var metaString = string.Empty;

            var chapterIndex = _commonTextParsingHelper.PrintChapterLevel(_headingLevel) + metaString;

            _currentChapter.MetaInfo.Add(new StringMetaInfo() { MetaName = "ImportChapterLevel", Value = chapterIndex });
            _currentChapter.Title = aParagraphText;
            _currentChapterObject = new HeadingObject(aHeadingLevel: _currentHeadingLevel, aTitle: aParagraphText, aPTObject: _currentChapter, false);

            bool foundCorrectPrevLocalChapterObject = false;

            // Walks _chapters from the end. Each pass reads the last entry, points
            // _prevLocalChapter at it when it holds a chapter (or null when it holds the
            // document), and stops once that entry's level equals _currentHeadingLevel. While more
            // than two entries remain, every pass pops the last entry, including the pass that
            // stops the loop.
            while (!foundCorrectPrevLocalChapterObject)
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

                // remove chapters that are on both higher levels and on the same level, while keeping Document and PTDocumentModel in the list.
                if (_prevLocalChapterLevel == _currentHeadingLevel )
                {
                    foundCorrectPrevLocalChapterObject = true;
                }
                if (_chapters.Count > 2)
                {
                    _chapters.RemoveAt(_chapters.Count - 1);
                }
            }
            // After the loop the new last entry becomes the parent; the cast requires it to hold a
            // PTChapterModel.
            _prevLocalChapterObject = _chapters[_chapters.Count - 1];
            _prevLocalChapter = (PTChapterModel)_prevLocalChapterObject.PTObject;
            _prevLocalChapterLevel = _prevLocalChapterObject.HeadingLevel;

            // The new chapter is pushed and nested only when the parent's level also equals
            // _currentHeadingLevel. Otherwise AssertHelpers.Throw reports an ArgumentException for
            // an object at the wrong level.
            if (_prevLocalChapterLevel == _currentHeadingLevel)
            {
                _chapters.Add(_currentChapterObject);
                _prevLocalChapter.ListData.Add(_currentChapter);
            }
            else
                AssertHelpers.Throw<ArgumentException>(Root, LocStrings.Exception_ObjectOfWrongLevel);
        }

        /// <summary>
        /// Utility to create a new section with a heading text, and to print a new chapter eg. [1.1.22].
        /// The chapter level (eg; 1.1.22) is created, using currentHeadingLevel.
        /// </summary>
        void CreateChapterOneLevelDifferenceWhenPrevLevelLower(string aParagraphText, string somePostMetaInfo = "", bool aTable = false)
        {
            // Counters and the ImportChapterLevel string are handled as in
            // CreateChapterAtDocumentLevelWhenPrevLevelLower; only the parent differs.
            _subLevelCounter ++;


            if (_currentHeadingLevel > 0)
              _headingLevel[_currentHeadingLevel -1]++;
            else
                _headingLevel[_currentHeadingLevel]++;

            var metaString = string.Empty;
            if (!string.IsNullOrWhiteSpace(somePostMetaInfo))
            {
                metaString = " " + somePostMetaInfo;
            }

            var chapterIndex = _commonTextParsingHelper.PrintChapterLevel(_headingLevel) + metaString;

            _currentChapter = Root.PTBuilder.CreateChapter(ref _project);
            _currentChapter.MetaInfo.Add(new StringMetaInfo() { MetaName = "ImportChapterLevel", Value = chapterIndex });
            _currentChapter.Title = aParagraphText;

            // The last _chapters entry becomes the parent: the new chapter is pushed onto the
            // stack and added to that entry's ListData, and the cast requires that entry to hold a
            // PTChapterModel. An empty stack is reported as an IndexOutOfRangeException through
            // AssertHelpers.
            if (_chapters.Count > 0 )
            {
                _prevLocalChapterObject = _chapters[_chapters.Count -1];
                _prevLocalChapter = (PTChapterModel)_prevLocalChapterObject.PTObject;

                _currentChapterObject = new HeadingObject(aHeadingLevel: _currentHeadingLevel, aTitle: aParagraphText, aPTObject: _currentChapter, aTable);
                _chapters.Add(_currentChapterObject);
                _prevLocalChapter.ListData.Add(_currentChapter);
            } 
            else
                AssertHelpers.Throw<IndexOutOfRangeException>(Root, LocStrings.Exception_ObjectNotAtPosition);
        }



        /// <summary>
        /// A blank path is reported before anything else. Opening the path that is already open is
        /// reported as an IOException, while a different open file is closed first, so at most one
        /// stream is held.
        /// </summary>
        public void OpenStorage(string aPath)
        {
            if (String.IsNullOrWhiteSpace(aPath))
                AssertHelpers.Throw<ArgumentNullException>(Root, LocStrings.Exception_CouldNotOpenFileStream, aPath);

            if (_fileStream is not null && aPath == _currentFilePath)
                AssertHelpers.Throw<IOException>(Root, LocStrings.Exception_FileStreamAlreadyOpened, _currentFilePath);
            else if (_fileStream is not null)
                CloseStorage();

            try
            {
                string folderPath = Path.GetDirectoryName(aPath);
                if (!Directory.Exists(folderPath)) // If the folder does not exist, then create it (and any other intermediate folders that doesn't exist)
                    Directory.CreateDirectory(folderPath);

                // OpenOrCreate keeps an existing file's contents and creates an empty file
                // otherwise. Other processes may read but not write, and the stream uses a
                // 4096-byte buffer with asynchronous I/O.
                _fileStream = new FileStream(aPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read, 4096, useAsync: true);
                // The path is recorded only after the stream opens, so a failed open leaves
                // CurrentFile returning null.
                _currentFilePath = aPath;
            }
            catch (Exception e)
            {
                // An existing PTException passes through unchanged. The listed framework
                // exceptions are wrapped in a PTException carrying the path, and anything else is
                // rethrown as is. The derived types in the list are already matched by their
                // ArgumentException and IOException base types.
                if (e is PTException)
                    throw;

                if (e is ArgumentNullException
                    || e is ArgumentException
                    || e is IOException
                    || e is FileNotFoundException
                    || e is SecurityException
                    || e is DirectoryNotFoundException
                    || e is UnauthorizedAccessException
                    || e is PathTooLongException)
                    throw new PTException(Root, e, LocStrings.Exception_CouldNotOpenFileStream, aPath);
                else
                    throw;
            }
        }

        /// <summary>
        /// Closes the stream and forgets it along with its path. It does nothing when no file is
        /// open, so repeated calls are harmless.
        /// </summary>
        public void CloseStorage()
        {
            if (_fileStream is not null)
            {
                _fileStream.Close();
                _fileStream = null;
                _currentFilePath = null;
            }
        }
        /// <summary>
        /// Returns the path only while a stream is open, and null otherwise.
        /// </summary>
        public string CurrentFile
        {
            get
            {
                if (_fileStream is null)
                    return null;
                else
                    return _currentFilePath;
            }
        }

        /// <summary>
        /// Reading this property goes through AssertHelpers.Throw with a not-implemented message.
        /// </summary>
        public string ApplicationDataFolderPath => AssertHelpers.Throw<ArgumentException, string>(Root, LocStrings.Exception_NotImplemented);

        /// <summary>
        /// Each access builds a new list; project and document types are listed as readable, and no
        /// type is listed as writable.
        /// </summary>
        public List<Type> CanRead => new List<Type> { typeof(PTProcurementProject), typeof(PTDocumentModel) };

        public List<Type> CanWrite => new();



        /// <summary>
        /// These members create an exception through AssertHelpers and throw it:
        /// NotImplementedException for the read, write and backup members.
        /// </summary>
        public Task<JObject> ReadFromStorage_JObject() => throw AssertHelpers.CreateException<NotImplementedException>(Root, LocStrings.Exception_NotImplemented);
        public Task<PTDocumentModel> ReadFromStorage_PTDocumentModel(PTProcurementProject aProjectToAddTo = null) => throw AssertHelpers.CreateException<NotImplementedException>(Root, LocStrings.Exception_NotImplemented);
        public Task WriteToStorage(IPTModelBase anObject, string aPathWithinStorage, bool appendFlag = false) => throw AssertHelpers.CreateException<NotImplementedException>(Root, LocStrings.Exception_NotImplemented);
        public Task WriteToStorage(IPTObjectBase a) => throw AssertHelpers.CreateException<NotImplementedException>(Root, LocStrings.Exception_NotImplemented);
        public void CreateBackup(string aFilePath) => throw AssertHelpers.CreateException<NotImplementedException>(Root, LocStrings.Exception_NotImplemented);
        /// <summary>
        /// Closes only an open stream. After that the field is null, so later calls do nothing.
        /// </summary>
        public void Dispose()
        {
            if (_fileStream is not null)
                CloseStorage();
        }
        /// <summary>
        /// These file operations throw an ArgumentException created through AssertHelpers.
        /// </summary>
        public bool FileExists(string aFilePath) => throw AssertHelpers.CreateException<ArgumentException>(Root, LocStrings.Exception_NotImplemented);
        public void MoveFile(string aFromFilePath, string aToFilePath, bool shouldOverwriteExistingFile = false) => throw AssertHelpers.CreateException<ArgumentException>(Root, LocStrings.Exception_NotImplemented);
        public Task DeleteFileAsync(string aFilePath, int aMaxAllowedExecutionTimeSeconds = 5) => throw AssertHelpers.CreateException<ArgumentException>(Root, LocStrings.Exception_NotImplemented);
    }
}  
