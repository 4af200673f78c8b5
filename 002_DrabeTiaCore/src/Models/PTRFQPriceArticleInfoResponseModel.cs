using System;

namespace DrabeTia.Core.Models
{
    /// <summary>
    /// A supplier's answer for one price-list article, with extra scoring values.
    /// </summary>
    public class PTRFQPriceArticleInfoResponseModel : PTRFQResponseModel
    {
        public string LineItemText { get; set; }
        public decimal? NetPrice { get; set; }
        public string OrderingPriceUnit { get; set; }
        public string OrderingUnit { get; set; }
        public int PlannedDelivery { get; set; }
        public double QuantityConversion { get; set; }
        public string Text { get; set; }
        public string VendorMaterialNumber { get; set; }



        public override EPTTypes Type => EPTTypes.RFQPriceArticleInfoResponseModel;

        /// <summary>
        /// Scoring logic. How much the value of this response is worth.
        /// </summary>
        public double Weight { get; set; } = double.NaN;

        /// <summary>
        /// Scoring logic. 
        /// Calculated when scoring.
        /// </summary>
        public double FigureOfMerit { get; set; }

        /// <summary>
        /// Scoring logic. 
        /// Calculated when scoring.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public double NormalizationFactor { get; set; }

        /// <summary>
        /// Scoring logic. 
        /// Calculated when scoring.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public double EvaluationValue { get; set; }

        internal PTRFQPriceArticleInfoResponseModel(int anId, int aCompanyId) 
            : base(anId, aCompanyId)
        {
        }

    }
}
