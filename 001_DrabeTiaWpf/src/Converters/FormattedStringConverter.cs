using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core;

namespace DrabeTia.Wpf.Converters;

/// <summary>
///     Converts a string format and its parameters to formatted string
///     using current locale. String format should be located at 
///     index 0 and its parameters on the remaining indices, 
///     e.g. ["{0} {1}", "Hello", "World!"] => "Hello World!".
/// </summary>
public class FormattedStringConverter : IMultiValueConverter
{
    public object Convert(object[] someValues, Type aTargetType, object aParameter, CultureInfo aCulture)
    {
        if (someValues.IsNullOrEmpty())
        {
            return Binding.DoNothing;
        }

        // A first value that is not a string, for example one that is not yet bound, leaves the
        // target unchanged.
        if (someValues[0] is not string format)
        {
            return Binding.DoNothing;
        }

        object[] parameters = Array.Empty<object>();

        // A second value that is a collection supplies all the arguments, and any later values are
        // ignored. Otherwise every value after the format string becomes an argument.
        if (someValues.Length > 1)
        {
            if (someValues[1] is ObservableCollection<object> objectParameters)
            {
                parameters = objectParameters.ToArray();
            }
            else if (someValues[1] is ObservableCollection<string> stringParameters)
            {
                parameters = stringParameters.ToArray();
            }
            else
            {
                int length = someValues.Length - 1;
                parameters = new object[length];
                Array.Copy(someValues, 1, parameters, 0, length);
            }
        }
        
        // Formatting uses the user's locale from the language manager, not the culture passed in
        // by the binding. Placeholders beyond the number of arguments throw a FormatException.
        return string.Format(Root.Instance.LanguageManager.UserLocale, format, parameters);
    }

    public object[]? ConvertBack(object aValue, Type[]? someTargetTypes, object? aParameter, CultureInfo? aCulture)
    {
        throw new NotImplementedException();
    }
}
