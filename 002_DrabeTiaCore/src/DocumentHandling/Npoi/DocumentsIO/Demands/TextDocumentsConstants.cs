/*
 * Builds the localized vocabulary for a demand table that is written to, and read back from, a
 * document. It maps row-type labels to chapter levels, yes/no labels to booleans, importance
 * labels to compliance-type titles, and column headers to positions and widths. The constructor
 * resolves every prompt and constraint string once, in the document language, so each instance is
 * tied to that culture. The Get...Mapper methods resolve the labels again for a given culture and
 * return text-to-value dictionaries for parsing cell contents. The reverse lookups scan the
 * dictionaries linearly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.Demands;

public class TextDocumentsConstants
{
    /// <summary>
    /// Matches the value 0 in _rowTypeMapper, the plain demand row rather than a chapter.
    /// </summary>
    public const int DefaultRowType = 0;
    /// <summary>
    /// Matches the value mapped from the No label in _yesNoMapper.
    /// </summary>
    public const bool DefaultYesNo = false;
    /// <summary>
    /// Matches the ChapterLevel1 entry, the shallowest chapter level in _rowTypeMapper.
    /// </summary>
    public const int RootChapterLevel = 1;
    /// <summary>
    /// Passed to every Resolve and ToStringArray call and to exception creation, so all text and
    /// errors come from the project's root.
    /// </summary>
    private readonly IRoot _root;

    /// <summary>
    /// Keys are the five importance labels; values are compliance-type titles already resolved in
    /// the constructor's document language.
    /// </summary>
    private readonly Dictionary<LocString, string> _importanceDemandComplianceTypeTitleMapper;
    public readonly string[] ImportanceDropdownPrompt;
    public readonly string[] ImportanceDropdownConstraint;

    /// <summary>
    /// Each member's number is the zero-based column position used as a key in TableHeadersMapper.
    /// </summary>
    private enum TableHeader
    {
        Type = 0,
        ChapterNameDemandStatement = 1,
        Importance = 2,
        Description = 3,
        Attachments = 4,
        CommentRequired = 5,
        CommentInstruction = 6,
        AttachmentRequired = 7,
        AttachmentInstruction = 8,
        Responsible = 9,
        Paragraph = 10,
        PTUniqueID = 11
    }

    /// <summary>
    /// Value 0 marks a demand row and values 1 to 9 mark chapter levels; no entry exists beyond 9.
    /// </summary>
    private readonly Dictionary<LocString, int> _rowTypeMapper = new()
    {
        { LocStrings.TextDocumentIO_TableOption_Type_Demand, 0 },
        { LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel1, 1 },
        { LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel2, 2 },
        { LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel3, 3 },
        { LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel4, 4 },
        { LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel5, 5 },
        { LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel6, 6 },
        { LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel7, 7 },
        { LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel8, 8 },
        { LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel9, 9 }
    };

    private readonly Dictionary<LocString, bool> _yesNoMapper = new()
    {
        { LocStrings.CommonLabel_No, false }, { LocStrings.CommonLabel_Yes, true }
    };

    public readonly string[] RowTypeDropdownPrompt;
    public readonly string[] RowTypeDropdownConstraint;
    public readonly string[] YesNoDropdownPrompt;
    public readonly string[] YesNoConstraint;

    /// <summary>
    /// Column position to header label, covering positions 0 to 11, with the record id last at 11.
    /// </summary>
    public readonly Dictionary<int, LocString> TableHeadersMapper = new()
    {
        { (int)TableHeader.Type, LocStrings.TextDocumentIO_Label_Type },
        { (int)TableHeader.ChapterNameDemandStatement, LocStrings.TextDocumentIO_Label_ChapterNameDemandStatement },
        { (int)TableHeader.Importance, LocStrings.DemandTable_Header_Importance },
        { (int)TableHeader.Description, LocStrings.DemandDialogBox_Label_DescriptionOption },
        { (int)TableHeader.Attachments, LocStrings.DemandDialogBox_Label_Attachments },
        { (int)TableHeader.CommentRequired, LocStrings.DemandDialogBox_Label_CommentRequired },
        { (int)TableHeader.CommentInstruction, LocStrings.DemandDialogBox_Label_CommentFromSupplier },
        { (int)TableHeader.AttachmentRequired, LocStrings.DemandDialogBox_Label_AttachmentRequired },
        { (int)TableHeader.AttachmentInstruction, LocStrings.DemandDialogBox_Label_AttachmentFromSupplier },
        { (int)TableHeader.Responsible, LocStrings.DemandTable_Header_Responsible },
        { (int)TableHeader.Paragraph, LocStrings.DemandDialogBox_Label_DemandParagraph },
        { (int)TableHeader.PTUniqueID, LocStrings.CommonTableHeader_RecordId }
    };

    /// <summary>
    /// The record id header has no entry here, so its width comes from the fallback in
    /// GetColumnWidthByTitleLocString.
    /// </summary>
    public readonly Dictionary<LocString, int> TableHeadersWidth = new()
    {
        { LocStrings.TextDocumentIO_Label_Type, 8000 },
        { LocStrings.TextDocumentIO_Label_ChapterNameDemandStatement, 16000 },
        { LocStrings.DemandTable_Header_Importance, 8000 },
        { LocStrings.DemandDialogBox_Label_DescriptionOption, 8000 },
        { LocStrings.DemandDialogBox_Label_Attachments, 4000 },
        { LocStrings.DemandDialogBox_Label_CommentRequired, 8000 },
        { LocStrings.DemandDialogBox_Label_CommentFromSupplier, 8000 },
        { LocStrings.DemandDialogBox_Label_AttachmentRequired, 8000 },
        { LocStrings.DemandDialogBox_Label_AttachmentFromSupplier, 8000 },
        { LocStrings.DemandTable_Header_Responsible, 8000 },
        { LocStrings.DemandDialogBox_Label_DemandParagraph, 16000 }
    };

    /// <summary>
    /// Keeps the project's root, then fills the importance mapper and every prompt and constraint
    /// array from the same root and aDocumentLanguage.
    /// </summary>
    public TextDocumentsConstants(
        in PTProcurementProjectViewModel aProject,
        in CultureInfo aDocumentLanguage)
    {
        _root = aProject.Root;
        // The titles are resolved now, so they stay in this culture even if
        // GetImportanceDemandComplianceTypeTitleMapper is later called with another culture; only
        // its keys follow the new culture.
        _importanceDemandComplianceTypeTitleMapper = new Dictionary<LocString, string>
        {
            {
                LocStrings.DemandTable_TableOption_Mandatory,
                LocStrings.DemandComplianceType_ShallDemand.Resolve(_root, aDocumentLanguage)
            },
            {
                LocStrings.Export_ImportanceOption_Critical,
                LocStrings.DemandComplianceType_ShouldDemand_Critical_4options.Resolve(_root, aDocumentLanguage)
            },
            {
                LocStrings.Export_ImportanceOption_VeryImportant,
                LocStrings.DemandComplianceType_ShouldDemand_VeryImportant_4options.Resolve(_root, aDocumentLanguage)
            },
            {
                LocStrings.Export_ImportanceOption_Important,
                LocStrings.DemandComplianceType_ShouldDemand_Important_4options.Resolve(_root, aDocumentLanguage)
            },
            {
                LocStrings.Export_ImportanceOption_LessImportant,
                LocStrings.DemandComplianceType_ShouldDemand_LessImportant_4options.Resolve(
                    _root,
                    aDocumentLanguage)
            }
        };
        // Two resolved strings, a heading followed by the instruction text, which sit beside the
        // list of allowed importance values.
        ImportanceDropdownPrompt = new[]
        {
            LocStrings.DemandTable_TooltipHeader_ImportanceLevel.Resolve(_root, aDocumentLanguage),
            LocStrings.DemandTable_TooltipHeader_ChooseImportanceLevel.Resolve(_root, aDocumentLanguage)
        };
        // The allowed importance values are the resolved labels of the importance mapper's keys.
        ImportanceDropdownConstraint = _importanceDemandComplianceTypeTitleMapper.Keys.ToStringArray(
            _root,
            aDocumentLanguage);
        RowTypeDropdownPrompt = new[]
        {
            LocStrings.TextDocumentIO_TooltipHeader_ChapterLevel.Resolve(_root, aDocumentLanguage),
            LocStrings.TextDocumentIO_TooltipHeader_ChooseChapterLevel.Resolve(_root, aDocumentLanguage)
        };
        // Allowed row types are the resolved demand label and the nine chapter-level labels.
        RowTypeDropdownConstraint = _rowTypeMapper.Keys.ToStringArray(_root, aDocumentLanguage);
        YesNoDropdownPrompt = new[]
        {
            LocStrings.TextDocumentIO_TooltipHeader_YesNo.Resolve(_root, aDocumentLanguage),
            LocStrings.TextDocumentIO_TooltipHeader_ChooseYesNo.Resolve(_root, aDocumentLanguage)
        };
        YesNoConstraint = _yesNoMapper.Keys.ToStringArray(_root, aDocumentLanguage);
    }

    /// <summary>
    /// Scans TableHeadersMapper for the entry whose header equals aTableHeader and returns its
    /// position, e.g. the Responsible header gives 9; a header with no entry raises an
    /// ArgumentException instead of returning a value.
    /// </summary>
    public int GetTableHeadersKeyByValue(in LocString aTableHeader)
    {
        foreach (var pair in TableHeadersMapper)
        {
            if (aTableHeader == pair.Value)
            {
                return pair.Key;
            }
        }

        throw AssertHelpers.CreateException<ArgumentException>(_root, LocStrings.Exception_InvalidArgument);
    }

    /// <summary>
    /// Turns resolved importance label text into the compliance-type title it stands for;
    /// Dictionary.Add throws if two labels resolve to the same text in that culture.
    /// </summary>
    public Dictionary<string, string> GetImportanceDemandComplianceTypeTitleMapper(
        in CultureInfo aDocumentLanguage)
    {
        var mapper = new Dictionary<string, string>();
        foreach (var pair in _importanceDemandComplianceTypeTitleMapper)
        {
            var title = pair.Key.Resolve(_root, aDocumentLanguage);
            mapper.Add(title, pair.Value);
        }

        return mapper;
    }

    /// <summary>
    /// Works in two steps: it finds the project's title for the given compliance type, then finds
    /// the importance label whose stored title equals that title. If either step finds nothing,
    /// including when the title stays null, it returns DemandTable_TableOption_VeryImportant.
    /// </summary>
    public LocString GetImportanceLocStringByDemandComplianceType(
        in PTProcurementProjectViewModel aProject,
        PTDemandAndComplianceType aDemandComplianceType)
    {
        LocString locString = LocStrings.DemandTable_TableOption_VeryImportant;
        string? adcTitle = null;
        // DemandAndComplianceTypes maps title text to type; the first title whose type matches is
        // used.
        foreach (var adc in aProject.DemandAndComplianceTypes)
        {
            if (adc.Value == aDemandComplianceType)
            {
                adcTitle = adc.Key;
                break;
            }
        }

        foreach (var pair in _importanceDemandComplianceTypeTitleMapper)
        {
            if (pair.Value == adcTitle)
            {
                return pair.Key;
            }
        }

        return locString;
    }

    /// <summary>
    /// Turns resolved row-type text into its level; for example, the resolved ChapterLevel3 label
    /// maps to 3 and the demand label to 0.
    /// </summary>
    public Dictionary<string, int> GetRowTypeMapper(in CultureInfo aDocumentLanguage)
    {
        var mapper = new Dictionary<string, int>();
        foreach (var pair in _rowTypeMapper)
        {
            var title = pair.Key.Resolve(_root, aDocumentLanguage);
            mapper.Add(title, pair.Value);
        }

        return mapper;
    }

    /// <summary>
    /// Inverse of the row-type mapping; any value outside 0 to 9 raises an IndexOutOfRangeException
    /// with the too-deep-chapter message.
    /// </summary>
    public LocString GetRowTypeLocStringByValue(int aValue)
    {
        foreach (var pair in _rowTypeMapper)
        {
            if (pair.Value == aValue)
            {
                return pair.Key;
            }
        }

        throw AssertHelpers.CreateException<IndexOutOfRangeException>(_root, LocStrings.Exception_ToDeepChapterLevel);
    }

    /// <summary>
    /// Resolved No and Yes text mapped to false and true; duplicate resolved text would make Add
    /// throw.
    /// </summary>
    public Dictionary<string, bool> GetYesNoMapper(in CultureInfo aDocumentLanguage)
    {
        var mapper = new Dictionary<string, bool>();
        foreach (var pair in _yesNoMapper)
        {
            var title = pair.Key.Resolve(_root, aDocumentLanguage);
            mapper.Add(title, pair.Value);
        }

        return mapper;
    }

    /// <summary>
    /// Both boolean values have an entry in _yesNoMapper, so true yields the Yes label and false
    /// the No label.
    /// </summary>
    public LocString GetYesNoLocStringByValue(bool aValue)
    {
        LocString defaultValue = LocStrings.CommonLabel_No;
        foreach (var pair in _yesNoMapper)
        {
            if (pair.Value == aValue)
            {
                return pair.Key;
            }
        }

        return defaultValue;
    }

    /// <summary>
    /// Optional titles come first and the mandatory record id last, so list index i lines up with
    /// position i in TableHeadersMapper for all twelve columns.
    /// </summary>
    public List<LocString> GetAllTableColumnTitles()
    {
        var titlesList = new List<LocString>();
        titlesList.AddRange(GetAllOptionalTableColumnTitles());
        titlesList.AddRange(GetAllMandatoryTableColumnTitles());
        return titlesList;
    }

    /// <summary>
    /// The record id is the only column treated as mandatory.
    /// </summary>
    public List<LocString> GetAllMandatoryTableColumnTitles()
    {
        return new()
        {
            LocStrings.CommonTableHeader_RecordId
        };
    }

    /// <summary>
    /// Listed in the same order as TableHeader positions 0 to 10.
    /// </summary>
    public List<LocString> GetAllOptionalTableColumnTitles()
    {
        return new()
        {
            LocStrings.TextDocumentIO_Label_Type,
            LocStrings.TextDocumentIO_Label_ChapterNameDemandStatement,
            LocStrings.DemandTable_Header_Importance,
            LocStrings.DemandDialogBox_Label_DescriptionOption,
            LocStrings.DemandDialogBox_Label_Attachments,
            LocStrings.DemandDialogBox_Label_CommentRequired,
            LocStrings.DemandDialogBox_Label_CommentFromSupplier,
            LocStrings.DemandDialogBox_Label_AttachmentRequired,
            LocStrings.DemandDialogBox_Label_AttachmentFromSupplier,
            LocStrings.DemandTable_Header_Responsible,
            LocStrings.DemandDialogBox_Label_DemandParagraph
        };
    }

    /// <summary>
    /// Unknown titles get 4000; for example, the record id header gets 4000 and the
    /// chapter-name/demand-statement header gets 16000.
    /// </summary>
    public int GetColumnWidthByTitleLocString(LocString aTitleLocString)
    {
        // Default width value
        int colWidth = 4000;
        if (TableHeadersWidth.ContainsKey(aTitleLocString))
        {
            colWidth = TableHeadersWidth[aTitleLocString];
        }

        return colWidth;
    }
}
