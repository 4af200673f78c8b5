/*
 * Wraps a PTShallPhraseModel so the phrase base exposes its title, readonly flag and database ID.
 */
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels.Phrases
{
	public class PTShallPhraseViewModel : PTPhraseViewModelBase
	{
		private PTShallPhraseModel _phraseModel;

		public PTShallPhraseViewModel(PTShallPhraseModel aShallPhraseModel) 
			: base(aShallPhraseModel)
		{
			_phraseModel = aShallPhraseModel;
		}
	}
}
