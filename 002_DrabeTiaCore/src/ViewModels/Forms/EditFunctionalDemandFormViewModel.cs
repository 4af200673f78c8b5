/*
 * Builds the edit form for a functional demand. Every field is filled from an existing demand or,
 * when none is given, from empty defaults and localized pre-written scoring texts. The constructor
 * first creates all fields, then works out the importance radio selection from the demand's weight
 * and resolves the placeholder texts. It copies the values in and only then registers the fields
 * with the base form. Nothing is written back to the demand here; callers read the results from
 * the public field properties.
 */
using System;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.Forms.Fields;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.ViewModels.Forms;

public class EditFunctionalDemandFormViewModel : FormViewModel
{
    /// <summary>
    /// Group name shared only by this instance's two importance radio buttons. A fresh GUID for
    /// each form keeps these buttons separate from the radio buttons of any other form instance.
    /// </summary>
    private readonly string _uniqueImportanceRadioGroup;

    public StringFieldViewModel DemandStatement { get; }
    public StringFieldViewModel Description { get; }
    public StringFieldViewModel Attachments { get; }
    public StringFieldViewModel CommentInstruction { get; }
    public StringFieldViewModel AttachmentInstruction { get; }
    public StringFieldViewModel EvaluationMethod { get; }
    public StringFieldViewModel RequirementFor5Points { get; }
    public StringFieldViewModel RequirementFor4Points { get; }
    public StringFieldViewModel RequirementFor3Points { get; }
    public StringFieldViewModel RequirementFor2Points { get; }
    public StringFieldViewModel RequirementFor1Point { get; }
    public StringFieldViewModel RequirementFor0Points { get; }
    public StringFieldViewModel PersonResponsible { get; }
    public RadioButtonFieldViewModel ImportanceVeryImportant { get; }
    public RadioButtonFieldViewModel ImportanceLessImportant { get; }

