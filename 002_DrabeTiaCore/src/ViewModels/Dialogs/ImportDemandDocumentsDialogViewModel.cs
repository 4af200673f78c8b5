/*
 * Import dialog for demand documents. It reuses all of the base dialog's file, search-phrase and
 * import logic, and only supplies its own title and the Demands document type.
 */
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.ViewModels.Dialogs
{
	public sealed class ImportDemandDocumentsDialogViewModel : ImportTextDocumentsDialogViewModel
	{
		public override LocString Title => LocStrings.ImportDemandsDialogBox_Title;


		// --
		protected override DocumentsIOOptions DocumentType => DocumentsIOOptions.Demands;
		// --


		public ImportDemandDocumentsDialogViewModel(ref PTProcurementProjectViewModel aProject) : base(ref aProject)
		{

		}
	}
}
