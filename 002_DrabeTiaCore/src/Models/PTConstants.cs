/*
 * Gathers compile-time values shared across the core: file extensions and dialog filter strings,
 * search phrase keys, regular expression patterns, sentinel values for ids, indices and prices,
 * and numeric limits for weights, scores and text matching. The nested FileDialog classes map each
 * read or write operation to one of the base extensions or filters defined further down. Changing
 * a base constant therefore changes every operation that aliases it.
 */
using System;

namespace DrabeTia.Core.Models
{
    public static class PTConstants
    {
        /// <summary>
        /// File Dialogs filters and Extension
        /// </summary>
        public static class FileDialog
        {
            /// <summary>
            /// Extension per dialog operation; every entry is an alias of a base constant in
            /// PTConstants.FileExtension, fixed at compile time.
            /// </summary>
            public static class FileExtension
            {
                // Demand
                public const string ReadChapter = PTConstants.FileExtension.Excel;
                public const string ReadFunctionalDemandDocument = PTConstants.FileExtension.Excel;
                /// <summary>
                /// Reading a demand document pairs the .docx extension with a filter that also
                /// lists .pdf and .xlsx, so the extension and filter for one operation are set
                /// independently.
                /// </summary>
                public const string ReadDemandDocument = PTConstants.FileExtension.Word;
                public const string ReadDemandDocumentNewVersion = PTConstants.FileExtension.Excel;

                // Policy
                public const string ReadPolicyDocument = PTConstants.FileExtension.Word;
                public const string ReadPolicyDocumentNewVersion = PTConstants.FileExtension.Excel;

                // Price
                public const string ReadPriceList = PTConstants.FileExtension.Excel;

                // Project
                public const string WriteProject = PTConstants.FileExtension.Project;
                public const string ReadProject = PTConstants.FileExtension.Project;

                public const string WriteChapter = PTConstants.FileExtension.Excel;
                public const string ReadTenderForm = PTConstants.FileExtension.Excel;

                public const string WriteDemandDocument = PTConstants.FileExtension.Excel;
                public const string WriteDemandResultsSummary = PTConstants.FileExtension.Excel;
                public const string WriteFunctionalDemandDocument = PTConstants.FileExtension.Excel;
                public const string WriteFunctionalDemandResultsSummary = PTConstants.FileExtension.Excel;
                public const string WritePolicyDocument = PTConstants.FileExtension.Excel;
                public const string WritePriceList = PTConstants.FileExtension.Excel;
                public const string WritePriceListResultsSummary = PTConstants.FileExtension.Excel;
                public const string WritePriceListRawDataResultsSummary = PTConstants.FileExtension.Excel;
                public const string WriteTenderForm = PTConstants.FileExtension.Excel;
            }

            /// <summary>
            /// Filter per dialog operation. Most reads use ExcelOnly or PdfWordAndExcel, while
            /// writes other than the project use Excel, which adds an All Files choice.
            /// </summary>
            public static class FileFilter
            {
                // Demand
                public const string ReadChapter = PTConstants.FileFilter.ExcelOnly;
                public const string ReadFunctionalDemandDocument = PTConstants.FileFilter.ExcelOnly;
                public const string ReadDemandDocument = PTConstants.FileFilter.PdfWordAndExcel;
                public const string ReadDemandDocumentNewVersion = PTConstants.FileFilter.ExcelOnly;

                // Policy
                public const string ReadPolicyDocument = PTConstants.FileFilter.PdfWordAndExcel;
                public const string ReadPolicyDocumentNewVersion = PTConstants.FileFilter.ExcelOnly;

                //Price list
                public const string ReadPriceList = PTConstants.FileFilter.ExcelOnly;

                // Project
                public const string WriteProject = PTConstants.FileFilter.Project;
                /// <summary>
                /// Opening and saving a project share one filter, so both dialogs offer the same
                /// two choices.
                /// </summary>
                public const string ReadProject = PTConstants.FileFilter.Project;

