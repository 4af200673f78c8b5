/*
 * Wraps a PTShallPhraseGroupModel in the shared group base, which builds and holds its child
 * phrase viewmodels.
 */
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels.Phrases
{
	public class PTShallPhraseGroupViewModel : PTPhraseGroupViewModelBase
	{
		private PTShallPhraseGroupModel _phraseGroupModel;

		public PTShallPhraseGroupViewModel(PTShallPhraseGroupModel aPhraseGroup)
			: base(aPhraseGroup)
		{
			_phraseGroupModel = aPhraseGroup;
		}
	}
}
