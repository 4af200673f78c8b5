/*
 * Turns a numeric value into a brush on a green, yellow and red gradient, placed by its position
 * within an integer range passed as the parameter "low|high". Values at the low end are green, the
 * midpoint is yellow, and values at the high end are red. A value or parameter that does not parse
 * as integers yields yellow.
 */
using System;
using System.Windows.Data;
using System.Globalization;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;

namespace DrabeTia.Wpf.Converters
{
    public class ColorCodeValueConverter : IValueConverter
    {
        private Color _red = Color.FromRgb(255, 0, 0);
        private Color _green = Color.FromRgb(0, 255, 0);
        private Color _yellow = Color.FromRgb(255, 255, 0);

        public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            int val;
            if (int.TryParse(aValue.ToString(), out val))
            {
                string[] param = (aParameter.ToString()).Split('|');
                int lowestVal, highestVal;
                if (int.TryParse(param[0], out lowestVal) && int.TryParse(param[1], out highestVal))
                {
                    double totalRange = highestVal - lowestVal;
                    double valRange = val - lowestVal;
                    // Both operands are doubles, so the ratio keeps its fraction; for example,
                    // parameter "0|100" and value 25 give 0.25.
                    double valPercentage = valRange / totalRange;
                    if (valPercentage == 0.5) 
                    {
                        return new SolidColorBrush(_yellow);
                    }
                    else if (valPercentage < 0.5)
                    {
                        // Below the midpoint, green stays full and red rises from 0: a ratio of
                        // 0.25 gives 0.25*510 = 127, so the brush is (127, 255, 0).
                        int r2gVal = (int)(valPercentage * 255 * 2);
                        return new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)r2gVal, (byte)255, (byte)0));
                    }
                    else if (valPercentage > 0.5)
                    {
                        valPercentage = valPercentage - 0.5;
                        // Above the midpoint, red stays full and green falls: 0.75 becomes 0.25,
                        // and 255 - 127.5 truncates to 127, giving (255, 127, 0).
                        int r2gVal = (int)(255 - valPercentage * 255 * 2);
                        return new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)255, (byte)r2gVal, (byte)0));
                    }
                }
                // A ratio that matches none of the comparisons ends here as yellow, for example
                // NaN from a zero-width range with the value at its lower bound.
                return new SolidColorBrush(_yellow);
            }
            else
            {
                return new SolidColorBrush(_yellow);
            }
        }
        public object ConvertBack(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            return null;
        }
    }
}
