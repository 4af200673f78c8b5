namespace DrabeTia.Wpf.Styles
{
    using LiveCharts.Wpf;
    using DrabeTia.Core.Styles;
    using DrabeTia.Wpf.Helpers;

    /// <summary>
    /// Collection of chart color series.
    /// </summary>
    public static class WpfColorSeries
    {
        /// <summary>
        /// Monochromatic blue series
        /// </summary>
        public static readonly ColorsCollection MonoBlue = WpfColorHelpers.CreateColorsCollection(PTColorSeries.MonoBlue);

        /// <summary>
        /// Demand- and policy documents.
        /// </summary>
        public static readonly ColorsCollection DemandAndPolicyDocumentsSeries = WpfColorHelpers.CreateColorsCollection(PTColorSeries.DemandAndPolicyDocumentsSeries);

        /// <summary>
        /// Functional Demand documents
        /// </summary>
        public static readonly ColorsCollection FunctionalDemandDocumentsSeries = WpfColorHelpers.CreateColorsCollection(PTColorSeries.FunctionalDemandDocumentsSeries);

        /// <summary>
        /// Price Lists
        /// </summary>
        public static readonly ColorsCollection PriceListsSeries = WpfColorHelpers.CreateColorsCollection(PTColorSeries.PriceListsSeries);

        /// <summary>
        /// Tenderer/Supplier companties.
        /// </summary>
        public static readonly ColorsCollection CompaniesSeries = WpfColorHelpers.CreateColorsCollection(PTColorSeries.CompaniesSeries);
    }
}
