/*
 * Wraps a PTShouldPhraseGroupModel in the shared group base, which then builds and holds its child
 * phrase viewmodels.
 */
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels.Phrases
{
	public class PTShouldPhraseGroupViewModel : PTPhraseGroupViewModelBase
	{
		private PTShouldPhraseGroupModel _phraseGroupModel;

		public PTShouldPhraseGroupViewModel(PTShouldPhraseGroupModel aPhraseGroup) 
			: base(aPhraseGroup)
		{
			_phraseGroupModel = aPhraseGroup;
		}
	}
}
