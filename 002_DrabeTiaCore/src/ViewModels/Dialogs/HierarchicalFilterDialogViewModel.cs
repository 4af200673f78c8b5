/*
 * Dialog view model that holds one filter form and keeps that form's Parent pointing at this
 * dialog: when the form is replaced, the old one is detached by setting its Parent to null and the
 * new one is attached.
 */
using DrabeTia.Core.ViewModels.Forms.CustomForms;

namespace DrabeTia.Core.ViewModels.Dialogs
{
	public sealed class HierarchicalFilterDialogViewModel : DialogViewModel
	{
		#region Properties

		private HierarchicalFilterDialogFormViewModel _formViewModel;

		public HierarchicalFilterDialogFormViewModel FormViewModel
		{
			get => _formViewModel;
			set => SetProperty(ref _formViewModel, value, (oldValue, newValue) =>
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

		#endregion
	}
}
