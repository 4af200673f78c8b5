/*
 * Wraps a PTPhraseGroupModel so the shared group base can build and hold its child phrase
 * viewmodels.
 */
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels.Phrases
{
	public class PTPhraseGroupViewModel : PTPhraseGroupViewModelBase
	{
		private PTPhraseGroupModel _phraseGroupModel;

		public PTPhraseGroupViewModel(PTPhraseGroupModel aPhraseGroup) 
			: base(aPhraseGroup)
		{
			_phraseGroupModel = aPhraseGroup;
		}
	}
}
