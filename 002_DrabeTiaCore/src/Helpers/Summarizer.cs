/*
 * Computes a weighted compliance score over a project tree of requirement books, chapters and
 * demands. Summarize resets all totals and then makes two passes over the same list.
 * CalculateTotalWeight builds one sub-result per entry (a nested Summarizer for a book or chapter,
 * an ItemSum for anything else), sums the original weights and rebalances them when Explicit or
 * Locked section weights are set. CalculateSum then walks the list again by index, fills item sums
 * from weight times compliance, and rolls totals, normalized sums and mandatory flags up the tree.
 * Both passes rely on the list giving its entries in the same order each time.
 */
using System;
using System.Collections.Generic;

using DrabeTia.Core.Models.Old;

namespace DrabeTia.Core.Helpers
{
    public class Summarizer : ISum, ISumInternal
    {
        public double TotalOriginalWeight { get; set; }
        public double RebalancedWeight { get; set; }
        public double NormalizedWeight { get; set; }
        public double TotalSum { get; set; }
        public double TotalOriginalSum { get; set; }
        public double NormalizedSum { get; set; }
        public bool AllMandatoryDemandsMet { get; set; }
        public bool IsMandatory { get; set; }
        public EWeightRecalculation WeightRecalculation { get; set; }

        /// <summary>
        /// Sum of the Explicit or Locked weights of the direct child sections. The setter rejects
        /// any value above 1, so sibling weights of 0.6 and 0.5 throw while being added.
        /// </summary>
        public double TotalExplicitWeightNormalized
        {
            get { return _tewn; }
            private set
            {
                if (value > 1)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _tewn = value;
            }
        }
        double _tewn;
        /// <summary>
        /// One sub-result per list entry, in list order. CalculateSum pairs _subSums[i] with
        /// aList[i], so both must stay aligned.
        /// </summary>
        List<ISumInternal> _subSums;
        
        /// <summary>
        /// Gives the sub-result for the list entry at the same position. It is filled only after
        /// Summarize has run.
        /// </summary>
        public ISum this[int anIndex] => _subSums[anIndex];
        
        public Summarizer()
        {
            TotalExplicitWeightNormalized = 0;
            TotalOriginalWeight = 0;
            RebalancedWeight = 0;
            NormalizedWeight = 1;
            AllMandatoryDemandsMet = true;
            IsMandatory = false;
            
            _subSums = new List<ISumInternal>();
        }

        /// <summary>
        /// Clears the results of any earlier run, because both passes add into the totals. The
        /// weight pass must come first, since CalculateSum reads RebalancedWeight and the
        /// sub-results that it creates.
        /// </summary>
        public double Summarize(PTProject aProject)
        {
            _subSums.Clear();
            TotalExplicitWeightNormalized = 0;
            TotalOriginalWeight = 0;
            TotalSum = 0;
            TotalOriginalSum = 0;
            RebalancedWeight = 0;
            NormalizedWeight = 1;
            AllMandatoryDemandsMet = true;
            IsMandatory = false;
            
            CalculateTotalWeight(aProject);
            return CalculateSum(aProject);
        }

        /// <summary>
        /// Returns this level's NormalizedSum, which is TotalSum divided by RebalancedWeight, after
        /// recursing into the child summarizers.
        /// </summary>
        double CalculateSum<TObjectType>(PTList<TObjectType> aList)
            where TObjectType : IPTObjectBase
        {
            var anyMandatoryDemand = true;
            for (var i = 0; i < _subSums.Count; ++i)
            {
                if (aList[i] is PTDemand aDemand)
                {
                    var itemResults = _subSums[i] as ItemSum;
                    itemResults.IsMandatory = aDemand.Mandatory;
                    // With no original weight the scale factor below would divide by zero, so the
                    // item's sums are set to 0 instead.
                    if (TotalOriginalWeight > 0)
                    {
                        itemResults.TotalOriginalSum = aDemand.Weight * aDemand.ComplianceValue;
                        // The demand's weight is scaled by this container's rebalanced-to-original
                        // ratio. For example, with items weighing 2 and 3 (total 5) rebalanced to
                        // 4, weight 2 and compliance 0.5 give an original sum of 1 and a TotalSum
                        // of 2·0.8·0.5 = 0.8.
                        itemResults.TotalSum = aDemand.Weight * (RebalancedWeight / TotalOriginalWeight) * aDemand.ComplianceValue;
                    }
                    else
                    {
                        itemResults.TotalOriginalSum = 0;
                        itemResults.TotalSum = 0;
                    }
                    // A demand fails the mandatory check only if it is mandatory and its
                    // compliance is 0 or below.
                    itemResults.AllMandatoryDemandsMet = !itemResults.IsMandatory || aDemand.ComplianceValue > 0;
                }
                else if (_subSums[i] is Summarizer aContainerSummarizer)
                {
                    var aContainerItem = aList[i];
                    if (aContainerItem is PTRequirementBook aRBItem)
                    {
                        aContainerSummarizer.CalculateSum(aRBItem);
                    }
                    else if (aContainerItem is PTChapter aChapterItem)
                    {
                        aContainerSummarizer.CalculateSum(aChapterItem);
                    }
                    else
                    {
                        // Reached only if the entry at this index is not a book or chapter while
                        // its sub-result is a Summarizer, meaning the list and _subSums are out of
                        // step.
                        throw new InvalidOperationException("WTF? This wasn't supposed to happen...");
                    }
                }

                TotalOriginalSum += _subSums[i].TotalOriginalSum;
                TotalSum += _subSums[i].TotalSum;
                
                // Normalize subentry w.r.t. rebalanced weight
                // Weighting factors might not be normalized which means that normalization cannot be done
                // w.r.t. the total original weight. Thus, normalization happens w.r.t. to what has been
                // summed in TotalSum.
                if (RebalancedWeight > 0)
                {
                    _subSums[i].NormalizedSum = _subSums[i].TotalSum / RebalancedWeight;
                }

                // Any mandatory child makes this level mandatory, and any unmet child marks this
                // level unmet, so both flags travel up to the project.
                if (_subSums[i].IsMandatory)
                {
                    IsMandatory = true;
                    if (!_subSums[i].AllMandatoryDemandsMet)
                    {
                        AllMandatoryDemandsMet = false;
                    }
                }
            }

            // If RebalancedWeight is 0, NormalizedSum keeps whatever value it already had.
            if (anyMandatoryDemand && RebalancedWeight > 0)
            {
                NormalizedSum = TotalSum / RebalancedWeight;
            }
            if (!anyMandatoryDemand)
            {
                TotalSum = 0;
                NormalizedSum = 0;
            }
            return NormalizedSum;
        }

