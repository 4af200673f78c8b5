/*
 * Shared state and weight helpers for the summarizers that score a procurement tree per company. A
 * summarizer wraps one list of tree items and the id of the node it speaks for. Subclasses
 * implement CalculateWeight and CalculateScore and add their running totals into the properties
 * declared here. GetUnlockedWeight and IsWeightLockedByUser work out how much weight remains after
 * user-fixed weights, and AddSubScoreToCompany records each node's result on the company.
 */
using DrabeTia.Core.Models;
using System;
using System.Collections.Generic;
using DrabeTia.Core.Localization;

namespace DrabeTia.Core.Helpers
{
    public abstract class PTSummarizerBase<TObjectType> : IPTSumInternal where TObjectType : IPTModelBase
    {
        internal IRoot _root;

        internal List<TObjectType> _itemsToHandle;

        private double _totalExplicitWeightNormalized;

        #region Properties
        public double TotalOriginalWeight { get; set; }
        /// <summary>
        /// Starts at 1 for a root summarizer. Subclasses overwrite it with the weight handed down
        /// before they add explicit weights, because the setter below checks against it.
        /// </summary>
        public double AvailableWeight { get; internal set; } = 1;
        public double TotalUnlockedWeight { get; set; }
        public double TotalExplicitWeightNormalized
        { 
            get => _totalExplicitWeightNormalized;
            internal set
            {
                // Rejects a running sum of explicit weights that would exceed the weight handed to
                // this level, e.g. 0.7 + 0.5 against 1.
                if (value > AvailableWeight)
                {
                    throw _root.ExceptionFactory.CreateException<ArithmeticException>(DrabeTia.Core.Localization.LocStrings.Exception_ExplicitWeightMustBeNormalized);
                }
                _totalExplicitWeightNormalized = value;
            }
        }
        public double TotalScoreWeight { get; set; }
        public double NormalizedWeight { get; set; }
        public bool IsMandatory { get; set; }
        public bool AllMandatoryDemandsMet { get; set; } = true;
        public EWeightType WeightType { get; set; }
        public int RegardingPtUniqueId { get; internal set; }
        #endregion

        #region Constructors
        public PTSummarizerBase(IRoot aRoot, List<TObjectType> aList, int aRegardingPtUniqueId)
        {
            _itemsToHandle = aList;
            _root = aRoot;
            RegardingPtUniqueId = aRegardingPtUniqueId;
        }
        #endregion

        #region Methods
        internal abstract double CalculateScore(PTCompanyInfoModel aCompany, double aMaxScore);
        internal abstract void CalculateWeight(double aMaxAvailableWeight =1);

        internal void AddSubScoreToCompany(PTCompanyInfoModel aCompany, double aScore)
        {
            // An id of -1 marks a summarizer without a node of its own, so nothing is recorded;
            // otherwise the sub-score is keyed by that id.
            if (RegardingPtUniqueId != -1)
            {
                PTSubScore subScore = new PTSubScore(RegardingPtUniqueId, aScore);
                aCompany.Scores.SubScores.Add(RegardingPtUniqueId, subScore);
            }
        }

        internal double GetUnlockedWeight(double aMaxAvailableWeight)
        {
            // Starts from the weight handed to this level and subtracts each user-locked item's
            // weight; e.g. 1 with locks of 0.3 and 0.2 leaves 0.5 to spread over the rest.
            double totalUnlockedWeight = aMaxAvailableWeight;

            foreach (var ptObject in _itemsToHandle)
            {
                if (this.IsWeightLockedByUser(in ptObject))
                {
                    totalUnlockedWeight -= ptObject.Weight;
                }
            }

            return totalUnlockedWeight;
        }

        internal bool IsWeightLockedByUser(in TObjectType aPtObject)
        {
            // Only weights that are both locked and of type UserSet count. A locked UserSet weight
            // outside 0..1 throws instead of returning.
            if (aPtObject.WeightIsLocked && aPtObject.WeightType == EWeightType.UserSet)
            {
                if (aPtObject.Weight < 0 || aPtObject.Weight > 1)
                {
                    throw _root.ExceptionFactory.CreateException<ArithmeticException>(DrabeTia.Core.Localization.LocStrings.Exception_ExplicitWeightMustBeNormalized);
                }
                return true;
            }
            return false;
        }
        #endregion
    }
}
