/*
 * Hosts one responding-company edit form; when the form is replaced, the old one's Parent is
 * cleared and the new one's Parent is set to this dialog.
 */
namespace DrabeTia.Core.ViewModels.Dialogs
{
	public sealed class EditRespondingCompanyInfoDialogViewModel : DialogViewModel
	{
		private EditRespondingCompanyInfoFormViewModel _formViewModel = null;

		public EditRespondingCompanyInfoFormViewModel FormViewModel
		{
			get { return _formViewModel; }
			set
			{
				SetProperty(ref _formViewModel, value, delegate(EditRespondingCompanyInfoFormViewModel oldValue, EditRespondingCompanyInfoFormViewModel newValue)
				{
					if (oldValue != null)
					{
						oldValue.Parent = null;
					}

					if (newValue != null)
					{
						newValue.Parent = this;
					}
				});
			}
		}
	}
}