        /// <summary>
        /// Weights each entry bottom-up. The nested summarizer finishes its own subtree before this
        /// level adds its total, so a container counts as the sum of its children's original
        /// weights, not as its own Weight.
        /// </summary>
        void CalculateTotalWeight<TObjectType>(PTList<TObjectType> aList)
            where TObjectType : IPTObjectBase
        {
            foreach (var (_, anObject) in aList.ListData)
            {
                var currentObject = (IPTObjectBase) anObject;
                var currentType = currentObject.GetType();
                ISumInternal subResults;
                if (currentObject is PTRequirementBook || currentObject is PTChapter)
                {
                    var subSummarizer = new Summarizer();
                    if (currentObject is PTRequirementBook aRBItem)
                    {
                        subSummarizer.CalculateTotalWeight(aRBItem);
                    }
                    else if (currentObject is PTChapter aChapterItem)
                    {
                        subSummarizer.CalculateTotalWeight(aChapterItem);
                    }
                    else
                    {
                        throw new InvalidOperationException("WTF? This wasn't supposed to happen...");
                    }
                    // Fixate normalized weight for subtree
                    subSummarizer.WeightRecalculation = currentObject.WeightRecalculation;
                    // An Explicit or Locked section must carry a weight in [0, 1]. That weight
                    // becomes the child's fixed share and is added to the sibling total.
                    if (currentObject.WeightRecalculation == EWeightRecalculation.Explicit || currentObject.WeightRecalculation == EWeightRecalculation.Locked)
                    {
                        if (currentObject.Weight < 0 || currentObject.Weight > 1)
                        {
                            throw new Exceptions.PTException(Localization.LocStrings.Exception_ExplicitWeightMustBeNormalized);
                        }
                        else
                        {
                            subSummarizer.NormalizedWeight = currentObject.Weight;
                            TotalExplicitWeightNormalized += subSummarizer.NormalizedWeight;
                        }
                    }
                    subResults = subSummarizer;
                }
                else
                {
                    // Leaf entries record only their mandatory flag, original weight and
                    // recalculation mode here. Their sums come later in CalculateSum.
                    subResults = new ItemSum() {IsMandatory = currentObject.Mandatory, TotalOriginalWeight = currentObject.Weight, WeightRecalculation = currentObject.WeightRecalculation};
                }

                _subSums.Add(subResults);
                // For a nested summarizer this adds the total already summed from its subtree.
                TotalOriginalWeight += subResults.TotalOriginalWeight;
            }

            // Without explicit weights, this level's rebalanced weight equals its original total.
            // When the parent rebalances, it may overwrite this value afterwards.
            RebalancedWeight = TotalOriginalWeight;
            // Section weights have been configured relative to other boundaries
            if (TotalExplicitWeightNormalized > 0 && TotalExplicitWeightNormalized <= 1 && TotalOriginalWeight > 0)
            {
                // k is the value of the explicit AND implicit subsection o which we need to subtract the explicitly configured weights set
                var k = TotalOriginalWeight * TotalExplicitWeightNormalized;
                // Recalculate the rebalanced weight of every subsection
                foreach (var tmpSummary in _subSums)
                {
                    double NormalizedSectionWeight;
                    if (tmpSummary.WeightRecalculation == EWeightRecalculation.Implicit)
                    {
                        // Implicit entries share what the explicit weights leave over. For
                        // example, a total of 10 with explicit 0.4 gives k = 4, so an entry of
                        // weight 3 gets 3/6·0.6 = 0.3. If the explicit weights reach 1, implicit
                        // entries get 0, which also avoids dividing by zero.
                        NormalizedSectionWeight = TotalExplicitWeightNormalized < 1 ? tmpSummary.TotalOriginalWeight / (TotalOriginalWeight - k) : 0;
                        NormalizedSectionWeight *= (1 - TotalExplicitWeightNormalized);
                    }
                    else
                    {
                        NormalizedSectionWeight = tmpSummary.NormalizedWeight;
                    }
                    // Converts the share back to weight units: the example entry becomes 10·0.3 =
                    // 3, and an explicit entry of 0.4 becomes 4.
                    tmpSummary.RebalancedWeight = TotalOriginalWeight * NormalizedSectionWeight;
                }
            }
        }
    }
}