    public EditFunctionalDemandFormViewModel(
        LocString aTitle,
        PTFunctionalDemandViewModel aFunctionalDemandViewModel,
        IRoot aRoot ) : base( aTitle )
    {
        _uniqueImportanceRadioGroup = Guid.NewGuid().ToString();

        // Most text fields are multiline; Attachments and PersonResponsible are the single-line
        // exceptions.
        DemandStatement = new StringFieldViewModel
        {
            Label = LocStrings.DemandTable_Header_DemandStatement,
            IsMultiline = true
        };
        Description = new StringFieldViewModel
        {
            Label = LocStrings.CommonTableHeader_Description,
            IsMultiline = true
        };
        Attachments = new StringFieldViewModel
        {
            Label =  LocStrings.DemandTable_Header_Attachments
        };
        CommentInstruction = new StringFieldViewModel
        {
            Label = LocStrings.DemandTable_Header_CommentInstruction,
            IsMultiline = true
        };
        AttachmentInstruction = new StringFieldViewModel
        {
            Label = LocStrings.DemandTable_Header_AttachmentInstruction,
            IsMultiline = true
        };
        EvaluationMethod = new StringFieldViewModel
        {
            Label = LocStrings.FunctionalDemandDialogBox_Label_EvaluationMethod,
            IsMultiline = true
        };
        RequirementFor5Points = new StringFieldViewModel
        {
            Label = LocStrings.FunctionalDemandDialogBox_Label_Req_5,
            IsMultiline = true
        };
        RequirementFor4Points = new StringFieldViewModel
        {
            Label = LocStrings.FunctionalDemandDialogBox_Label_Req_4,
            IsMultiline = true
        };
        RequirementFor3Points = new StringFieldViewModel
        {
            Label = LocStrings.FunctionalDemandDialogBox_Label_Req_3,
            IsMultiline = true
        };
        RequirementFor2Points = new StringFieldViewModel
        {
            Label = LocStrings.FunctionalDemandDialogBox_Label_Req_2,
            IsMultiline = true
        };
        RequirementFor1Point = new StringFieldViewModel
        {
            Label = LocStrings.FunctionalDemandDialogBox_Label_Req_Single,
            IsMultiline = true
        };
        RequirementFor0Points = new StringFieldViewModel
        {
            Label = LocStrings.FunctionalDemandDialogBox_Label_Req_None,
            IsMultiline = true
        };
        PersonResponsible = new StringFieldViewModel
        {
            Label = LocStrings.FunctionalDemandDialogBox_Label_AssignResponsible
        };
        // The two importance options are radio buttons, tied together later through the shared
        // group name.
        ImportanceVeryImportant = new RadioButtonFieldViewModel
        {
            Label = LocStrings.DemandTable_TableOption_VeryImportant
        };
        ImportanceLessImportant = new RadioButtonFieldViewModel
        {
            Label = LocStrings.DemandTable_TableOption_LessImportant
        };

        // The demand's section becomes a title argument; with no demand, no argument is added to
        // the title.
        if ( aFunctionalDemandViewModel != null )
        {
            TitleArgs.Add( aFunctionalDemandViewModel.Section );
        }

        // Both importance flags stay false when no demand is given, so neither radio button starts
        // selected.
        var isImportanceVeryImportant = false;
        var isImportanceLessImportant = false;

        if ( aFunctionalDemandViewModel != null )
        {
            var weight = aFunctionalDemandViewModel.Weight;
            // Weights above 0.5 up to and including 1 select very important, and weights at or
            // below 0.5 select less important. For example, 0.75 selects very important, while 0.5
            // and 0.1 select less important. A weight above 1, such as 1.2, satisfies neither
            // test, so both buttons start unselected.
            isImportanceVeryImportant = ( 1 >= weight && 0.5 < weight );
            isImportanceLessImportant = 0.5 >= weight;
        }

        // Each scoring placeholder joins four resolved localized texts with newlines. They resolve
        // in the language active when the form is built, so a later language switch does not
        // change them. aRoot is dereferenced here unconditionally, so it must be non-null even
        // when no demand is passed.
        var placeholder5 = aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_5p_Excellent_Alt_01 )  + Environment.NewLine 
                         + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_5p_Excellent_Alt_02 ) + Environment.NewLine 
                         + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_5p_Excellent_Alt_03 ) + Environment.NewLine 
                         + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_5p_Excellent_Alt_04 );

        var placeholder4 = aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_01 )  + Environment.NewLine 
                           + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_02 ) + Environment.NewLine 
                           + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_03 ) + Environment.NewLine 
                           + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_04 );

        var placeholder3 = aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_3p_Good_Alt_01 )  + Environment.NewLine 
                           + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_3p_Good_Alt_02 ) + Environment.NewLine 
                           + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_3p_Good_Alt_03 ) + Environment.NewLine
                           + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_3p_Good_Alt_04 );

        var placeholder2 = aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_01 )  + Environment.NewLine 
                           + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_02 ) + Environment.NewLine 
                           + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_03 ) + Environment.NewLine 
                           + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_04 );

        var placeholder1 = aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_1p_Poor_Alt_01 )  + Environment.NewLine 
                           + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_1p_Poor_Alt_02 ) + Environment.NewLine 
                           + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_1p_Poor_Alt_03 ) + Environment.NewLine 
                           + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_1p_Poor_Alt_04 );

        // The zero-point placeholder joins only two resolved texts instead of four.
        var placeholder0 = aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_1p_Poor_Alt_01 ) + Environment.NewLine 
                         + aRoot.LanguageManager.Resolve( LocStrings.FunctionalDemand_PreWrittenText_1p_Poor_Alt_02 );

        // Text fields fall back to an empty string when the demand is null or its property is
        // null.
        DemandStatement.Value = aFunctionalDemandViewModel?.Title ?? string.Empty;
        Description.Value = aFunctionalDemandViewModel?.DetailedDescription ?? string.Empty;
        // Attachments has no empty-string fallback, so its value is null when there is no demand
        // or the demand has no attachment names.
        Attachments.Value = aFunctionalDemandViewModel?.AttachmentNames;
        CommentInstruction.Value = aFunctionalDemandViewModel?.CommentDescription ?? string.Empty;
        AttachmentInstruction.Value = aFunctionalDemandViewModel?.AttachmentDescription ?? string.Empty;
        EvaluationMethod.Value = aFunctionalDemandViewModel?.EvalMethod ?? string.Empty;
        // A scoring placeholder is used only when the demand is null or this property is null. An
        // empty string already stored on the demand is kept as it is and does not bring the
        // placeholder back.
        RequirementFor5Points.Value = aFunctionalDemandViewModel?.RequirementFor5Points ?? placeholder5;
        RequirementFor4Points.Value = aFunctionalDemandViewModel?.RequirementFor4Points ?? placeholder4;
        RequirementFor3Points.Value = aFunctionalDemandViewModel?.RequirementFor3Points ?? placeholder3;
        RequirementFor2Points.Value = aFunctionalDemandViewModel?.RequirementFor2Points ?? placeholder2;
        RequirementFor1Point.Value = aFunctionalDemandViewModel?.RequirementFor1Point ?? placeholder1;
        RequirementFor0Points.Value = aFunctionalDemandViewModel?.RequirementFor0Points ?? placeholder0;
        // The responsible person is shown by full name; a missing demand, a missing person or a
        // null name each yield an empty string.
        PersonResponsible.Value = aFunctionalDemandViewModel?.PersonResponsible?.FullName ?? string.Empty;
        ImportanceVeryImportant.RadioGroup = _uniqueImportanceRadioGroup;
        ImportanceVeryImportant.Value = isImportanceVeryImportant;
        ImportanceLessImportant.RadioGroup = _uniqueImportanceRadioGroup;
        ImportanceLessImportant.Value = isImportanceLessImportant;

        // All fifteen fields are handed to the base form in one call, after each already holds its
        // initial value.
        RegisterFields(
            DemandStatement, 
            Description, 
            Attachments, 
            CommentInstruction, 
            AttachmentInstruction, 
            EvaluationMethod, 
            RequirementFor5Points,
            RequirementFor4Points, 
            RequirementFor3Points, 
            RequirementFor2Points, 
            RequirementFor1Point, 
            RequirementFor0Points, 
            PersonResponsible, 
            ImportanceVeryImportant, 
            ImportanceLessImportant
        );
    }
}
