/*
 * Divides a TabControl's actual width evenly among its tabs: 600 over 4 tabs gives 150. A width of
 * 1 or less, or a missing control, gives 0.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
	public class TabSizeConverter : IMultiValueConverter
	{
		public object Convert(object[] someValues, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCultureInfo)
		{
			var tabControl = someValues[0] as TabControl;
			var size = tabControl != null ? tabControl.ActualWidth / tabControl.Items.Count : 0;
			return size <= 1 ? 0 : size;
		}

		public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, System.Globalization.CultureInfo aCulture)
		{
			throw new NotSupportedException();
		}
	}
}
