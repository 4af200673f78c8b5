namespace DrabeTia.Wpf.Styles
{
    /// <summary>
    /// Styling constants in the <see cref="LiveCharts"/> series. This is because Charts do not include binding capabilities.
    /// </summary>
    public static class WpfChartConstants
    {
        /// <summary>
        /// Collection of padding between columns (pixels). 
        /// This is the Amount of padding between columns within the same label, setting AxisColumnPadding will override this value.
        /// </summary>
        public static readonly double ColumnPadding = 5;

        /// <summary>
        /// Minimum width of a column (pixels).
        /// </summary>
        public static readonly double MinStapleWidth = 15;
    }
}