                public const string WriteChapter = PTConstants.FileFilter.Excel;
                public const string ReadTenderForm = PTConstants.FileFilter.Excel;

                public const string WriteDemandDocument = PTConstants.FileFilter.Excel;
                public const string WriteDemandResultsSummary = PTConstants.FileFilter.Excel;
                public const string WriteFunctionalDemandDocument = PTConstants.FileFilter.Excel;
                public const string WriteFunctionalDemandResultsSummary = PTConstants.FileFilter.Excel;
                public const string WritePolicyDocument = PTConstants.FileFilter.Excel;
                public const string WritePriceList = PTConstants.FileFilter.Excel;
                public const string WritePriceListResultsSummary = PTConstants.FileFilter.Excel;
                public const string WritePriceListRawDataResultsSummary = PTConstants.FileFilter.Excel;
                public const string WriteTenderForm = PTConstants.FileFilter.Excel;
            }
        }

        /// <summary>
        /// System file extensions
        /// </summary>
        public static class FileExtension
        {
            public const string Excel = ".xlsx";
            public const string Pdf = ".pdf";
            public const string Project = ".pt";
            public const string ProjectBackup = ".ptbak";
            public const string Word = ".docx";
        }

        /// <summary>
        /// Filters for different dialogs such as OpenFileDialog
        /// </summary>
        public static class FileFilter
        {
            /// <summary>
            /// Filters follow the FileDialog.Filter format of alternating description and pattern
            /// separated by '|', with several patterns in one entry joined by ';'. Excel therefore
            /// yields two choices and PdfWordAndExcel four.
            /// </summary>
            public const string Excel = "Excel Workbook|*.xlsx|All Files|*.*";
            public const string ExcelOnly = "Excel Workbook|*.xlsx";
            public const string PdfAndWord = "Documents|*.docx;*.pdf|Word Document|*.docx|PDF|*.pdf";
            public const string PdfWordAndExcel = "Documents|*.docx;*.pdf;*.xlsx|Word Document|*.docx|PDF|*.pdf|Excel Workbook|*.xlsx";
            public const string Project = "DrabeTia Project|*.pt|All Files|*.*";
        }

        /// <summary>
        /// Search Phrases
        /// </summary>
        public static class SearchPhrases
        {
            /// <summary>
            /// Culture names in the form CultureInfo accepts: neutral English and Swedish for
            /// Sweden.
            /// </summary>
            public static readonly string[] SearchPhraseLanguages = { "en", "sv-SE" };

            // to identify the phraseTitle in the SearchPhrases file
            public const string StandardSearchPhrases = "SearchPhrases_Standard_Title";
            public const string CustomSearchPhrases = "SearchPhrases_Custom_Title";
            public const string ProjectSearchPhrases = "SearchPhrases_Project_Title";
        }


        /// <summary>
        /// Regular expressions
        /// </summary>
        public static class RegEx
        {
            /// <summary>
            /// Matches one run of any mix of CR and LF characters, so CR LF CR LF between two lines
            /// is a single match.
            /// </summary>
            public const string NewlineGreedy = @"[\n\r]+";
            /// <summary>
            /// Alternatives are tried left to right, so CR LF and LF CR each count as one break,
            /// and only lone characters fall through to the last two; splitting "a", CR LF, "b"
            /// gives two parts, not three.
            /// </summary>
            public const string NewlineMultiplatform = @"(?:\n\r)|(?:\r\n)|(?:\n)|(?:\r)";
            /// <summary>
            /// Each repetition takes a newline run or at least two whitespace characters, so a
            /// single space between words is left alone while any newline is matched.
            /// </summary>
            public const string NewlineOrWhitespaceMinTwo = @"(?:(?:[\n\r]+)|(?:\s{2,}))+";
            public const string WhitespaceGreedy = @"\s+";
            /// <summary>
            /// Unlike WhitespaceGreedy, a lone space or tab does not match.
            /// </summary>
            public const string WhitespaceMinTwo = @"\s{2,}";
        }

