/*
 * Computes weights and total scores for the companies that respond to a procurement project.
 * Documents fall into three groups: demand and policy documents, functional demand documents, and
 * price lists. CalculateWeight must run before CalculateScores, as Summarize does. It reads the
 * project's three group proportions into the _totalSetWeight fields, moves the share of any group
 * without applicable content to the others, validates locked weights, and lets a summarizer per
 * group distribute that group's total. CalculateScores then checks that the applicable document
 * weights sum to about 1 and adds each applicable company's group scores into its total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.Helpers
{
    public class PTSummarizer
    {
        private IRoot _root;
        /// <summary>
        /// Group totals as fractions of 1; NaN until CalculateTotalSetWeights runs, then holding
        /// the redistributed values that CalculateWeight passes on.
        /// </summary>
        private double _totalSetWeightDemands = double.NaN;
        private double _totalSetWeightFunctionalDemands = double.NaN;
        private double _totalSetWeightPriceLists = double.NaN;

        public PTSummarizer(IRoot aRoot)
        {
            _root = aRoot;
        }

        // Needs Calculate Weight ran
        public void CalculateScores(PTProcurementProject aProject)
        {
            
            // Snapshot lists, price article info and any type not named are skipped; demand and
            // policy documents share one group.
            var applicableAndMandatoryDocuments = new List<PTDocumentModel>();
            var applicableAndOptionalDocuments = new List<PTDocumentModel>();
            var applicableAndPriceLists = new List<PTDocumentModel>();

            foreach (var doc in aProject.DocumentsAndPriceLists.ListData)
            {
                if (!doc.IsApplicable)
                {
                    continue;
                }

                switch (doc.Type)
                {
                    case EPTTypes.FunctionalDemandSnapshotList:
                    case EPTTypes.PriceArticleInfo:
                        continue;
                    case EPTTypes.DemandDocument:
                    case EPTTypes.PolicyDocument:
                        applicableAndMandatoryDocuments.Add(doc);
                        break;
                    case EPTTypes.FunctionalDemandDocument:
                        applicableAndOptionalDocuments.Add(doc);
                        break;
                    case EPTTypes.PriceList:
                        applicableAndPriceLists.Add(doc);
                        break;
                    default:
                        continue;
                }
            }

            var allApplicableDocuments = new List<PTDocumentModel>();
            allApplicableDocuments.AddRange(applicableAndMandatoryDocuments);
            allApplicableDocuments.AddRange(applicableAndOptionalDocuments);
            allApplicableDocuments.AddRange(applicableAndPriceLists);

            // Throws when the combined weight of all applicable documents is NaN or lies outside
            // 0.95–1.05.
            ValidateTotalWeight(allApplicableDocuments);

            var documentsHasApplicabelDocuments = applicableAndMandatoryDocuments.Any();
            var documentsSumOfDocumentWeight = applicableAndMandatoryDocuments.Sum(d => d.Weight);
            
            var functionalDemandsHasApplicabelDocuments = applicableAndOptionalDocuments.Any();
            var functionalDemandsSumOfDocumentWeight = applicableAndOptionalDocuments.Sum(d => d.Weight);
            
            var priceListsHasApplicabelDocuments = applicableAndPriceLists.Any();
            var priceListsSumOfDocumentWeight = applicableAndPriceLists.Sum(d => d.Weight);

            // The price list summarizer is prepared against the project once and reused for every
            // company, while demand summarizers are created fresh for each company.
            PTSummarizerPriceList<PTDocumentModel> priceListSummarizer = null;
            if (priceListsHasApplicabelDocuments)
            {
                priceListSummarizer = new PTSummarizerPriceList<PTDocumentModel>(_root, applicableAndPriceLists, -1);
                priceListSummarizer.PrepareScoreCalculation(aProject);
            }

            // Go through companies and calculate total score
            foreach (var company in aProject.RespondingCompanies)
            {
                // Sub-scores are cleared for every company; a non-applicable company gets a total
                // of 0 while its AreAllMandatoryDemandsMet keeps its previous value.
                company.Scores.SubScores.Clear();
                var allMandatoryMet = true;

                if (company.IsApplicable)
                {
                    // Each group's summarizer returns its contribution, given the group's summed
                    // document weight, and the contributions add up; the mandatory flag stays true
                    // only if every group that ran reports all mandatory demands met.
                    var totalPctScore = 0d;

                    if (documentsHasApplicabelDocuments)
                    {
                        var demandsSummarizer = new PTSummarizerDemands<PTDocumentModel>(_root, applicableAndMandatoryDocuments, -1);

                        var docsDemandScore = demandsSummarizer.CalculateScore(company, documentsSumOfDocumentWeight);
                        totalPctScore += docsDemandScore;
                        allMandatoryMet = allMandatoryMet && demandsSummarizer.AllMandatoryDemandsMet;
                    }


                    if (functionalDemandsHasApplicabelDocuments)
                    {
                        var demandsSummarizer = new PTSummarizerDemands<PTDocumentModel>(_root, applicableAndOptionalDocuments, -1);

                        var demandsDemandScore = demandsSummarizer.CalculateScore(company, functionalDemandsSumOfDocumentWeight);
                        totalPctScore += demandsDemandScore;
                        allMandatoryMet = allMandatoryMet && demandsSummarizer.AllMandatoryDemandsMet;
                    }

                    if (priceListsHasApplicabelDocuments)
                    {
                        var priceListDemandScore = priceListSummarizer.CalculateScore(company, priceListsSumOfDocumentWeight);
                        totalPctScore += priceListDemandScore;
                        allMandatoryMet = allMandatoryMet && priceListSummarizer.AllMandatoryDemandsMet;
                    }

                    company.Scores.AreAllMandatoryDemandsMet = allMandatoryMet;
                    company.Scores.TotalScore = totalPctScore;

                }
                else
                {
                    company.Scores.TotalScore = 0;
                }
            }
        }

        // Needs to be called before calculateScore
        public void CalculateWeight(PTProcurementProject aProject)
        {
            // Also rejects bad proportion sums and locked weights, throwing before any weight is
            // distributed.
            CalculateTotalSetWeights(ref aProject);

            // Each group's summarizer receives the redistributed group total; a group without
            // applicable documents is skipped.
            List<PTDocumentModel> applicableActiveDocuments = aProject.DocumentsAndPriceLists.ListData.Where(d => d.IsApplicable && (d.Type == EPTTypes.DemandDocument || d.Type == EPTTypes.PolicyDocument)).ToList();
            if (applicableActiveDocuments.Count > 0)
            {
                var sumOfDocumentWeight = _totalSetWeightDemands;
                var demandSummarizer = new PTSummarizerDemands<PTDocumentModel>(_root, applicableActiveDocuments, -1);
                demandSummarizer.CalculateWeight(sumOfDocumentWeight);
            }

            var applicableFunctionalDemandDocuments = aProject.DocumentsAndPriceLists.ListData.Where(d => d.IsApplicable && (d.Type == EPTTypes.FunctionalDemandDocument));
            List<PTDocumentModel> applicableFunctionalDemandDocumentsAsList = applicableFunctionalDemandDocuments.ToList();
            if (applicableFunctionalDemandDocumentsAsList.Count > 0)
            {
                var sumOfDocumentWeight = _totalSetWeightFunctionalDemands; 

                var demandSummarizer = new PTSummarizerDemands<PTDocumentModel>(_root, applicableFunctionalDemandDocumentsAsList, -1);
                demandSummarizer.CalculateWeight(sumOfDocumentWeight);
            }

            var applicablePriceListDocuments = aProject.DocumentsAndPriceLists.ListData.Where(d => d.IsApplicable && d.Type == EPTTypes.PriceList);
            List<PTDocumentModel> applicablePriceListDocumentsAsList = applicablePriceListDocuments.ToList();
            if (applicablePriceListDocumentsAsList.Count > 0)
            {
                var sumOfDocumentWeight = _totalSetWeightPriceLists;
                var demandSummarizer = new PTSummarizerPriceList<PTDocumentModel>(_root, applicablePriceListDocumentsAsList, -1);
                demandSummarizer.CalculateWeight(sumOfDocumentWeight);
            }
        }

        public void Summarize(PTProcurementProject aProject)
        {
            CalculateWeight(aProject);
            CalculateScores(aProject);
        }

        /// <summary>
        /// Reads the three proportions and throws when their sum lies outside 0.95–1.05, with the
        /// sum shown as a rounded percentage. It then redistributes: if every group has content the
        /// proportions stand, and if none has content all become 0. Otherwise each empty group's
        /// share moves to the groups with content, in proportion to their own shares.
        /// </summary>
        private void CalculateTotalSetWeights(ref PTProcurementProject aProject)
        {
            _totalSetWeightDemands = aProject.DocumentTypeWeightProportions.TotalDemandDocumentsWeight;
            _totalSetWeightFunctionalDemands = aProject.DocumentTypeWeightProportions.TotalFunctionalDemandDocumentsWeight;
            _totalSetWeightPriceLists = aProject.DocumentTypeWeightProportions.TotalPriceListsWeight;

            var total = _totalSetWeightDemands + _totalSetWeightFunctionalDemands + _totalSetWeightPriceLists;

            const double epsilon = .05;
            var higherEpsilon = 1 + epsilon;
            var lowerEpsilon = 1 - epsilon;

            if (total > higherEpsilon || total < lowerEpsilon)
            {
                var errorFormatted = Math.Round(total * 100);

                throw _root.ExceptionFactory.CreateException<NotSupportedException>(LocStrings.Exception_SumOfWeightDistribution,
                    LocStrings.SummaryRFQWeightDistribution_Header,
                    errorFormatted);
            }

            var applicableDemandAndPolicyDocuments = aProject.DocumentsAndPriceLists.ListData.Where(d => d.IsApplicable && (d.Type == EPTTypes.DemandDocument || d.Type == EPTTypes.PolicyDocument)).ToList();
            var applicableFunctionalDemandDocuments = aProject.DocumentsAndPriceLists.ListData.Where(d => d.IsApplicable && d.Type == EPTTypes.FunctionalDemandDocument).ToList();
            var applicablePriceLists = aProject.DocumentsAndPriceLists.ListData.Where(d => d.IsApplicable && d.Type == EPTTypes.PriceList).ToList();

            // A group has content only when an applicable, non-mandatory item is found, directly
            // or in nested lists, so a group of only mandatory items counts as empty.
            var hasApplicabkeDemandAndPolicyDocuments = AnyApplicableChildren(applicableDemandAndPolicyDocuments);
            var hasApplicableFunctionalDemandDocument = AnyApplicableChildren(applicableFunctionalDemandDocuments);
            var hasApplicablePriceList = AnyApplicableChildren(applicablePriceLists);

            // All three groups have content, so the configured proportions are used unchanged.
            if (hasApplicabkeDemandAndPolicyDocuments && hasApplicableFunctionalDemandDocument && hasApplicablePriceList)
            {
                ValidateLockedWeights(applicableDemandAndPolicyDocuments, applicableFunctionalDemandDocuments, applicablePriceLists);
                return;
            }

            // Nothing to weigh anywhere: all three totals become 0 and locked-weight validation is
            // skipped.
            if (!hasApplicabkeDemandAndPolicyDocuments && !hasApplicableFunctionalDemandDocument && !hasApplicablePriceList)
            {
                _totalSetWeightDemands = 0;
                _totalSetWeightFunctionalDemands = 0;
                _totalSetWeightPriceLists = 0;
                return;
            }

            var totalDemandAndPolicyWeight = _totalSetWeightDemands;
            var totalFunctionalDemandWeight = _totalSetWeightFunctionalDemands;
            var totalPriceListWeight = _totalSetWeightPriceLists;

            // Example with demands 0.2, functional demands 0.3, price lists 0.5 and no demand
            // content: functional demands get 0.3 + 0.2 × 0.3/0.8 = 0.375 and price lists 0.5 +
            // 0.2 × 0.5/0.8 = 0.625, still summing to 1; a single remaining group takes exactly 1.
            if (!hasApplicabkeDemandAndPolicyDocuments)
            {
                totalDemandAndPolicyWeight = 0;

                if (hasApplicableFunctionalDemandDocument && hasApplicablePriceList)
                {
                    totalFunctionalDemandWeight += _totalSetWeightDemands * ShareOf(_totalSetWeightFunctionalDemands, _totalSetWeightPriceLists);
                    totalPriceListWeight += _totalSetWeightDemands * ShareOf(_totalSetWeightPriceLists, _totalSetWeightFunctionalDemands);
                }
                else if (hasApplicableFunctionalDemandDocument && !hasApplicablePriceList)
                {
                    totalFunctionalDemandWeight = 1;
                    totalPriceListWeight = 0;
                }
                else if (!hasApplicableFunctionalDemandDocument && hasApplicablePriceList)
                {
                    totalFunctionalDemandWeight = 0;
                    totalPriceListWeight = 1;
                }
            }
            else if (!hasApplicableFunctionalDemandDocument && !hasApplicablePriceList)
            {
                totalDemandAndPolicyWeight = 1;
                totalFunctionalDemandWeight = 0;
                totalPriceListWeight = 0;
            }
            else if (!hasApplicableFunctionalDemandDocument && hasApplicablePriceList)
            {
                totalDemandAndPolicyWeight += (_totalSetWeightFunctionalDemands * ShareOf(_totalSetWeightDemands, _totalSetWeightPriceLists));
                totalFunctionalDemandWeight = 0;
                totalPriceListWeight += (_totalSetWeightFunctionalDemands * ShareOf(_totalSetWeightPriceLists, _totalSetWeightDemands));
            }
            else if (hasApplicableFunctionalDemandDocument && !hasApplicablePriceList)
            {
                totalDemandAndPolicyWeight += (_totalSetWeightPriceLists * ShareOf(_totalSetWeightDemands, _totalSetWeightFunctionalDemands));
                totalFunctionalDemandWeight += (_totalSetWeightPriceLists * ShareOf(_totalSetWeightFunctionalDemands, _totalSetWeightDemands));
                totalPriceListWeight = 0;
            }

            _totalSetWeightDemands = totalDemandAndPolicyWeight;
            _totalSetWeightFunctionalDemands = totalFunctionalDemandWeight;
            _totalSetWeightPriceLists = totalPriceListWeight;

            ValidateLockedWeights(applicableDemandAndPolicyDocuments, applicableFunctionalDemandDocuments, applicablePriceLists);
        }

        /// <summary>
        /// The fraction of the pair held by aPart, e.g. 0.3 and 0.5 give 0.375; two zeros split
        /// evenly at 0.5, which avoids dividing by zero.
        /// </summary>
        private static double ShareOf(double aPart, double anOther)
        {
            var sum = aPart + anOther;
            return sum == 0 ? .5 : aPart / sum;
        }

        /// <summary>
        /// Recursive scan that skips non-applicable items and descends into items that are
        /// PTListModelBase&lt;IPTModelBase&gt;, returning true at the first applicable item that is
        /// not mandatory; mandatory leaves and lists without such content count as nothing.
        /// </summary>
        private bool AnyApplicableChildren<TObjectType>(IReadOnlyCollection<TObjectType> aList) where TObjectType : IPTModelBase
        {
            foreach (var item in aList)
            {
                if (!item.IsApplicable)
                {
                    continue;
                }
                
                if (item is PTListModelBase<IPTModelBase> childList)
                {
                    if (AnyApplicableChildren(childList.ListData))
                    {
                        return true;
                    }
                    
                    continue;
                }
                
                if (item.IsMandatory)
                {
                    continue;
                }

                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Checks each group's locked weights against its current total, so in
        /// CalculateTotalSetWeights it runs only after the totals are final.
        /// </summary>
        private void ValidateLockedWeights(List<PTDocumentModel> someApplicableDemandAndPolicyDocuments, List<PTDocumentModel> someApplicableFunctionalDemandDocuments, List<PTDocumentModel> someApplicablePriceLists)
        {
            
            ValidateLockedWeight(in someApplicableDemandAndPolicyDocuments, in _totalSetWeightDemands, LocStrings.DocumentType_DemandDocument_Multi);
            
            ValidateLockedWeight(someApplicableFunctionalDemandDocuments, _totalSetWeightFunctionalDemands, LocStrings.DocumentType_FunctionalDemandDocument_Multi_Full);
            
            
            ValidateLockedWeight(someApplicablePriceLists, _totalSetWeightPriceLists, LocStrings.DocumentType_PriceList_Multi);
        }

        /// <summary>
        /// Sums the weights of locked documents and counts the unlocked ones with applicable
        /// non-mandatory content; unlocked documents without such content count toward neither.
        /// </summary>
        private void ValidateLockedWeight(in List<PTDocumentModel> someDocuments, in double aTotalSetWeight, in LocString aDocumentTypeLocString)
        {
            var unlockedDocCounter = 0;
            var totalFixedWeight = 0D;
            foreach (var doc in someDocuments)
            {
                if (doc.WeightIsLocked)
                {
                    totalFixedWeight += doc.Weight;
                    continue;
                }

                if (AnyApplicableChildren(doc.ListData))
                {
                    unlockedDocCounter++;
                }
            }

            // Locked weight above the group total leaves nothing for the other documents; e.g.
            // locked 0.35 against a group total of 0.30 throws, reporting 35 and 30.
            if (totalFixedWeight > aTotalSetWeight)
            {
                var errorFormatted = Math.Round(totalFixedWeight * 100);
                var typeFormatted = Math.Round(aTotalSetWeight * 100);

                throw _root.ExceptionFactory.CreateException<ArithmeticException>(LocStrings.Exception_LockedWeightToHighForDocumentType,
                    aDocumentTypeLocString,
                    errorFormatted,
                    typeFormatted);
            }

            // With no unlocked document to take the remainder, locked weights must match the group
            // total within 5% of it, so a total of 0.40 accepts only 0.38–0.42; a group with total
            // 0 and no locked weight passes, since 0 equals both bounds.
            if (unlockedDocCounter == 0)
            {
                var epsilon = aTotalSetWeight * .05;
                var higherEpsilon = aTotalSetWeight + epsilon;
                var lowerEpsilon = aTotalSetWeight - epsilon;
                if (totalFixedWeight > higherEpsilon || totalFixedWeight < lowerEpsilon)
                {
                    var errorFormatted = Math.Round(totalFixedWeight * 100);
                    var typeFormatted = Math.Round(aTotalSetWeight * 100);

                    throw _root.ExceptionFactory.CreateException<ArithmeticException>(LocStrings.Exception_LockedWeightToLowForDocumentType,
                        aDocumentTypeLocString,
                        errorFormatted,
                        typeFormatted);
                }
            }
        }

        /// <summary>
        /// An empty list passes; a single NaN weight makes the sum NaN, which fails both range
        /// comparisons and so needs its own check.
        /// </summary>
        private void ValidateTotalWeight(List<PTDocumentModel> someDocuments)
        {
            if (someDocuments.Count > 0)
            {
                var totalDocumentWeight = someDocuments.Sum(d => d.Weight);

                const double epsilon = .05;
                var higherEpsilon = 1 + epsilon;
                var lowerEpsilon = 1 - epsilon;

                if (double.IsNaN(totalDocumentWeight) || totalDocumentWeight > higherEpsilon || totalDocumentWeight < lowerEpsilon)
                {
                    throw _root.ExceptionFactory.CreateException<ArithmeticException>(LocStrings.Exception_ScoreCalculation_InvalidTotalWeight);
                }
            }
        }
    }
}
