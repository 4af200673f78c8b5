/*
 * Score for one item, identified by that item's unique id.
 */
using Newtonsoft.Json;
// ReSharper disable once RedundantUsingDirective -- Solve linker issue
using System.Text.Json.Serialization;

namespace DrabeTia.Core.Models
{
    public class PTSubScore
    {
        /// <summary>
        /// JsonProperty lets Newtonsoft assign the private setter during deserialization, so the id
        /// survives a round trip.
        /// </summary>
        [JsonProperty]
        public int RegardingPtUniqueId { get; private set; }
        public double Score { get; set; }

        public PTSubScore(int aRegardingPtUniqueId, double aScore)
        {
            RegardingPtUniqueId = aRegardingPtUniqueId;
            Score = aScore;
        }
    }
}
