/*
 * Message dialog that also carries a details text, an extended details text and a flag for showing
 * the extended part; each raises change notification through SetProperty.
 */
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.Dialogs
{
	public class WarningDialogViewModel : MessageDialogViewModel
	{
		private string _details;
		private string _extendedDetails;
		private bool _shouldShowExtendedDetails;



		public string Details
		{
			get => _details;
			set => SetProperty(ref _details, value);
		}

		public string ExtendedDetails
		{
			get => _extendedDetails;
			set => SetProperty(ref _extendedDetails, value);
		}

		public bool ShouldShowExtendedDetails
		{
			get => _shouldShowExtendedDetails;
			set => SetProperty(ref _shouldShowExtendedDetails, value);
		}
	}
}
