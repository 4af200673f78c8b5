namespace DrabeTia.Core.Models
{
    /// <summary>
    /// Chapter of Economy
    /// Calculate measures of the RalteVio Analysis
    /// </summary>
    public class PTRaltevioModel
    {
        /// <summary>
        /// Company name
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// Year of the quantity
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// Fixed Assets for a certain year
        /// </summary>
        public int FixedAssets { get; set; }

        /// <summary>
        /// Current Assets for a certain year
        /// </summary>
        public int CurrentAssets { get; set; }

        /// <summary>
        /// Operating Income for a certain year
        /// </summary>
        public int OperatingIncome { get; set; }

        /// <summary>
        /// Operating Expenses for a certain year
        /// </summary>
        public int OperatingExpenses { get; set; }

        /// <summary>
        /// Non Operating Income for a certain year
        /// </summary>
        public int NonOperatingIncome { get; set; }
    }
}
