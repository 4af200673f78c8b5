/*
 * Legacy base for price list articles, with a settable mandatory flag. Weight is fixed at 1 and
 * recalculation is fixed at Locked, and both ignore writes.
 */
using System;

namespace DrabeTia.Core.Models.Old
{
    public class PTPriceArticleInfo : IPTObjectBase
    {
        public EPtTypes Type => EPtTypes.PriceArticleInfo;
        public bool Mandatory { get; set; }
        public double Weight
        {
            get => 1.0;
            set
            {
            }
        }

        public EWeightRecalculation WeightRecalculation
        {
            get => EWeightRecalculation.Locked;
            set
            {
            }
        }
        public string MetaInfo { get; set; }
    }
}
