/*
 * Text helpers for finding search phrases in document text and for numbering chapter headings. A
 * heading number is an int array whose length is the MaxWordTocLevel app setting read through the
 * root. ResetHeadingLevel makes a zeroed array of that length, and PrintChapterLevel turns such an
 * array into a dotted string. SearchForDemands matches one phrase by regex, while ContainsDemands
 * tests a list of phrase proxies by substring.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DrabeTia.Core.ViewModels.Proxies;

namespace DrabeTia.Core.DocumentHandling.Common
{
    public class CommonTextDocumentParsingHelper
    {
        private readonly IRoot _root;

        public CommonTextDocumentParsingHelper(IRoot aRoot) => _root = aRoot;

        public List<string> SearchForDemands(string aText, string aPhrase, bool shouldMatchWholeWordsOnly = true)
        {
            var sentencesContainingDemands = new List<string>();
            // Null or empty text returns an empty list before the phrase is used.
            if (string.IsNullOrEmpty(aText))
                return sentencesContainingDemands;

            var regexFormula = "";
            if (shouldMatchWholeWordsOnly)
            {
                // The \b anchors stop "shall" from matching inside "shallow", and Regex.Escape
                // makes characters such as '.' in the phrase match literally.
                regexFormula = @"\b" + Regex.Escape(aPhrase) + @"\b";
            }
            else
            {
                regexFormula = Regex.Escape(aPhrase);
            }
            MatchCollection collection = Regex.Matches(aText, regexFormula, RegexOptions.IgnoreCase);

            // The whole input text is added once per match, so the list length equals the match
            // count; for example, "must do, must pay" searched for "must" yields two copies of the
            // full text.
            foreach (Match m in collection)
            {
                sentencesContainingDemands.Add(aText);
            }
            return sentencesContainingDemands;
        }

        /// <summary>
        /// Reads MaxWordTocLevel entries, so the array must be at least that long. Zero entries are
        /// skipped except at index 0; for example, {2,0,3} gives "2.3" and {0,1} gives "0.1".
        /// </summary>
        public string PrintChapterLevel(int[] chapterLevels)
        {
            var chapterHeadingLevel = "";

            for (var i = 0; i < _root.ApplicationViewModel.AppSettings.MaxWordTocLevel; i++)
            {
                var level = chapterLevels[i];
                if (level > 0)
                {
                    if (i > 0)
                        chapterHeadingLevel += ".";

                    chapterHeadingLevel += level.ToString();
                }
                else if (level == 0 && i == 0)
                    chapterHeadingLevel += level.ToString();
            }
            return chapterHeadingLevel;
        }

        public int[] ResetHeadingLevel()
        {
            var tmpHeadingLevel = new int[_root.ApplicationViewModel.AppSettings.MaxWordTocLevel];
            for (var i = 0; i < _root.ApplicationViewModel.AppSettings.MaxWordTocLevel; i++)
                tmpHeadingLevel[i] = 0;

            return tmpHeadingLevel;
        }

        /// <summary>
        /// Does a case-insensitive substring test against each proxy's Title and stops at the first
        /// hit; an empty phrase list gives false.
        /// </summary>
        public bool ContainsDemands(string aText, List<PTSelectablePhraseProxy> someSearchPhrases)
        {
            if (someSearchPhrases.Any(x => aText.Contains(x.Title, StringComparison.OrdinalIgnoreCase)))
                return true;
            return false;
        }
    }
}
