using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Forms.Commands;
using DrabeTia.Core.ViewModels.Forms.Fields;
using DrabeTia.Core.ViewModels.PTViewModels;
using System;

namespace DrabeTia.Core.ViewModels.Forms
{
  /// <summary>
  /// Form for creating/editing instances of <see cref="PTChapterViewModel"/>.
  /// </summary>
  public class EditChapterFormViewModel : FormViewModel
  {
    protected PTProcurementProjectViewModel _projectViewModel;
    protected PTChapterViewModel _chapterViewModel;
    protected Action<PTChapterModel> _onOkAction;
    protected Action _onCloseAction;

    public StringFieldViewModel ChapterTitle { get; } = new StringFieldViewModel { Label = LocStrings.CreateDocumentDialogBox_Label_DocumentName };

    /// <summary>
    /// Initializes a new instance of the <see cref="EditChapterFormViewModel"/> class.
    /// </summary>
    /// <param name="aTitle">The title of this form.</param>
    /// <param name="aProjectViewModel">The owning <see cref="PTProcurementProjectViewModel"/>.</param>
    /// <param name="aChapterViewModel">The <see cref="PTChapterViewModel"/> instance to edit, or <see langword="null"/> to create a new instance.</param>
    /// <param name="anOnOkAction">The action to invoke when the OK button is clicked.</param>
    /// <param name="anOnCloseAction">The action to invoke when the Cancel button is clicked.</param>
    public EditChapterFormViewModel(LocString aTitle, PTProcurementProjectViewModel aProjectViewModel, PTChapterViewModel aChapterViewModel, Action<PTChapterModel> anOnOkAction, Action anOnCloseAction) : base(aTitle)
    {
      if (aChapterViewModel != null)
      {
        // Only an existing chapter supplies its section as a title argument; a new chapter has
        // none.
        TitleArgs.Add(aChapterViewModel.Section);
      }
      _projectViewModel = aProjectViewModel;
      _chapterViewModel = aChapterViewModel;
      _onOkAction = anOnOkAction;
      _onCloseAction = anOnCloseAction;

      ChapterTitle.Value = aChapterViewModel?.Title ?? string.Empty;

      RegisterFields(ChapterTitle);
      // The Save button is bound to AddAction or SaveEditAction depending on whether a chapter was
      // passed.
      if (aChapterViewModel == null)
      {
        AddButtons(new ButtonCommandModel(LocStrings.CommonButton_Save, new RelayCommand(AddAction)));
      }
      else
      {
        AddButtons(new ButtonCommandModel(LocStrings.CommonButton_Save, new RelayCommand(SaveEditAction)));
      }
      AddButtons(new ButtonCommandModel(LocStrings.CommonButton_Cancel, new RelayCommand(CancelAction)));
    }

    private void AddAction()
    {
      var projectModel = _projectViewModel.Project;
      // The builder adds the new chapter to the project model through the ref argument; only its
      // title is then set from the form.
      var chapterModel = Root.Instance.PTBuilder.CreateChapter(ref projectModel);
      chapterModel.Title = ChapterTitle.Value;

      // The form is closed before the OK callback receives the result, in both add and edit.
      _onCloseAction.Invoke();
      _onOkAction.Invoke(chapterModel);
    }

    /// <summary>
    /// Editing writes the title straight to the chapter view model, with no pending copy held back.
    /// </summary>
    private void SaveEditAction()
    {
      _chapterViewModel.Title = ChapterTitle.Value;

      _onCloseAction.Invoke();
      _onOkAction.Invoke(_chapterViewModel.Chapter);
    }

    private void CancelAction()
    {
      _onCloseAction.Invoke();
    }
  }
}
