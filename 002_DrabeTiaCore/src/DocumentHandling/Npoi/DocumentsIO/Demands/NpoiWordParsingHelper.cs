/*
 * Helpers for parsing Word documents with NPOI. They derive heading levels from style names and
 * pick table captions from the paragraphs next to a table. They also keep a HeadingObject chapter
 * list and an array of heading counters in step. GetPrevLevelWithoutTable finds the last non-table
 * chapter and passes any table entries after it to RemoveCurrentTablesFromChapters, which removes
 * them and resets deeper counters through ClearHeadingLevelsAbove.
 */
using NPOI.XWPF.UserModel;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.Localization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.Demands
{
    public class NpoiWordParsingHelper
    {
        private IRoot _root;

        public NpoiWordParsingHelper(IRoot aRoot)
        {
            _root = aRoot;
        }
        /// <summary>
        /// Only the last character is read, so a name ending in "2" and one ending in "12" both
        /// give 2. int.TryParse writes 0 on failure, so a name that doesn't end in a digit returns
        /// 0, not -1, and an empty string makes Last() throw.
        /// </summary>
        public int GetHeadingLevel(string aHeading)
        {
            int headingLevel = -1;
            int.TryParse(aHeading.Last().ToString(), out headingLevel);
            return headingLevel;
        }

        /// <summary>
        /// Non-paragraph elements, empty paragraphs and paragraphs without a style id all give "".
        /// </summary>
        public string GetCaptionFromElement(IBodyElement aBodyElement, XWPFStyles someStyles)
        {
            string caption = "";
            if(aBodyElement is XWPFParagraph)
            {
                XWPFParagraph para = (XWPFParagraph)aBodyElement;
                string paraString= para.Text;
                if (!String.IsNullOrEmpty(paraString))
                {
                    var styleName = para.Style;
                    var name = someStyles.GetStyle(styleName)?.Name;
                    var styleId = para.StyleID;
                    var styleIdName = someStyles.GetStyle(styleId)?.Name;
                    if(!String.IsNullOrEmpty(styleId))
                    {
                        string tableToken = _root.ApplicationViewModel.AppSettings.Caption;
                        // The configured token is searched for in the style, the style id and both
                        // resolved style names. "tabell" matches in any case, but "table" matches
                        // only when written in exactly that lower-case form.
                        if (styleName.Contains(tableToken) ||
                            styleId.Contains(tableToken) ||
                            (name?.Contains(tableToken) ?? false) ||
                            (styleIdName?.Contains(tableToken) ?? false) ||
                            (paraString.ToLowerInvariant().Contains("tabell")) ||
                            (paraString.Contains("table")))
                        {
                            caption = para.Text;
                        }
                    }
                }
            }
            return caption;
            
        }   
        public string GetCaptionForTable(XWPFTable aTable, int aCurrentBodyElementIndex, int aTableCounter, XWPFStyles someStyles)
        {
            string prevBodyElementText = "";
            string nextBodyElementText = "";
            IList<IBodyElement> tables = aTable.Body.BodyElements;
            // The previous element is read only when the index is above 1, and the next one only
            // when the table is not the last element.
            if (aCurrentBodyElementIndex > 1)
            {
                IBodyElement prevElement = tables[aCurrentBodyElementIndex - 1];
                prevBodyElementText = GetCaptionFromElement(prevElement, someStyles);
            }
            if (aCurrentBodyElementIndex < (tables.Count - 1))
            {
                IBodyElement nextElement = tables[aCurrentBodyElementIndex + 1];
                nextBodyElementText = GetCaptionFromElement(nextElement, someStyles) ;
            }


            // Example: previous "Cost table", next empty and counter 4 give "Cost table " here and
            // "Cost table  4" below. Two empty sides give a lone space, which the whitespace test
            // catches.
            string caption = prevBodyElementText + " " + nextBodyElementText;
            if (String.IsNullOrWhiteSpace(caption))
            {
                
                caption = _root.LanguageManager.Resolve(LocStrings.WordParsingTableWithoutCaption) + " " + aTableCounter.ToString();
            }
            else
            {
                caption = caption + " " + aTableCounter.ToString();
            }
            return caption;
        }

        /// <summary>
        /// Zeroes entries in place and returns the same array. Example with MaxWordTocLevel 4 and
        /// start 2: i runs over 2 and 3, so indices 1 and 2 are cleared but index 3 is not. A start
        /// outside 1..max is ignored.
        /// </summary>
        public int[] ClearHeadingLevelsAbove(int[] someHeadingLevels, int aStartLevel = 1)
        {
            if (aStartLevel >= 1 && aStartLevel <= _root.ApplicationViewModel.AppSettings.MaxWordTocLevel)
            {
                for (int i = aStartLevel; i < _root.ApplicationViewModel.AppSettings.MaxWordTocLevel; i++)
                {
                    someHeadingLevels[i-1] = 0;
                }
            }

            return someHeadingLevels;
        }


        /// <summary>
        /// Counts the trailing run of table chapters and keeps the level of the table nearest the
        /// preceding non-table chapter, then returns that chapter's level. An empty or all-table
        /// list returns 0 and removes nothing.
        /// </summary>
        public int GetPrevLevelWithoutTable(ref List<HeadingObject> someChapters, ref int[] someHeadingLevels)
        {
            HeadingObject lastChapter = null;
            int numberOfTables = 0;
            int prevnonTableHeadingLevel = 0;
            int tableHeadingLevel = 0;
            for (int i = someChapters.Count - 1; i >= 0; i--)
            {
                lastChapter = someChapters[i];
                if (lastChapter.IsTable)
                {
                    tableHeadingLevel = lastChapter.HeadingLevel;
                    numberOfTables++;
                }
                else
                {
                    prevnonTableHeadingLevel = lastChapter.HeadingLevel;
                    if(numberOfTables > 0)
                    {
                        RemoveCurrentTablesFromChapters(ref someChapters, ref someHeadingLevels, numberOfTables, prevnonTableHeadingLevel, tableHeadingLevel);
                    }
                    return prevnonTableHeadingLevel;
                }
            }
            return prevnonTableHeadingLevel;
        }

        /// <summary>
        /// Removes up to aNumberOfTables tables from the end. Given the trailing-run count, these
        /// are exactly the tables after the last non-table chapter. Walking backward keeps RemoveAt
        /// from shifting indices not yet visited.
        /// </summary>
        public void RemoveCurrentTablesFromChapters(ref List<HeadingObject> someChapters, ref int[] someHeadingLevels, int aNumberOfTables, int aHeadingLevel, int aTableHeadingLevel)
        {
            HeadingObject lastChapter = null;
            int numberOfTables = 0;
            for (int i = someChapters.Count - 1; i >= 0; i--)
            {
                lastChapter = someChapters[i];
                if (lastChapter.IsTable && (numberOfTables < aNumberOfTables))
                {
                    someChapters.RemoveAt(i);

                    // Equal levels clear counters from the heading's next level on. A deeper table
                    // clears from its own level, and a shallower one clears nothing.
                    if(aHeadingLevel == aTableHeadingLevel)
                    {
                        ClearHeadingLevelsAbove(someHeadingLevels, aHeadingLevel+1);
                    }
                    else if(aHeadingLevel < aTableHeadingLevel)
                    {
                        ClearHeadingLevelsAbove(someHeadingLevels, aTableHeadingLevel);
                    }
                    numberOfTables++;
                }
            }

        }
    }
}