        public const string AtSignString = "@";

        public const string Bullet = "•";

        /// <summary>
        /// Same character as AtSignString, for APIs that take a char.
        /// </summary>
        public const char AtSignChar = '@';

        public const int DocumentIndexAdder = 1;

        /// <summary>
        /// This and the other -1 sentinels lie below the non-negative range of valid ids, indices
        /// and levels.
        /// </summary>
        public const int InvalidId = -1;

        public const int InvalidIndex = -1;

        public const int InvalidLevel = -1;

        /// <summary>
        /// Indices count from 0 while pages count from 1 (FirstPage).
        /// </summary>
        public const int FirstIndex = 0;

        public const int FirstPage = 1;

        public const int InvalidRevisionNumber = -1;

        public const int DefaultRevisionNumber = 0;

        /// <summary>
        /// Unsigned, so the default quantity type cannot hold a negative value.
        /// </summary>
        public const uint DefaultTargetQuantity = 1;

        /// <summary>
        /// Separator for joined lists; joining a and b gives "a, b".
        /// </summary>
        public const string Delimiter = ", ";

        /// <summary>
        /// Custom .NET date format: four-digit year, then two-digit month and day joined by
        /// hyphens; MM is month, whereas mm would be minutes.
        /// </summary>
        public const string RfqDateFormat = "yyyy-MM-dd";

        /// <summary>
        /// Weights are fractions, so this and DefaultMinWeight bound them to the 0.0 through 1.0
        /// range.
        /// </summary>
        public const double DefaultMaxWeight = 1.0; // 100%

        public const double DefaultMinWeight = 0.0; // 0%

        public const int MaxFunctionalDemandPoints = 5;

        /// <summary>
        /// Scores use the same 0.0 to 1.0 scale, bounded by MinScore.
        /// </summary>
        public const double MaxScore = 1.0;

        public const double MinScore = 0.0;

        /// <summary>
        /// A decimal, unlike the double-valued price sentinels below.
        /// </summary>
        public const decimal PriceMinAllowed = 0.0M;

        public const double AllowedWeightRoundingFactor = 0.05;

        public const int PointsInvalid = -1;

        /// <summary>
        /// The int -1 converted to double, so it compares equal to -1.0.
        /// </summary>
        public const double PriceInvalid = -1;

        /// <summary>
        /// NaN compares unequal to everything, itself included, so a test for this value must use
        /// double.IsNaN rather than ==.
        /// </summary>
        public const double PriceNone = Double.NaN;

        public const double Is100Percent = 1.00;

        /// <summary>
        /// With 1.0 standing for 100 percent, this tolerance is one hundredth of a percent.
        /// </summary>
        public const double PercentEpsilon = 0.0001;

        public const int NumberOfFunctionalDemandRequirementLevels = 6;

        /// <summary>
        /// The default threshold to match sentence comparison
        /// </summary>
        /// <remarks>
        /// When comparing sentence structures using LongestMatchinSubsequence algorithm,
        /// we need a baseline threshold that the string that are compared. I.e. SequenceA.compare(SequenceA.VeryMuchAlike())
        /// should return a near 100% match. We need a ratio that the result should be equal-or-above.
        /// </remarks>
        public const double DefaultThreshold = 0.95;

        public const double DefaultFontNameThreshold = 0.67; // Sufficient to ensure that fonts with name 'header', 'header2' and 'headerbold' are matched as the same font.

        /// <summary>
        /// The expected number of rows to exist in a problem chart header.
        /// </summary>
        public const double ProbableNrOfHeaderRows = 4.5;

        /// <summary>
        /// The expected number of rows to exist in a problem chart footer.
        /// </summary>
        public const double ProbableNrOfFooterRows = 2.5;

        public const string EmptyString = "";

        public const double MaximumExcelColumnWidthMultiplier = 1.5;
    }
}
