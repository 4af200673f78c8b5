/*
 * Builds a two-button confirmation dialog in which the affirmative button calls the callback with
 * this dialog and true, and the other button calls it with false. The buttons come either from a
 * preset layout or from caller-supplied labels. Nothing closes the dialog here, so the callback is
 * responsible for closing it.
 */
using System;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Forms.Commands;

namespace DrabeTia.Core.ViewModels.Dialogs
{
	public class ConfirmDialogViewModel : MessageDialogViewModel
	{
		/// <summary>
		/// Any layout other than YesNo, including values outside the enum, falls through to the
		/// OK/Cancel pair.
		/// </summary>
		private static ButtonCommandModel[] GetDialogButtons(ConfirmDialogViewModel aModel, ConfirmDialogButtons aLayout, Action<ConfirmDialogViewModel, bool> aCallback)
		{
			switch (aLayout)
			{
				case ConfirmDialogButtons.OkCancel:
				default:
					// The lambdas capture aModel, which the constructor passes as this, so the
					// callback receives the dialog that owns the button.
					return new ButtonCommandModel[]
					{
						new ButtonCommandModel(LocStrings.CommonButton_OK, new RelayCommand(() => aCallback.Invoke(aModel, true))),
						new ButtonCommandModel(LocStrings.CommonButton_Cancel, new RelayCommand(() => aCallback.Invoke(aModel, false))),
					};
				case ConfirmDialogButtons.YesNo:
					return new ButtonCommandModel[]
					{
						new ButtonCommandModel(LocStrings.CommonButton_Yes, new RelayCommand(() => aCallback.Invoke(aModel, true))),
						new ButtonCommandModel(LocStrings.CommonButton_No, new RelayCommand(() => aCallback.Invoke(aModel, false))),
					};
			}
		}

		public ConfirmDialogViewModel(LocString aTitle, LocString aMessage, Action<ConfirmDialogViewModel, bool> aCallback, ConfirmDialogButtons aLayout = ConfirmDialogButtons.OkCancel)
			: base(aTitle, aMessage)
		{
			AddButtons(GetDialogButtons(this, aLayout, aCallback));
		}

		public ConfirmDialogViewModel(LocString aTitle, LocString aMessage, Action<ConfirmDialogViewModel, bool> aCallback, LocString anOkLabel, LocString aCancelLabel)
			: base(aTitle, aMessage)
		{
			// Uses custom labels instead of a preset layout, keeping the same true/false contract
			// for the two buttons.
			AddButtons(
				new ButtonCommandModel(anOkLabel, new RelayCommand(() => aCallback.Invoke(this, true))),
				new ButtonCommandModel(aCancelLabel, new RelayCommand(() => aCallback.Invoke(this, false))));
		}
	}
}
