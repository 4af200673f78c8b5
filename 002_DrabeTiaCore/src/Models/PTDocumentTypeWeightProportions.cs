/*
 * Holds three settable weight totals, one each for demand documents, functional demand documents
 * and price lists.
 */
namespace DrabeTia.Core.Models
{
    public class PTDocumentTypeWeightProportions
    {
        public double TotalDemandDocumentsWeight { get; set; }
        public double TotalFunctionalDemandDocumentsWeight { get; set; }
        public double TotalPriceListsWeight { get; set; }
    }
}
