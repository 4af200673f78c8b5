/*
 * Lets bindings supply values of the WPF DatePickerFormat enum through the generic
 * EnumValueConverter.
 */
using System.Windows.Controls;

namespace DrabeTia.Wpf.Converters;

public class DatePickerFormatValueConverter : EnumValueConverter<DatePickerFormat>
{
}
