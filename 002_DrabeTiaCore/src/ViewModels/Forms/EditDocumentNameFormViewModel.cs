using System;
using DrabeTia.Core.Localization;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Forms.Commands;
using DrabeTia.Core.ViewModels.Forms.Fields;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.ViewModels.Forms
{
  /// <summary>
  /// Form for changing the <see cref="IPTDocumentViewModel"/> title.
  /// </summary>
  public sealed class EditDocumentNameFormViewModel : FormViewModel
  {
    public StringFieldViewModel NameInput { get; } = new StringFieldViewModel { Label = LocStrings.CreateDocumentDialogBox_Label_DocumentName };

    /// <summary>
    /// Initializes a new instance of the <see cref="EditDocumentNameFormViewModel"/> class.
    /// </summary>
    /// <param name="aDocument">The <see cref="IPTDocumentViewModel"/> to edit.</param>
    /// <param name="anUpdateDocumentNameAction">The action to invoke to update the document name.</param>
    /// <param name="aCancelAction">The action to invoke to cancel the edit.</param>
    public EditDocumentNameFormViewModel(IPTDocumentViewModel aDocument, Action<string> anUpdateDocumentNameAction, Action aCancelAction) : base(LocStrings.Document_DialogBox_EditName_Title)
    {
      // The document type and its section fill the title placeholders in that order.
      TitleArgs.Add(aDocument.DocumentType);
      // Assumes every document passed in also derives from PTViewModelBase; otherwise this cast
      // throws.
      TitleArgs.Add(((PTViewModelBase)aDocument).Section);
      NameInput.Value = aDocument.Title;

      RegisterFields(NameInput);

      AddButtons(
        new ButtonCommandModel(LocStrings.CommonButton_Save, new RelayCommand(() => { anUpdateDocumentNameAction(NameInput.Value); })),
        new ButtonCommandModel(LocStrings.CommonButton_Cancel, new RelayCommand(aCancelAction)));
    }
  }
}
