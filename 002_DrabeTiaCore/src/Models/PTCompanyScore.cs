/*
 * Per-company scoring result with a nullable flag for mandatory demands, a total score and
 * sub-scores keyed by int.
 */
using System.Collections.Generic;

namespace DrabeTia.Core.Models
{
    public class PTCompanyScore
    {
        public bool? AreAllMandatoryDemandsMet { get; set; }
        public double TotalScore { get; set; }
        public Dictionary<int, PTSubScore> SubScores { get; } = new Dictionary<int, PTSubScore>();
    }
}
