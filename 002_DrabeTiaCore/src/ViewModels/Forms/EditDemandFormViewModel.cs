/*
 * Builds the demand create/edit form. It creates the text, checkbox and importance radio fields,
 * fills them from the given demand (or from empty defaults when the demand is null) and registers
 * them with the form. The five importance buttons share one group name, and each carries as Data a
 * compliance type key resolved in the project's first language, so checking a button selects a
 * key. GetDemandAndComplianceTypeKey reads that key back later. The form never writes values to
 * the demand itself, so callers read the fields after the user confirms.
 */
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.Types;
using DrabeTia.Core.ViewModels.Forms.Fields;
using DrabeTia.Core.ViewModels.PTViewModels;
using System;

namespace DrabeTia.Core.ViewModels.Forms
{
  /// <summary>
  /// Form for creating/editing instances of <see cref="PTDemandViewModel"/>.
  /// </summary>
  public class EditDemandFormViewModel : FormViewModel
  {
    /// <summary>
    /// A fresh GUID string per instance, used as the RadioGroup of all five importance buttons, so
    /// they form one group that no other instance of this form shares.
    /// </summary>
    private readonly string _uniqueImportanceRadioGroup;
    /// <summary>
    /// The configured default should-demand key, resolved in the project language. It preselects a
    /// button for a new demand and is the fallback result of GetDemandAndComplianceTypeKey.
    /// </summary>
    private readonly string _defaultDemandAndComplianceTypeKey;

    public StringFieldViewModel DemandStatement { get; }

    public StringFieldViewModel Description { get; }

    public StringFieldViewModel AttachmentsToTenders { get; }

    public BoolFieldViewModel AttachmentIsMandatory;
    public StringFieldViewModel AttachmentDescription { get; }

    public StringFieldViewModel Paragraph { get; }

    public BoolFieldViewModel CommentIsMandatory;
    public StringFieldViewModel CommentDescription { get; }

    public RadioButtonFieldViewModel ShallDemand { get; }

    public RadioButtonFieldViewModel ShouldDemandCritical { get; }

    public RadioButtonFieldViewModel ShouldDemandVeryImportant { get; }

    public RadioButtonFieldViewModel ShouldDemandImportant { get; }

