/*
 * Colors each tab with its own slice of a shared gradient. The bound values are the TabControl,
 * the tab's item and a LinearGradientBrush. The result is a solid brush in the gradient's color at
 * the centre of that tab's share, blended between the two surrounding stops in sRGB or scRGB
 * according to the brush's interpolation mode.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace DrabeTia.Wpf.Converters
{
	public class TabBackgroundColorConverter : IMultiValueConverter
	{
		public object Convert(object[] someValues, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCultureInfo)
		{
			var tabControl = someValues[0] as TabControl;
			var index = tabControl != null ? tabControl.Items.IndexOf(someValues[1]) : -1;
			var amountTabs = tabControl != null ? tabControl.Items.Count : 0;
			var selectedGradientBrush = someValues[2] as LinearGradientBrush;
			// Magenta is returned when the control or brush is missing, when there are fewer than
			// two tabs, or when the interpolation mode matches neither branch.
			var tabBackgroundColor = Colors.Magenta;
			if (tabControl != null && selectedGradientBrush != null && amountTabs > 1)
			{
				//Taking the end index of the first half of the tab and the starting index of the second half of the tab
				//With the gradient stops we can calculate the correct result.
				//Once a range is determined the value can be interpolated
				var samplingPoint = (index + 0.5) / amountTabs;
				// The sample point is the tab's centre as a fraction; index 1 of 4 tabs gives (1 +
				// 0.5) / 4 = 0.375. The start stop is the last stop at or before it, and the end
				// stop is the first at or after it.
				var startStop = selectedGradientBrush.GradientStops
					.Where(n => (n.Offset <= samplingPoint)).OrderBy(n => n.Offset).Last();
				var startColor = startStop.Color;

				var stopStop = selectedGradientBrush.GradientStops
					.Where(n => (n.Offset >= samplingPoint)).OrderBy(n => n.Offset).First();
				var stopColor = stopStop.Color;

				var range = stopStop.Offset - startStop.Offset;
				// With stops at 0 and 0.5 the weight is 0.375 / 0.5 = 0.75. If both stops sit at
				// the sample, range 0 gives weight 0 and the start color.
				var weight = range > 0 ? (samplingPoint - startStop.Offset) / range : 0;
				
				if (selectedGradientBrush.ColorInterpolationMode == ColorInterpolationMode.SRgbLinearInterpolation)
				{
					// The byte cast truncates; alpha 0 to 200 at weight 0.75 gives 150.
					tabBackgroundColor.A = (byte)(startColor.A * (1 - weight) + stopColor.A * weight);
					tabBackgroundColor.R = (byte)(startColor.R * (1 - weight) + stopColor.R * weight);
					tabBackgroundColor.G = (byte)(startColor.G * (1 - weight) + stopColor.G * weight);
					tabBackgroundColor.B = (byte)(startColor.B * (1 - weight) + stopColor.B * weight);
				}
				else if (selectedGradientBrush.ColorInterpolationMode == ColorInterpolationMode.ScRgbLinearInterpolation)
				{
					tabBackgroundColor.ScA = (float)(startColor.ScA * (1 - weight) + stopColor.ScA * weight);
					tabBackgroundColor.ScR = (float)(startColor.ScR * (1 - weight) + stopColor.ScR * weight);
					tabBackgroundColor.ScG = (float)(startColor.ScG * (1 - weight) + stopColor.ScG * weight);
					tabBackgroundColor.ScB = (float)(startColor.ScB * (1 - weight) + stopColor.ScB * weight);
				}
			}
			return new SolidColorBrush(tabBackgroundColor);
		}

		public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, System.Globalization.CultureInfo aCulture)
		{
			throw new NotSupportedException();
		}
	}
}
