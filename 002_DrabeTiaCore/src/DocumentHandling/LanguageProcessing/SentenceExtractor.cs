/*
 * Splits free text into sentences using regex rules. Periods that should not end a sentence
 * (titles such as Dr., web domains, initials, ellipses, company suffixes) are first swapped for a
 * <prd> marker. Every '.', '?' and '!' still left then gets a <stop> marker after it. Finally
 * <prd> turns back into '.', and the text is split on <stop>. Each protective rule must run before
 * the final marking pass, or its period would be read as a sentence end.
 */
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DrabeTia.Core.DocumentHandling.LanguageProcessing
{
    public static class SentenceExtractor
    {
        public static List<string> SplitIntoSentences(string text)
        {
            var sentences = new List<string>();

            var UCaseLCaseLetter = "L"; // Uppercase and Lowercase letters, see https://msdn.microsoft.com/en-us/library/20bw873z(v=vs.110).aspx
            var alphabeticChar = "(\\p{" + UCaseLCaseLetter + "})";

            var abbreviationList = "(Mr|St|Mrs|Ms|Dr|Prof|Capt|Cpt|Lt|Mt)[.]";
            var abbreviationListNonPrefixes = "(Inc|Ltd|Jr|Sr|Co)"; // a list of suffixes, that may end with a "." and only rarely means the end of a sentence
            var abbreviationListNonCloseSentence = "(Mr|Mrs|Ms|Dr|He\\s|She\\s|It\\s|They\\s|Their\\s|Our\\s|We\\s|But\\s|However\\s|That\\s|This\\s|Wherever)";
            var abbreviationListTwoUpperChars = "([A-Z][.][A-Z][.](?:[A-Z][.])?)";

            var domainsLast = "[.](com|net|org|io|gov|se|eu|nu|me|edu)";

            // Padding with spaces lets patterns that need a leading or trailing space match at the
            // very start and end of the text. The next line then folds line breaks and runs of
            // whitespace into single spaces.
            text = " " + text + "  ";
            text = Regex.Replace(text, @"(?:(?:[\n\r]+)|(?:\s{2,}))+", " ");
            text = new Regex(abbreviationList).Replace(text, "$1<prd>");
            text = new Regex(domainsLast).Replace(text, "<prd>$1");

            if (text.Contains("Ph.D"))
                text = text.Replace("Ph.D.", "Ph<prd>D<prd>");

            if (text.Contains("...")) text = text.Replace("...", "<prd><prd><prd>");

            // A lone letter followed by ". " after whitespace, such as a middle initial, keeps its
            // period.
            text = new Regex(@"\s" + alphabeticChar + "[.] ").Replace(text, " $1<prd> ");
            // When an initialism is followed by a word that usually opens a sentence, a <stop> is
            // forced after it. For example, " the U.S. They left" splits after "U.S.", and the
            // next two rules then protect the periods inside "U.S.".
            text = new Regex(abbreviationListTwoUpperChars + " " + abbreviationListNonCloseSentence).Replace(text, "$1<stop> $2");
            text = new Regex(alphabeticChar + "[.]" + alphabeticChar + "[.]" + alphabeticChar + "[.]").Replace(text, "$1<prd>$2<prd>$3<prd>");
            text = new Regex(alphabeticChar + "[.]" + alphabeticChar + "[.]").Replace(text, "$1<prd>$2<prd>");
            // A company suffix such as "Inc." ends a sentence only when a sentence-opening word
            // follows; otherwise the next rule protects its period.
            text = new Regex(" " + abbreviationListNonPrefixes + "[.] " + abbreviationListNonCloseSentence).Replace(text, " $1<stop> $2");
            text = new Regex(" " + abbreviationListNonPrefixes + "[.]").Replace(text, " $1<prd>");
            text = new Regex(" " + alphabeticChar + "[.]").Replace(text, " $1<prd>");

            // Each closing quote is moved in front of the sentence mark, so the <stop> added later
            // lands after the quote instead of inside it.
            if (text.Contains("”")) text = text.Replace(".”", "”.");
            if (text.Contains("\"")) text = text.Replace(".\"", "\".");
            if (text.Contains("!")) text = text.Replace("!\"", "\"!");
            if (text.Contains("?")) text = text.Replace("?\"", "\"?");

            // A period directly followed by a non-space character, as in "3.14" or "file.txt", is
            // protected, so only periods before whitespace or the end can split.
            text = new Regex(@"\.(?=\S)").Replace(text, "<prd>");

            text = text.Replace(".", ".<stop>");
            text = text.Replace("?", "?<stop>");
            text = text.Replace("!", "!<stop>");
            text = text.Replace("<prd>", ".");

            foreach (var sentence in text.Split(new[] { "<stop>" }, System.StringSplitOptions.None).ToList())
            {
                // Whitespace-only pieces, such as the remainder after the final <stop>, are
                // dropped, and the rest are trimmed.
                var tmpSentence = sentence.Trim();
                if (!string.IsNullOrWhiteSpace(sentence)) sentences.Add(tmpSentence);
            }

            return sentences;
        }
    }
}
