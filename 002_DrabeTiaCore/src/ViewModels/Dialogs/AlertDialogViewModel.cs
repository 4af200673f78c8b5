/*
 * Builds an alert with a single OK button whose command hands this dialog to the callback, and the
 * callback must close it, as the license dialog's callback does.
 */
using System;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Forms.Commands;

namespace DrabeTia.Core.ViewModels.Dialogs
{
	public class AlertDialogViewModel : MessageDialogViewModel
	{
		public AlertDialogViewModel()
		{
		}

		public AlertDialogViewModel(LocString aTitle, LocString aMessage, Action<AlertDialogViewModel> aCallback)
			: base(aTitle, aMessage)
		{
			AddButtons(new ButtonCommandModel(LocStrings.CommonButton_OK,
				new RelayCommand(() => aCallback.Invoke(this))));
		}
	}
}
