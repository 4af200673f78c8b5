/*
 * Computes weights and per-company scores for a tree of documents, chapters and demands.
 * CalculateWeight walks the tree depth-first and builds a child summarizer for each applicable
 * list. It splits the weight left after user-locked lists among the unlocked lists in proportion
 * to their own unlocked weight, then writes the result back to each list's Weight. CalculateScore
 * walks the tree again for one company: demands add compliance-based scores weighted by their own
 * weights, child lists recurse with a maximum of 1, and the result is recorded as a sub-score.
 * Totals build up in inherited properties that are never reset, so a second call on the same
 * instance adds to the first call's totals.
 */
using DrabeTia.Core.Models;
using DrabeTia.Core.Localization;
using System;
using System.Collections.Generic;

namespace DrabeTia.Core.Helpers
{
    public class PTSummarizerDemands<TObjectType> : PTSummarizerBase<TObjectType> where TObjectType : IPTModelBase
    {
        private ComplianceHelper _complianceHelper;

        public PTSummarizerDemands(IRoot aRoot, List<TObjectType> aList, int aRegardingPtUniqueId) : base(aRoot, aList, aRegardingPtUniqueId)
        {
            _complianceHelper = new ComplianceHelper(aRoot);
        }

        /// <summary>
        /// aMaxScore is the score this level hands out. Each list takes its own Weight out of it,
        /// and the rest goes to direct demands by weighted average. Example: demands weighted 0.2
        /// and 0.3 scoring 1 and 0.5 give TotalOriginalWeight 0.5 and TotalScoreWeight 0.35. A
        /// chapter weighted 0.5 scoring 0.8 adds 0.4 and leaves 0.5, so the result is 0.4 + 0.35 /
        /// 0.5 * 0.5 = 0.75.
        /// </summary>
        internal override double CalculateScore(PTCompanyInfoModel aCompany, double aMaxScore)
        {
            double totalScore = 0;
            double currRemainingScore = aMaxScore;
            foreach (var ptObject in _itemsToHandle)
            {
                // Items that are not applicable add no weight, no score and no mandatory check.
                if (ptObject.IsApplicable)
                {
                    // if we have a demand
                    if (ptObject is PTDemandModel || ptObject is PTFunctionalDemandModel)
                    {
                        double currScore = 0;

                        // check if we have a standard demand model,
                        // extract score from rfq response model
                        var tmpDemand = ptObject as PTDemandModel;
                        if (tmpDemand != null)
                        {
                            // Takes the first entry of the response list whose CompanyId matches
                            // the company; no responses or no match leave the score at 0.
                            var response = tmpDemand.RFQResponses?.ListData.Find(c => c.CompanyId == aCompany.PTUniqueID)?[0] as PTRFQResponseModel;
                            if (response != null)
                            {
                                // An index of -1 is skipped and scores 0. Any other index is
                                // mapped to a value through ComplianceHelper for this demand.
                                if (response.ComplianceIndex != -1)
                                {
                                    currScore = _complianceHelper.GetComplianceValueByIndex(tmpDemand, response.ComplianceIndex);
                                }
                            }
                        }
                        // check if we have a functional demand model,
                        // extract score from rfq response model
                        else if (ptObject is PTFunctionalDemandModel tmpFnDemand)
                        {
                            var responseModel = tmpFnDemand.RFQResponses?.ListData.Find(c => c.CompanyId == aCompany.PTUniqueID)?[0] as PTRFQResponseModel;
                            if (responseModel != null)
                            {
                                if (responseModel.ComplianceIndex != -1)
                                {
                                    // Functional demands map the index linearly in steps of 0.2,
                                    // e.g. index 3 scores 0.6. The multiplication is done in
                                    // decimal and then cast.
                                    currScore = (double)(0.2m * responseModel.ComplianceIndex);
                                }
                            }
                        }

                        // calculate the actual score
                        var originalWeight = ptObject.IsMandatory ? 0 : ptObject.Weight;
                        // Mandatory demands get weight 0 here, so they never move the weighted
                        // average. They only gate AllMandatoryDemandsMet, which turns false once
                        // any applicable mandatory demand scores 0 or less and then stays false.
                        TotalOriginalWeight += originalWeight;
                        TotalScoreWeight += originalWeight * currScore;
                        // all mandatory demands have to be part of the total
                        AllMandatoryDemandsMet = AllMandatoryDemandsMet && (!ptObject.IsMandatory || currScore > 0);
                    }
                    // if we have a list, invoke this method recursively 
                    // and adjust the current remaining score by the weight of all childs
                    // model has to be a list model
                    else if (ptObject is PTListModelBase<IPTModelBase>)
                    {
                        // Only documents and chapters are accepted as lists; any other list type
                        // throws.
                        PTSummarizerDemands<IPTModelBase> suminternal;

                        if (ptObject is PTDocumentModel tmpDocument)
                        {
                            suminternal = new PTSummarizerDemands<IPTModelBase>(
                                            _root,
                                            tmpDocument.ListData,
                                            tmpDocument.PTUniqueID);
                        }
                        else if (ptObject is PTChapterModel tmpChapter)
                        {
                            suminternal = new PTSummarizerDemands<IPTModelBase>(
                                            _root,
                                            tmpChapter.ListData,
                                            tmpChapter.PTUniqueID);
                        }
                        else
                        {
                            throw _root.ExceptionFactory.CreateException<NotSupportedException>(LocStrings.Exception_ObjectOfWrongType);
                        }

                        // The child is scored with a maximum of 1 and then scaled by the list's
                        // own Weight, which is also taken out of the score left for direct
                        // demands. The child's mandatory outcome is folded into this level's flag.
                        var childSum = suminternal.CalculateScore(aCompany, 1);
                        totalScore += ptObject.Weight * childSum;
                        currRemainingScore -= ptObject.Weight;
                        AllMandatoryDemandsMet = AllMandatoryDemandsMet && suminternal.AllMandatoryDemandsMet;
                    }
                    else
                    {
                        throw _root.ExceptionFactory.CreateException<NotSupportedException>(LocStrings.Exception_ObjectOfWrongType);
                    }
                }
            }

            // With no weighted demands at this level (only mandatory ones or only lists), the
            // average is skipped and the remaining score is not handed out, which also avoids
            // dividing by zero.
            if (TotalOriginalWeight > 0)
            {
                // if there are actual demands, this is not a price list only document
                totalScore += (TotalScoreWeight / TotalOriginalWeight) * currRemainingScore;
            }

            AddSubScoreToCompany(aCompany, totalScore);

            return totalScore;
        }