    public RadioButtonFieldViewModel ShouldDemandLessImportant { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="EditDemandFormViewModel"/> class.
    /// </summary>
    /// <param name="aTitle">The title of this form.</param>
    /// <param name="aProjectViewModel">The owning <see cref="PTProcurementProjectViewModel"/>.</param>
    /// <param name="aDemandViewModel">The <see cref="PTDemandViewModel"/> instance to edit, or <see langword="null"/> to create a new instance.</param>
    public EditDemandFormViewModel(LocString aTitle, PTProcurementProjectViewModel aProjectViewModel, PTDemandViewModel aDemandViewModel) : base(aTitle)
    {
      _uniqueImportanceRadioGroup = Guid.NewGuid().ToString();

      DemandStatement = new StringFieldViewModel { Label = LocStrings.DemandDialogBox_Label_DemandStatement, IsMultiline = true };
      Description = new StringFieldViewModel { Label = LocStrings.DemandDialogBox_Label_DescriptionOption, IsMultiline = true };
      AttachmentsToTenders = new StringFieldViewModel { Label = LocStrings.DemandDialogBox_Label_Attachments };
      AttachmentIsMandatory = new BoolFieldViewModel { Label = LocStrings.DemandDialogBox_Label_AttachmentRequired };
      AttachmentDescription = new StringFieldViewModel { Label = LocStrings.DemandDialogBox_Label_AttachmentFromSupplier, IsMultiline = true };
      Paragraph = new StringFieldViewModel { Label = LocStrings.DemandDialogBox_Label_DemandParagraph, IsMultiline = true };
      CommentIsMandatory = new BoolFieldViewModel { Label = LocStrings.DemandDialogBox_Label_CommentRequired };
      CommentDescription = new StringFieldViewModel { Label = LocStrings.DemandDialogBox_Label_CommentFromSupplier, IsMultiline = true };
      ShallDemand = new RadioButtonFieldViewModel { Label = LocStrings.DemandTable_TableOption_ShallDemand };
      ShouldDemandCritical = new RadioButtonFieldViewModel { Label = LocStrings.DemandTable_TableOption_ShouldDemandCritical };
      ShouldDemandVeryImportant = new RadioButtonFieldViewModel { Label = LocStrings.DemandTable_TableOption_ShouldDemandVeryImportant };
      ShouldDemandImportant = new RadioButtonFieldViewModel { Label = LocStrings.DemandTable_TableOption_ShouldDemandImportant };
      ShouldDemandLessImportant = new RadioButtonFieldViewModel { Label = LocStrings.DemandTable_TableOption_ShouldDemandLessImportant };

      // Only an existing demand adds its Section as a title argument; a new demand leaves
      // TitleArgs untouched.
      if (aDemandViewModel != null)
      {
        TitleArgs.Add(aDemandViewModel.Section);
      }

      DemandStatement.Value = aDemandViewModel?.Title ?? string.Empty;
      Description.Value = aDemandViewModel?.DetailedDescription ?? string.Empty;
      // Unlike the other text fields, this one has no empty-string fallback, so for a new demand
      // its Value stays null.
      AttachmentsToTenders.Value = aDemandViewModel?.AttachmentsToTenders;
      AttachmentIsMandatory.Value = aDemandViewModel?.AttachmentIsMandatory ?? false;
      AttachmentDescription.Value = aDemandViewModel?.AttachmentDescription ?? string.Empty;
      Paragraph.Value = aDemandViewModel?.Paragraph ?? string.Empty;
      CommentIsMandatory.Value = aDemandViewModel?.CommentIsMandatory ?? false;
      CommentDescription.Value = aDemandViewModel?.CommentDescription ?? string.Empty;

      var project = aProjectViewModel.Project;
      // Every key resolved below uses only the first entry of ProjectLanguages.
      var projectLanguage = project.ProjectLanguages[0];
      var root = aProjectViewModel.GetRoot();
      var languageManager = root.LanguageManager;

      _defaultDemandAndComplianceTypeKey = languageManager.Resolve(projectLanguage, root.ApplicationViewModel.AppSettings.DefaultShouldDemandKey);

      // All five buttons get the same group name, and each Data holds the resolved compliance type
      // key that GetDemandAndComplianceTypeKey returns when that button is checked.
      ShallDemand.RadioGroup = _uniqueImportanceRadioGroup;
      ShallDemand.Data = languageManager.Resolve(projectLanguage, LocStrings.DemandComplianceType_ShallDemand);

      ShouldDemandCritical.RadioGroup = _uniqueImportanceRadioGroup;
      ShouldDemandCritical.Data = languageManager.Resolve(projectLanguage, LocStrings.DemandComplianceType_ShouldDemand_Critical_4options);

      ShouldDemandVeryImportant.RadioGroup = _uniqueImportanceRadioGroup;
      ShouldDemandVeryImportant.Data = languageManager.Resolve(projectLanguage, LocStrings.DemandComplianceType_ShouldDemand_VeryImportant_4options);

      ShouldDemandImportant.RadioGroup = _uniqueImportanceRadioGroup;
      ShouldDemandImportant.Data = languageManager.Resolve(projectLanguage, LocStrings.DemandComplianceType_ShouldDemand_Important_4options);

      ShouldDemandLessImportant.RadioGroup = _uniqueImportanceRadioGroup;
      ShouldDemandLessImportant.Data = languageManager.Resolve(projectLanguage, LocStrings.DemandComplianceType_ShouldDemand_LessImportant_4options);

      var demandHelper = root.DemandHelper;

      // Shall is checked from IsMandatory alone, while each should button is checked through
      // MatchesDemandImportance. For a new demand this leaves Shall unchecked and checks only the
      // should button whose resolved key equals the default key.
      ShallDemand.Value = aDemandViewModel?.IsMandatory ?? false;
      ShouldDemandCritical.Value = MatchesDemandImportance((string)ShouldDemandCritical.Data);
      ShouldDemandVeryImportant.Value = MatchesDemandImportance((string)ShouldDemandVeryImportant.Data);
      ShouldDemandImportant.Value = MatchesDemandImportance((string)ShouldDemandImportant.Data);
      ShouldDemandLessImportant.Value = MatchesDemandImportance((string)ShouldDemandLessImportant.Data);

      // For a new demand, compares the key with the default key; for an existing one, asks
      // DemandHelper whether the demand has that compliance type in the project. The local
      // function reads demandHelper, so that variable must be assigned before the calls above.
      bool MatchesDemandImportance(string aDemandAndComplianceTypeKey)
      {
        return (aDemandViewModel == null) ? (aDemandAndComplianceTypeKey == _defaultDemandAndComplianceTypeKey) : demandHelper.CheckComplianceType(project, aDemandViewModel.Demand, aDemandAndComplianceTypeKey);
      }

      // All thirteen fields, including the checkboxes and radio buttons, are registered here; a
      // field left out of this call is not registered with the form.
      RegisterFields(DemandStatement, Description, AttachmentsToTenders, CommentIsMandatory, CommentDescription, AttachmentIsMandatory, AttachmentDescription, Paragraph, ShallDemand, ShouldDemandCritical, ShouldDemandVeryImportant, ShouldDemandImportant, ShouldDemandLessImportant);
    }

    /// <summary>
    /// Returns the Data of the first checked button in the order Shall, Critical, VeryImportant,
    /// Important, LessImportant, so Shall wins if several are checked. For example, with only
    /// Important checked it returns the Important key resolved at construction. If no button is
    /// checked, the default key is returned.
    /// </summary>
    public string GetDemandAndComplianceTypeKey()
    {
      foreach (var radioButton in new[] { ShallDemand, ShouldDemandCritical, ShouldDemandVeryImportant, ShouldDemandImportant, ShouldDemandLessImportant })
      {
        if (radioButton.Value)
        {
          return (string)radioButton.Data;
        }
      }

      return _defaultDemandAndComplianceTypeKey;
    }
  }
}
