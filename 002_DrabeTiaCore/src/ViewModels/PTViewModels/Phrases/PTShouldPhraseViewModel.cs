/*
 * Wraps a PTShouldPhraseModel so the phrase base exposes its title, readonly flag and ID.
 */
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels.Phrases
{
	public class PTShouldPhraseViewModel : PTPhraseViewModelBase
	{
		private PTShouldPhraseModel _phraseModel;

		public PTShouldPhraseViewModel(PTShouldPhraseModel phraseModel) 
			: base(phraseModel)
		{
			_phraseModel = phraseModel;
		}
	}
}
