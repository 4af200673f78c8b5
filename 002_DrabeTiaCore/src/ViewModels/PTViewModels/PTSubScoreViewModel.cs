/*
 * Read-only view model over a PTSubScore that passes its RegardingPtUniqueId and Score straight
 * through, with no change notification.
 */
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public class PTSubScoreViewModel : ViewModelBase
    {
        private readonly PTSubScore _subScore;

        public int RegardingPtUniqueId => _subScore.RegardingPtUniqueId;

        public double Score => _subScore.Score;

        public PTSubScoreViewModel(PTSubScore aSubScore)
        {
            _subScore = aSubScore;
        }
    }
}
