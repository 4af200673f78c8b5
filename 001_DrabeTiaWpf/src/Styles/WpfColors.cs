namespace DrabeTia.Wpf.Styles
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Media;
    using DrabeTia.Core.Styles;
    using DrabeTia.Wpf.Helpers;

    /// <summary>
    /// Collection of WPF Colors.
    /// </summary>
    public static class WpfColors
    {
        /// <summary>Background for Summary tab </summary>
        public static readonly Brush BackgroundSummary = WpfColorHelpers.CreateSolidColorBrush(PTColors.BackgroundSummary);

        /// <summary>Background for Demand Document tab </summary>
        public static readonly Brush BackgroundDemandDocument = WpfColorHelpers.CreateSolidColorBrush(PTColors.BackgroundDemandDocument);

        /// <summary>Background for FunctionalDemand Document tab </summary>
        public static readonly Brush BackgroundFunctionalDemandDocument = WpfColorHelpers.CreateSolidColorBrush(PTColors.BackgroundFunctionalDemandDocument);

        /// <summary>Background for Price List tab. </summary>
        public static readonly Brush BackgroundPriceList = WpfColorHelpers.CreateSolidColorBrush(PTColors.BackgroundPriceList);

        // Common

        /// <summary>
        /// Line, text  and general UI color for dark green (primary)
        /// </summary>
        public static readonly Brush DarkGreen = WpfColorHelpers.CreateSolidColorBrush(PTColors.DarkGreen);

        /// <summary>
        /// Line, text  and general UI color for light green (primary)
        /// </summary>
        public static readonly Brush LightGreen = WpfColorHelpers.CreateSolidColorBrush(PTColors.LightGreen);

        /// <summary>
        /// Line, text  and general UI color for yellow (primary)
        /// </summary>
        public static readonly Brush Yellow = WpfColorHelpers.CreateSolidColorBrush(PTColors.Yellow);

        /// <summary>
        /// Line, text  and general UI color for orange (primary)
        /// </summary>
        public static readonly Brush Orange = WpfColorHelpers.CreateSolidColorBrush(PTColors.Orange);

        /// <summary>
        /// Line, text  and general UI color for darnk orange (primary)
        /// </summary>
        public static readonly Brush DarkOrange = WpfColorHelpers.CreateSolidColorBrush(PTColors.DarkOrange);

        /// <summary>
        /// Line, text  and general UI color for red (primary)
        /// </summary>
        public static readonly Brush Red = WpfColorHelpers.CreateSolidColorBrush(PTColors.Red);

        /// <summary>
        /// Line, text  and general UI color for black (primary)
        /// </summary>
        public static readonly Brush Black = WpfColorHelpers.CreateSolidColorBrush(PTColors.Black);

        /// <summary>
        /// Line, text  and general UI color for light grey (primary)
        /// </summary>
        public static readonly Brush LightGrey = WpfColorHelpers.CreateSolidColorBrush(PTColors.LightGrey);

        // Specific Colors

        /// <summary>
        /// A pricelist item has an invalid price.
        /// </summary>
        public static readonly Brush PriceInvalid = WpfColorHelpers.CreateSolidColorBrush(PTColors.Black);

        /// <summary>
        /// A pricelist item has no price.
        /// </summary>
        public static readonly Brush PriceNone = WpfColorHelpers.CreateSolidColorBrush(PTColors.LightGrey);

        /// <summary>
        /// A pricelist item has no score.
        /// </summary>
        public static readonly Brush NoScore = WpfColorHelpers.CreateSolidColorBrush(PTColors.LightGrey);

        /// <summary>
        /// Specific greys for shall demand compliance.
        /// </summary>
        public static readonly Brush[] ShallDemandCompliances = WpfColorHelpers.CreateBrushArray(PTColors.ShallDemandCompliances);

        /// <summary>
        /// Specific greys for should demand compliance.
        /// </summary>
        public static readonly Brush[] ShouldDemandCompliances = WpfColorHelpers.CreateBrushArray(PTColors.ShouldDemandCompliances);

        /// <summary>
        /// Specific greys for functional demand compliance.
        /// </summary>
        public static readonly Brush[] FunctionalDemandCompliances = WpfColorHelpers.CreateBrushArray(PTColors.FunctionalDemandCompliances);

        /// <summary>
        /// Mappings from doubles to brushes.
        /// </summary>
        public static readonly List<KeyValuePair<double, Brush>> PriceListItemScoreColorMap = WpfColorHelpers.CreateBrushMap(PTColors.PriceListItemScoreColorMap);
    }
}
