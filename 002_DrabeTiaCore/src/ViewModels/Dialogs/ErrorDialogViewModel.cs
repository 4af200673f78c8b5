/*
 * Holds an error dialog's short details, extended details and a flag for whether to show the
 * extended part. Each is set through SetProperty, and they start as null, null and false.
 */
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.Forms.Commands;

namespace DrabeTia.Core.ViewModels.Dialogs
{
	public class ErrorDialogViewModel : MessageDialogViewModel
	{
		private string _details = null;
		private string _extendedDetails = null;
		private bool _shouldShowExtendedDetails = false;

		public string Details
		{
			get { return _details; }
			set { SetProperty(ref _details, value); }
		}

		public string ExtendedDetails
		{
			get { return _extendedDetails; }
			set { SetProperty(ref _extendedDetails, value); }
		}

		public bool ShouldShowExtendedDetails
		{
			get { return _shouldShowExtendedDetails; }
			set { SetProperty(ref _shouldShowExtendedDetails, value); }
		}

		public ErrorDialogViewModel()
		{
		}
	}
}
