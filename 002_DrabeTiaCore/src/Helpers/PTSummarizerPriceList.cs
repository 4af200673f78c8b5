/*
 * Scores companies on price: each quoted net price is rated against the lowest and highest valid
 * quotes for the same article, and the ratings are averaged by each article's share of the
 * business. PrepareScoreCalculation must run first on the level that holds the price lists; it
 * stores per-article quote statistics and business shares in the article's temporary fields.
 * CalculateScore then creates a summarizer per applicable price list, scores that list's articles
 * for one company, combines the lists by their weights and records sub-scores on the company.
 * CalculateWeight splits the free weight evenly among unlocked items.
 */
using DrabeTia.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using DrabeTia.Core.Localization;

namespace DrabeTia.Core.Helpers
{
    public class PTSummarizerPriceList<TObjectType> : PTSummarizerBase<TObjectType> where TObjectType : IPTModelBase
    {
        #region Constructors
        public PTSummarizerPriceList(IRoot aRoot, List<TObjectType> aList, int aRegardingPtUniqueId) : base(aRoot, aList, aRegardingPtUniqueId)
        {

        }
        #endregion

        #region Methods
        /// <summary>
        /// Makes two passes per applicable price list. The first gathers explicit shares, the total
        /// target value and quote statistics; the second turns them into TempShareOfBusiness. Only
        /// price lists directly in this summarizer's items are handled, not nested ones.
        /// </summary>
        public void PrepareScoreCalculation(in PTProcurementProject aProject)
        {
            foreach (var ptObject in _itemsToHandle)
            {
                if (ptObject is PTPriceListModel tmpPriceList && ptObject.IsApplicable)
                {
                    // Denominator for implicit shares: target price times quantity for priced
                    // articles, plus the average quoted total for articles with neither a share
                    // nor a price.
                    decimal cumulativeTargetPrice = 0;
                    double explicitTargetShareSum = 0;


                    foreach (var childModel in tmpPriceList.ListData)
                    {
                        if (childModel is PTPriceArticleInfoModel tmpPriceArtInf)
                        {
                            var specificTargetPrice = tmpPriceArtInf.TargetPrice;
                            var specificTargetShare = tmpPriceArtInf.TargetShareOfTotalBusiness;
                            var targetQuantity = tmpPriceArtInf.TargetQuantity;

                            bool shareSpecified = specificTargetShare > 0;
                            bool priceSpecified = specificTargetPrice > 0;
                            
                            // A positive share wins over a target price, so an article with both
                            // counts only toward the explicit share sum.
                            if (shareSpecified)
                            {
                                explicitTargetShareSum += specificTargetShare;
                            }
                            else if (priceSpecified)
                            {
                                cumulativeTargetPrice = checked(cumulativeTargetPrice + specificTargetPrice * targetQuantity);
                            }


                            // iterate all responses
                            if (tmpPriceArtInf.RFQResponses != null)
                            {
                                var cutomResponsesList = tmpPriceArtInf.RFQResponses.ListData;
                                int count = 0;
                                decimal lowestPrice = Decimal.MaxValue;
                                decimal highestPrice = Decimal.MinValue;
                                decimal totalSum = 0;

                                foreach (var customResponseElement in cutomResponsesList)
                                {
                                    // Quotes from companies that are not applicable are ignored.
                                    var respondingCompany = _root.ModelHelpMethods.GetRespondingCompanyById(aProject, customResponseElement.CompanyId);

                                    if (respondingCompany.IsApplicable)
                                    {
                                        // Each company's response list must hold a price article
                                        // response first; anything else throws.
                                        if (!(customResponseElement[0] is PTRFQPriceArticleInfoResponseModel tmpRespPriceArt))
                                        {
                                            throw _root.CreateException<InvalidCastException>(LocStrings.Exception_ObjectOfWrongType);
                                        }

                                        // check for null value, no quote
                                        var respPrice = tmpRespPriceArt.NetPrice;
                                        // A missing or non-positive price counts as no quote and
                                        // does not affect the lowest, highest or average price.
                                        if (respPrice == null || respPrice <= (Decimal)0.0)
                                        {
                                            continue;
                                        }

                                        count++;
                                        var tmpTotalCompanyPrice = tmpRespPriceArt.NetPrice.Value;
                                        if (lowestPrice > tmpTotalCompanyPrice)
                                            lowestPrice = tmpTotalCompanyPrice;
                                        if (highestPrice < tmpTotalCompanyPrice)
                                            highestPrice = tmpTotalCompanyPrice;
                                        totalSum += tmpTotalCompanyPrice;
                                    }
                                }

                                if (count > 0)
                                {
                                    tmpPriceArtInf.TempHighestPrice = highestPrice;
                                    tmpPriceArtInf.TempLowestPrice = lowestPrice;
                                    // The average quoted unit price is scaled by the target
                                    // quantity, e.g. quotes 8 and 12 with quantity 5 give 10 * 5 =
                                    // 50.
                                    tmpPriceArtInf.TempTotalAveragePrice = (totalSum / count) * targetQuantity;

                                    // if neither a specific share nor a specific price is set
                                    if (!shareSpecified && !priceSpecified)
                                    {
                                        // Articles with neither a share nor a target price join
                                        // the implicit distribution through their average quoted
                                        // total.
                                        cumulativeTargetPrice += tmpPriceArtInf.TempTotalAveragePrice.Value;
                                    }
                                }
                                else
                                {
                                    // Without any valid quote the temporaries are cleared, so the
                                    // article gets share 0 unless it has a target price and
                                    // quantity.
                                    tmpPriceArtInf.TempHighestPrice = null;
                                    tmpPriceArtInf.TempLowestPrice = null;
                                    tmpPriceArtInf.TempTotalAveragePrice = null;
                                }
                            }
                        }
                    }

                    // validate if the entered percent is fine
                    if (explicitTargetShareSum > 0)
                    {
                        // Once any explicit share is set, the explicit shares must total 1 within
                        // 0.0001, e.g. 0.99995 passes and 0.999 fails. The message shows the sum
                        // rounded to whole percent.
                        if (explicitTargetShareSum > 1.0001 || explicitTargetShareSum < (1 - 0.0001))
                        {
                            double roundedPercentage = Math.Round(explicitTargetShareSum * 100);
                            throw _root.ExceptionFactory.CreateException<ArithmeticException>(LocStrings.Exception_InvalidSumOfPropertyInDocument, LocStrings.PriceListTable_Header_TargetShareTotalBusiness_Full, tmpPriceList.Title, roundedPercentage);
                        }
                    }

                    foreach (var childModel in tmpPriceList.ListData)
                    {
                        if (childModel is PTPriceArticleInfoModel tmpPriceArtInf)
                        {
                            // Calculate temporary target share of total business
                            if (tmpPriceArtInf.TargetShareOfTotalBusiness > 0) // explicit defined
                            {
                                tmpPriceArtInf.TempShareOfBusiness = tmpPriceArtInf.TargetShareOfTotalBusiness;
                            }
                            else
                            {
                                var specificTargetPrice = tmpPriceArtInf.TargetPrice;
                                var targetQuantity = tmpPriceArtInf.TargetQuantity;

                                // default fair distribution
                                if (specificTargetPrice > 0 && targetQuantity > 0)
                                {
                                    // The article's own value is part of cumulativeTargetPrice, so
                                    // the divisor is positive. Example: a target of 10 x 3 = 30
                                    // and another article's average total of 10 give shares 30/40
                                    // = 0.75 and 10/40 = 0.25.
                                    tmpPriceArtInf.TempShareOfBusiness = (double)(specificTargetPrice * targetQuantity / cumulativeTargetPrice);
                                }
                                // distribution based on proposals
                                else if (tmpPriceArtInf.TempTotalAveragePrice != null && cumulativeTargetPrice > 0)
                                {
                                    // Unpriced articles with quotes use their average quoted total
                                    // against the same denominator; the cumulativeTargetPrice > 0
                                    // check guards the division.
                                    tmpPriceArtInf.TempShareOfBusiness = (double)(tmpPriceArtInf.TempTotalAveragePrice.Value / cumulativeTargetPrice);
                                }
                                else
                                {
                                    tmpPriceArtInf.TempShareOfBusiness = 0;
                                }

                                // correct percentage with specific defined shares
                                tmpPriceArtInf.TempShareOfBusiness *= 1 - explicitTargetShareSum;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works at two levels. Over price lists, each applicable list gets a child summarizer
        /// scored with maximum 1 and weighted by the list's Weight. Over articles, the company's
        /// rating is computed per article. Relies on PrepareScoreCalculation having filled the
        /// temporary fields.
        /// </summary>
        internal override double CalculateScore(PTCompanyInfoModel aCompany, double aMaxScore)
        {
            double totalScore = 0;

            var totalShareOfBusiness = 0d;
            var totalWeightedShareOfBusiness = 0d;
           
            foreach (var ptObject in _itemsToHandle)
            {
                if (ptObject is PTPriceListModel tmpPriceList && ptObject.IsApplicable)
                {
                    var summarizer = new PTSummarizerPriceList<IPTModelBase>(_root, tmpPriceList.ListData, tmpPriceList.PTUniqueID);
                    var normalizedSum = summarizer.CalculateScore(aCompany, 1);
                    tmpPriceList.WeightedNormalizedSum = (decimal)normalizedSum;
                    totalScore += ptObject.Weight * normalizedSum;
                }
                else if (ptObject is PTPriceArticleInfoModel tmpPriceArtInf && ptObject.IsApplicable)
                {
                    if (tmpPriceArtInf.RFQResponses != null)
                    {
                        // Only the first response list for this company is used; an article
                        // without one is left out of the average.
                        var companyResponseList = tmpPriceArtInf.RFQResponses.ListData.Where(c => c.CompanyId == aCompany.PTUniqueID).FirstOrDefault();

                        if (companyResponseList != null)
                        {
                            if (companyResponseList[0] is PTRFQPriceArticleInfoResponseModel tmpCustomRespType)
                            {
                                if (tmpCustomRespType.NetPrice != null)
                                {
                                    double figureOfMerit = 0;
                                    // A positive price is rated against the article's lowest and
                                    // highest valid quotes stored by PrepareScoreCalculation.
                                    if (tmpCustomRespType.NetPrice > (decimal)0.0)
                                    {
                                        figureOfMerit = 1;

                                        //the lowest price
                                        var lowestPrice = tmpPriceArtInf.TempLowestPrice.Value;
                                        // the highest price
                                        var highestPrice = tmpPriceArtInf.TempHighestPrice.Value;
                                        // the current price
                                        var currentPrice = tmpCustomRespType.NetPrice.Value;

                                        // Equal lowest and highest quotes mean a full rating, and
                                        // this avoids dividing by a zero price range.
                                        if (lowestPrice == highestPrice)
                                        {
                                            tmpCustomRespType.FigureOfMerit = 1;
                                            tmpCustomRespType.Weight = 1;
                                        }
                                        else
                                        {
                                            // FigureOfMerit is the lowest price over the current
                                            // price, and Weight is the position in the price
                                            // range. Example: lowest 80, highest 120 and a quote
                                            // of 100 give 0.8 and 1 - 20/40 = 0.5.
                                            tmpCustomRespType.FigureOfMerit = (double)(lowestPrice / currentPrice);
                                            tmpCustomRespType.Weight = 1 - (double)((currentPrice - lowestPrice) / (highestPrice - lowestPrice));
                                        }
                                    }
                                    else
                                    {
                                        // A zero or negative price scores 0 and is marked with
                                        // Weight -1. The local figureOfMerit stays 0, so the
                                        // article adds nothing to the normalization either.
                                        tmpCustomRespType.FigureOfMerit = 0;
                                        tmpCustomRespType.Weight = -1;
                                    }

                                    // NormalizationFactor counts the article's share only when the
                                    // company quoted a positive price, so the final score averages
                                    // FigureOfMerit by business share.
                                    tmpCustomRespType.NormalizationFactor = (tmpPriceArtInf.TempShareOfBusiness * figureOfMerit);
                                    tmpCustomRespType.EvaluationValue = tmpPriceArtInf.TempShareOfBusiness * tmpCustomRespType.FigureOfMerit;

                                    totalWeightedShareOfBusiness += tmpCustomRespType.EvaluationValue;
                                    totalShareOfBusiness += tmpCustomRespType.NormalizationFactor;
                                }
                                else // No Quote / Bid
                                {
                                    // A null price is marked NaN and left out of both sums.
                                    tmpCustomRespType.Weight = double.NaN;
                                }
                            }
                        }
                    }
                }
            }

            // Example: shares 0.75 and 0.25 rated 0.8 and 1 give (0.6 + 0.25) / 1 = 0.85. When no
            // article adds a factor, totalScore keeps the weighted sum of the price lists, or 0.
            if (totalShareOfBusiness > 0) // is catched with default values
            {
                totalScore = totalWeightedShareOfBusiness / totalShareOfBusiness;
            }
            
            AddSubScoreToCompany(aCompany, totalScore);

            return totalScore;
        }

        /// <summary>
        /// Divides the weight left after user-locked items evenly among items whose WeightIsLocked
        /// is false, e.g. 1 minus a locked 0.4, split over two unlocked lists, gives 0.3 each.
        /// Items locked without the UserSet type are neither subtracted nor given a new weight.
        /// </summary>
        internal override void CalculateWeight(double aMaxAvailableWeight = 1)
        {
            this.AvailableWeight = aMaxAvailableWeight;

            double totalUnlockedWeight = GetUnlockedWeight(aMaxAvailableWeight);

            List<TObjectType> calculatableItems = new List<TObjectType>();
            int numUnlockedItems = 0;
           
            foreach (var ptObject in _itemsToHandle)
            {
                if (ptObject.WeightIsLocked == false)
                {
                    numUnlockedItems++;
                    calculatableItems.Add(ptObject);
                }
            }

            // calculate demands
            foreach (var itemWeight in calculatableItems)
            {
                // Every unlocked item must be a list, and applicability is not checked here. With
                // no unlocked items the loop body never runs, so the count is never used as a zero
                // divisor.
                if (itemWeight is PTListModelBase<IPTModelBase> tmpList)
                {
                    tmpList.Weight = totalUnlockedWeight / numUnlockedItems;
                }
                else
                {
                    throw _root.ExceptionFactory.CreateException<ArgumentException>(DrabeTia.Core.Localization.LocStrings.Exception_InvalidArgument);
                }
            }
        }

        /// <summary>
        /// Returns true as soon as the document holds an applicable, non-mandatory direct child;
        /// nested lists are not searched.
        /// </summary>
        private bool AnyApplicableChilds(PTDocumentModel aDocument)
        {
            foreach (IPTModelBase ptItem in aDocument.ListData)
            {
                if (ptItem.IsApplicable && !ptItem.IsMandatory)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
