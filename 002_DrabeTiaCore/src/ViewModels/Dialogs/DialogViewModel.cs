/*
 * Gives every dialog a stored result and a way to close itself through the window view model that
 * shows it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;

namespace DrabeTia.Core.ViewModels.Dialogs
{
	public abstract class DialogViewModel : LocalizedViewModel
	{
		public object DialogResult { get; set; }

		public object Close()
		{
			WindowViewModel wvm = GetWindowViewModel();
			// CloseDialog is used only when the Ensure check passes; otherwise the stored
			// DialogResult is returned.
			if (AssertHelpers.Ensure<InvalidOperationException>(this, wvm != null, LocStrings.Exception_HiddenDialog))
			{
				return wvm.CloseDialog(this);
			}

			return DialogResult;
		}

		public object Close(object aDialogResult)
		{
			DialogResult = aDialogResult;
			return Close();
		}

		public Task<object> WaitForClose()
		{
			return Task.Run(delegate
			{
				// Polls every 10 ms on a thread-pool thread until Parent becomes null, then
				// returns the stored result.
				while (Parent != null)
				{
					Thread.Sleep(10);
				}

				return DialogResult;
			});
		}
	}
}
