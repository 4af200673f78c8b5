/*
 * Turns a fraction into a percent label string, offered both as a method and as a delegate for
 * chart label formatters.
 */
using System;

namespace DrabeTia.Wpf.Helpers
{
    public static class ChartHelpers
    {
        public static Func<double, string> FormatPercentFactorLabelFunc => FormatPercentFactorLabel;

        public static string FormatPercentFactorLabel(double aPercentValue)
        {
            // Scales and rounds to two decimals, so 0.1234 becomes "12.34%"; ToString uses the
            // current culture's decimal separator.
            var roundedPercentValue = Math.Round(aPercentValue * 100d, 2);

            return roundedPercentValue.ToString() + "%";
        }
    }
}