        /// <summary>
        /// Weights are computed bottom-up: each applicable list gets its own summarizer, whose
        /// CalculateWeight runs with the default 1 before this level uses its totals. Example: with
        /// 1 available, a locked list at 0.4 leaves 0.6. Unlocked lists whose totals are 2 and 1,
        /// with no direct demands, then get 2/3 * 0.6 = 0.4 and 1/3 * 0.6 = 0.2.
        /// </summary>
        internal override void CalculateWeight(double aMaxAvailableWeight = 1)
        {
            // Must be set before explicit weights are added, because the
            // TotalExplicitWeightNormalized setter checks against it.
            this.AvailableWeight = aMaxAvailableWeight;

            double totalUnlockedWeight = GetUnlockedWeight(aMaxAvailableWeight);

            List<IPTSumInternal> calculatableItems = new List<IPTSumInternal>();
            List<KeyValuePair<PTListModelBase<IPTModelBase>, PTSummarizerDemands<IPTModelBase>>> tmpKeyValuesList = new List<KeyValuePair<PTListModelBase<IPTModelBase>, PTSummarizerDemands<IPTModelBase>>>();

            foreach (var ptObject in _itemsToHandle)
            {
                if (ptObject.IsApplicable)
                {
                    if (ptObject is PTListModelBase<IPTModelBase> tmpList)
                    {
                        PTSummarizerDemands<IPTModelBase> summarizer = new PTSummarizerDemands<IPTModelBase>(
                                                   _root,
                                                   tmpList.ListData,
                                                   tmpList.PTUniqueID);

                        summarizer.CalculateWeight();
                        summarizer.WeightType = ptObject.WeightType;

                        // handle demand distribution when list doesnt't have a user weight
                        if (!summarizer.IsWeightLockedByUser(ptObject))
                        {
                            // add calculatable items
                            calculatableItems.Add(summarizer);

                            // calculate unlocked weight
                            this.TotalUnlockedWeight += summarizer.TotalUnlockedWeight;
                        }
                        // handle explicit weightings
                        else
                        {
                            // we need to normalize / distribute the explicit weight first
                            summarizer.NormalizedWeight = ptObject.Weight;
                            // Locked lists keep their own weight, which is written back unchanged
                            // below. The running sum throws once it exceeds AvailableWeight.
                            this.TotalExplicitWeightNormalized += summarizer.NormalizedWeight;
                        }

                        // calculate original weight
                        TotalOriginalWeight += summarizer.TotalOriginalWeight;

                        // save for normalization
                        tmpKeyValuesList.Add(new KeyValuePair<PTListModelBase<IPTModelBase>, PTSummarizerDemands<IPTModelBase>>(tmpList, summarizer));
                    }
                    // calculate weight of single demand
                    else if (ptObject is PTDemandModel || ptObject is PTFunctionalDemandModel)
                    {
                        // Direct demands add to the denominator used for lists, so their weight
                        // reduces the share the lists receive; mandatory demands add nothing.
                        double itemWeight = ptObject.IsMandatory ? 0 : ptObject.Weight;

                        TotalUnlockedWeight += itemWeight;
                        TotalOriginalWeight += itemWeight;
                    }
                    else
                    {
                        // Anything that is neither a list nor a demand is rejected.
                        throw _root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
                    }
                }
            }

            foreach (var item in calculatableItems)
            {
                // if only non-applicable (optional) demands exist i.e. TotalOriginalWeight is 0, skip here
                if (TotalOriginalWeight == 0 || TotalUnlockedWeight == 0)
                {
                    // Guards the division below: with no unlocked or original weight, every
                    // unlocked list gets 0.
                    item.NormalizedWeight = 0;
                }
                else
                {
                    // normalize weights
                    item.NormalizedWeight = (item.TotalUnlockedWeight / TotalUnlockedWeight);
                    // Scales the list's fraction of the unlocked total by the weight left after
                    // user locks, not by AvailableWeight.
                    item.NormalizedWeight *= totalUnlockedWeight;
                }
            }

            // Writes every applicable list's result back into its model, including locked lists
            // with their unchanged weight.
            foreach (KeyValuePair<PTListModelBase<IPTModelBase>, PTSummarizerDemands<IPTModelBase>> item in tmpKeyValuesList)
            {
                // fill back into PTListModel of document
                item.Key.Weight = item.Value.NormalizedWeight;
            }
        }
    }
}
