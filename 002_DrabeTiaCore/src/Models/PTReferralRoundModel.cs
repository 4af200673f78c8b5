/*
 * Records when a referral round was initiated and when it was closed.
 */
using System;

namespace DrabeTia.Core.Models
{

    public class PTReferralRoundModel
    {
        public DateTime DateInitiated { get; set; }
        public DateTime DateClosed { get; set; }


    }
}
