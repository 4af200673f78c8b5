/*
 * Hosts an EvaluatePriceArticleItemFormViewModel as a dialog. Assigning FormViewModel clears
 * Parent on the replaced form and sets it to this dialog on the new one, so only the current form
 * points back here.
 */
using DrabeTia.Core.Data;
using DrabeTia.Core.Managers;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels.Forms.Commands;
using DrabeTia.Core.ViewModels.Proxies;

namespace DrabeTia.Core.ViewModels.Dialogs
{
	public sealed class EvaluatePriceArticleItemFormDialogViewModel : DialogViewModel
	{

		private EvaluatePriceArticleItemFormViewModel _formViewModel;

		public EvaluatePriceArticleItemFormViewModel FormViewModel
		{
			get => _formViewModel;
			set => SetProperty(ref _formViewModel, value, delegate (
					EvaluatePriceArticleItemFormViewModel oldValue,
					EvaluatePriceArticleItemFormViewModel newValue
				)
			{
				if (oldValue != null) {
					oldValue.Parent = null;
				}
				if (newValue != null) {
					newValue.Parent = this;
				}
			});
		}
	}
}
