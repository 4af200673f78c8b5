/*
 * Converts an enum value, an int or an enum-name string into T. Results that are neither defined
 * members nor flag combinations are rejected. ConvertBack always throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters;

public class EnumValueConverter<T>: IValueConverter
    where T: Enum, new()
{
    public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
    {
        T result;

        if (aValue is Enum enumValue)
        {
            // Unboxing through object throws InvalidCastException when the value is an enum of
            // another type.
            result = (T)(object)enumValue;
        }
        else if (aValue is int value)
        {
            result = (T)Enum.ToObject(typeof(T), value);
        }
        else if (aValue is string stringValue)
        {
            // Enum.Parse here is case-sensitive and throws on unknown names. It also accepts
            // numeric strings and comma-separated names.
            result = (T)Enum.Parse(typeof(T), stringValue);
        }
        else
        {
            throw new ArgumentException("Unhandled type");
        }

        // A flags combination prints as names such as "A, B", so it passes. An undefined number
        // such as 42 prints as "42" and throws.
        if (!Enum.IsDefined(typeof(T), result) && !result.ToString().Contains(","))
        {
            throw new InvalidOperationException($"{aValue} is not an underlying value of the <T> enumeration.");
        }

        return result;
    }

    public object ConvertBack(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
    {
        throw new NotImplementedException();
    }
}
