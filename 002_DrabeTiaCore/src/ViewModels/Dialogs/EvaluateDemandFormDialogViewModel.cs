/*
 * Hosts one demand-evaluation form; when the form is replaced, the old one's Parent is cleared and
 * the new one's Parent becomes this dialog, linking only the current form to it.
 */
namespace DrabeTia.Core.ViewModels.Dialogs
{
	public sealed class EvaluateDemandFormDialogViewModel : DialogViewModel
	{
		private EvaluateDemandFormViewModel _formViewModel = null;

		public EvaluateDemandFormViewModel FormViewModel
		{
			get { return _formViewModel; }
			set
            {
                SetProperty(ref _formViewModel, value, delegate (EvaluateDemandFormViewModel oldValue, EvaluateDemandFormViewModel newValue)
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
