using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.FunctionalDemands
{
    /// <summary>
    /// A constants class for working with functional demand documents.
    /// This class contains data (localization keys, table headers, constants)
    /// for both import and export of these documents.
    /// </summary>
    public class FunctionalDemandDocumentsConstants
    {
        /// <summary>
        /// A list of localization keys for the table headers in the demand table.
        /// These keys are used to localize the table headers, and must stay constant,
        /// because of lacking support for backwards compatibility in the document import.
        /// </summary>
        private enum TableHeader
        {
            /// <summary>
            /// The numeric value of each member is its column key in TableHeadersMapper, from 0 for
            /// DemandStatement to 14 for PTUniqueID. Inserting, removing or reordering members
            /// shifts these keys, so headers in imported documents would map to different columns.
            /// </summary>
            DemandStatement,
            Importance,
            Description,
            Attachments,
            CommentInstruction,
            AttachmentInstruction,
            EvaluationMethod,
            Req_5,
            Req_4,
            Req_3,
            Req_2,
            Req_Single,
            Req_None,
            Responsible,
            PTUniqueID
        };

        /// <summary>
        /// Supplies the LanguageManager that resolves LocStrings and the ExceptionFactory used when
        /// a header lookup fails.
        /// </summary>
        private readonly IRoot _root;

        /// <summary>
        /// The prompt for the dropdown list showing the importance level.
        /// </summary>
        public readonly string[] ImportanceDropdownPrompt;

        /// <summary>
        /// The userfacing values allowed in the dropdown list showing the importance level.
        /// </summary>
        public readonly string[] ImportanceDropdownConstraint;

        /// <summary>
        /// The weights assigned to each table option available in the importance level.
        /// </summary>
        private readonly Dictionary<LocString, double> _importanceWeightMapper = new Dictionary<LocString, double>
        {
            {LocStrings.Export_ImportanceOption_VeryImportant, 1},
            {LocStrings.Export_ImportanceOption_LessImportant, 0.50}
        };

        /// <summary>
        /// A dictionary that maps the column header 'keys' to their relation in a row.
        /// This has to stay static, because future versions of code need to still be able 
        /// to import documents created in previous versions of DrabeTia with different 
        /// languages (translation files), where the columns headers are different.
        /// </summary>
        public readonly Dictionary<int, LocString> TableHeadersMapper = 
            new Dictionary<int, LocString>
            {
                { (int) TableHeader.DemandStatement,        LocStrings.DemandTable_Header_DemandStatement },
                { (int) TableHeader.Importance,             LocStrings.DemandTable_Header_Importance },
                { (int) TableHeader.Description,            LocStrings.DemandTable_Header_Description },
                { (int) TableHeader.Attachments,            LocStrings.DemandTable_Header_Attachments },
                { (int) TableHeader.CommentInstruction,     LocStrings.DemandTable_Header_CommentInstruction },
                { (int) TableHeader.AttachmentInstruction,  LocStrings.DemandTable_Header_AttachmentInstruction },
                { (int) TableHeader.EvaluationMethod,       LocStrings.FunctionalDemandTable_Header_EvaluationMethod },
                { (int) TableHeader.Req_5,                  LocStrings.FunctionalDemandDialogBox_Label_Req_5 },
                { (int) TableHeader.Req_4,                  LocStrings.FunctionalDemandDialogBox_Label_Req_4 },
                { (int) TableHeader.Req_3,                  LocStrings.FunctionalDemandDialogBox_Label_Req_3 },
                { (int) TableHeader.Req_2,                  LocStrings.FunctionalDemandDialogBox_Label_Req_2 },
                { (int) TableHeader.Req_Single,             LocStrings.FunctionalDemandDialogBox_Label_Req_Single },
                { (int) TableHeader.Req_None,               LocStrings.FunctionalDemandDialogBox_Label_Req_None },
                { (int) TableHeader.Responsible,            LocStrings.DemandTable_Header_Responsible },
                { (int) TableHeader.PTUniqueID,             LocStrings.CommonTableHeader_RecordId }
        };

        /// <summary>
        /// A dictionary that maps the title localstring values to their column width.
        /// The width values were decided by taking the longest row from each column, after
        /// autosizing the column in excel.
        /// </summary>
        public readonly Dictionary<LocString, int> TableHeadersWidth =
            new Dictionary<LocString, int>
            {
                { LocStrings.DemandTable_Header_DemandStatement,        16000 },
                { LocStrings.DemandTable_Header_Importance,             4000 },
                { LocStrings.DemandTable_Header_Description,            4000 },
                { LocStrings.DemandTable_Header_Attachments,            4000 },
                { LocStrings.DemandTable_Header_CommentInstruction,     8000 },
                { LocStrings.DemandTable_Header_AttachmentInstruction,  8000 },
                { LocStrings.FunctionalDemandTable_Header_EvaluationMethod, 8000 },
                { LocStrings.FunctionalDemandDialogBox_Label_Req_5,         8000 },
                { LocStrings.FunctionalDemandDialogBox_Label_Req_4,         8000 },
                { LocStrings.FunctionalDemandDialogBox_Label_Req_3,         8000 },
                { LocStrings.FunctionalDemandDialogBox_Label_Req_2,         8000 },
                { LocStrings.FunctionalDemandDialogBox_Label_Req_Single,    8000 },
                { LocStrings.FunctionalDemandDialogBox_Label_Req_None,      8000 },
                { LocStrings.DemandTable_Header_Responsible,                4000 }
            };

        /// <summary>
        /// The constructor initializes and sets constants based on the culture/language.
        /// </summary>
        /// <param name="aRoot">A reference to the root object</param>
        /// <param name="aDocumentLanguage">The document language as a CultureInfo object.</param>
        public FunctionalDemandDocumentsConstants(in IRoot aRoot,
            in CultureInfo aDocumentLanguage)
        {
            _root = aRoot;

            // Get a user facing string, depending on language, for each importance option
            ImportanceDropdownPrompt = new[]
            {
                _root.LanguageManager.Resolve(LocStrings.DemandTable_TooltipHeader_ImportanceLevel),
                _root.LanguageManager.Resolve(LocStrings.DemandTable_TooltipHeader_ChooseImportanceLevel)
            };

            // The array holds one entry per importance option, in the order the dictionary
            // enumerates them. With the two options above, it holds two strings resolved in the
            // document language.
            ImportanceDropdownConstraint = new string[_importanceWeightMapper.Count];
            var i = 0;
            foreach (var options in _importanceWeightMapper)
            {
                ImportanceDropdownConstraint[i] = _root.LanguageManager.Resolve(aDocumentLanguage, options.Key);
                i++;
            }
        }

        /// <summary>
        /// Reverseslookup of the TableHeaderMapper dictionary, which returns the main key value
        /// given a locstring key value.
        /// </summary>
        /// <param name="aTableHeader">An invocation of a LocString object</param>
        /// <returns>The key for the table header</returns>
        public int GetTableHeadersKeyByValue(in LocString aTableHeader)
        {
            foreach (var item in TableHeadersMapper)
            {
                // The first key whose LocString matches is returned. Each LocString appears once
                // in the mapper, so the result is unique; for example, CommonTableHeader_RecordId
                // gives 14.
                if (aTableHeader == item.Value)
                {
                    return item.Key;
                }
            }
            // This line is reached only when the LocString is not in TableHeadersMapper. Callers
            // get an ArgumentException instead of a fallback key.
            throw _root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
        }

        /// <summary>
        /// A getter for the importance weights mapper, that maps the string value for
        /// each user-facing table option, to their numeric equivalent. This function
        /// returns the weights in a specific language (as opposed to the globally
        /// set language).
        /// </summary>
        /// <param name="aDocumentLanguage">The language/culture of the document being exported.</param>
        /// <returns>A hashmap with the weight of each table option</returns>
        public Dictionary<string, double> GetImportanceWeightMapper(in CultureInfo aDocumentLanguage)
        {
            var resolvedMapper = new Dictionary<string, double>();

            foreach (var item in _importanceWeightMapper)
            {
                // The culture is passed on each call, so the same instance can build mappers for
                // documents in different languages.
                var key = _root.LanguageManager.Resolve(aDocumentLanguage, item.Key);
                // The resolved strings become the keys, so Add throws ArgumentException if two
                // options resolve to the same text in this language.
                resolvedMapper.Add(key, item.Value);
            }

            return resolvedMapper;
        }

        /// <summary>
        /// A getter for the importance weights mapper, that maps the string value for
        /// each user-facing table option, to their numeric equivalent.
        /// </summary>
        /// <param name="aWeight">The weight of a given importance option, as a number.</param>
        /// <returns>The Localstring locstring of the weight passed in</returns>
        public LocString GetImportanceLocStringByWeight(double aWeight)
        {
            // This default is returned unchanged when no weight matches.
            var value = LocStrings.DemandTable_TableOption_VeryImportant;
            foreach (var item in _importanceWeightMapper)
            {
                // The comparison is exact, so only 1 and 0.5 match. A weight such as 0.49 or 0
                // keeps the default LocString set above. The two weights are distinct, so at most
                // one entry matches.
                if (item.Value == aWeight)
                {
                    value = item.Key;
                }
            }

            return value;
        }

        /// <summary>
        /// A method that returns all possible predefined table column titles.
        /// It is used for creating default table column titles,
        /// and for validating documents on import.
        /// </summary>
        /// <returns>A list of locStrings</returns>
        public List<LocString> GetAllTableColumnTitles()
        {
            var titleLocStrings = new List<LocString>();
            // Optional titles come first and the mandatory record id comes last. This matches the
            // enum, where PTUniqueID is the final member.
            titleLocStrings.AddRange(GetAllOptionalTableColumnTitles());
            titleLocStrings.AddRange(GetAllMandatoryTableColumnTitles());
            return titleLocStrings;
        }


        /// <summary>
        /// A method that returns all predefined mandatory table column titles.
        /// It is used for both creating default table column, and for
        /// validating documents on import.
        /// </summary>
        /// <returns>A list of LocStrings</returns>
        public List<LocString> GetAllMandatoryTableColumnTitles()
        {
            // CommonTableHeader_RecordId is the only mandatory title. It has no entry in
            // TableHeadersWidth, so its width falls back to 4000.
            var titleLocStrings = new List<LocString>
            {
                LocStrings.CommonTableHeader_RecordId
            };

            return titleLocStrings;
        }

        /// <summary>
        /// A method that returns all possible optional table column titles.
        /// It is used for both creating default table column, and for
        /// validating documents on import.
        /// </summary>
        /// <returns>A list of LocStrings</returns>
        public List<LocString> GetAllOptionalTableColumnTitles()
        {
            var titleLocStrings = new List<LocString>
            {
                LocStrings.DemandTable_Header_DemandStatement,
                LocStrings.DemandTable_Header_Importance,
                LocStrings.DemandTable_Header_Description,
                LocStrings.DemandTable_Header_Attachments,
                LocStrings.DemandTable_Header_CommentInstruction,
                LocStrings.DemandTable_Header_AttachmentInstruction,
                LocStrings.FunctionalDemandTable_Header_EvaluationMethod,
                LocStrings.FunctionalDemandDialogBox_Label_Req_5,
                LocStrings.FunctionalDemandDialogBox_Label_Req_4,
                LocStrings.FunctionalDemandDialogBox_Label_Req_3,
                LocStrings.FunctionalDemandDialogBox_Label_Req_2,
                LocStrings.FunctionalDemandDialogBox_Label_Req_Single,
                LocStrings.FunctionalDemandDialogBox_Label_Req_None,
                LocStrings.DemandTable_Header_Responsible
            };

            return titleLocStrings;
        }


        /// <summary>
        /// A method to find the localized table column width based on a given title locstring
        /// </summary>
        /// <param name="aTitleLocString">A locString instance</param>
        /// <returns>An integer representing the width of the column with given header.</returns>
        public int GetColumnWidthByTitleLocString(LocString aTitleLocString)
        {
            var height = 4000; //Default fallback if nothing is found.
            // Titles missing from TableHeadersWidth, such as CommonTableHeader_RecordId, get 4000,
            // the same width as the narrowest listed columns.
            if (TableHeadersWidth.ContainsKey(aTitleLocString))
            {
                height = TableHeadersWidth[aTitleLocString];
            }
            return height;
        }
    }
}
