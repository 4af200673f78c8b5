/*
 * Legacy price list article adding article line fields: group and material codes, price, units,
 * unit conversion, planned delivery, target quantity, four unnamed text fields and an error flag.
 */
using DrabeTia.Core.Helpers;

namespace DrabeTia.Core.Models.Old
{
    public class SapArticleInfo : PTPriceArticleInfo
    {
        public string GrNo { get; set; }
        public string MaterialCode { get; set; }
        public string VendorMaterialCode { get; set; }
        /// <summary>
        /// Starts as an empty string rather than null, so the getter's SubRange call has a string
        /// to work on before any value is set.
        /// </summary>
        private string _shortDescription = "";
        /// <summary>
        /// The setter stores the full value, while every read passes it through SubRange(0, 40), so
        /// the value read back can differ from the value assigned.
        /// </summary>
        public string ShortDescription
        {
            get => _shortDescription.SubRange(0, 40);
            set => _shortDescription = value;
        }
        public string OrdPriceUnit { get; set; }
        public double NetPrice { get; set; }
        public double QuantityConversion { get; set; }
        public string OrderingUnit { get; set; }
        public double PlannedDelivery { get; set; }
        public string Unknown1 { get; set; }
        public string Unknown2 { get; set; }
        public string Unknown3 { get; set; }
        public string Unknown4 { get; set; }
        public string ActiveCode { get; set; }
        public double TargetQuantity { get; set; }
        public bool ErrorInArticleInfo { get; set; }
    }
}
