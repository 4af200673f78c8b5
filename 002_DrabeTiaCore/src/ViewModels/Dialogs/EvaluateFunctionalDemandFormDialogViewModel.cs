/*
 * Dialog holding one functional-demand evaluation form. Replacing FormViewModel clears the old
 * form's Parent and sets the new form's Parent to this dialog.
 */
namespace DrabeTia.Core.ViewModels.Dialogs
{
	public sealed class EvaluateFunctionalDemandFormDialogViewModel : DialogViewModel
	{
		#region Properties
		private EvaluateFunctionalDemandFormViewModel _formViewModel;
		public EvaluateFunctionalDemandFormViewModel FormViewModel
		{
			get => _formViewModel;
			set => SetProperty(ref _formViewModel, value, (oldValue, newValue) =>
			{
				if (oldValue != null) oldValue.Parent = null;
				if (newValue != null) newValue.Parent = this;
			});
		}
		#endregion //Properties
	}
}
