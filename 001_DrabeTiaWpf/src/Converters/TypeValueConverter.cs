/*
 * Creates an object of the type given in the converter parameter and passes the multi-binding's
 * values as its constructor arguments. This lets a binding construct an instance from bound data.
 * While any argument is unset, no constructor runs.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class TypeValueConverter : IMultiValueConverter
    {
        #region Interface Implementations

        public object Convert(
            object[] someConstructorArgs,
            Type     aTargetType,
            object   aValueConverterType,
            CultureInfo aCulture)
        {
            Type type;

            // The parameter may be a Type or a type name. Type.GetType finds a name without an
            // assembly qualifier only in the calling assembly or the core library. If it finds
            // nothing it returns null, and the later IsValueType or CreateInstance call then
            // throws.
            if (aValueConverterType is Type valueConverterType)
            {
                type = valueConverterType;
            }
            else if (aValueConverterType is string valueConverterTypeName)
            {
                type = Type.GetType(valueConverterTypeName);
            }
            else
            {
                throw new ArgumentException("aValueConverterType must be a Type or fully qualified Type name");
            }

            bool args_has_unset = false;

            foreach (object arg in someConstructorArgs)
            {
                if (arg == DependencyProperty.UnsetValue)
                {
                    args_has_unset = true;
                    break;
                }
            }

            // When an argument is unset, value types get their default, such as 0 for int, and
            // reference types get null.
            if (args_has_unset)
            {
                if (type.IsValueType)
                {
                    return Activator.CreateInstance(type); // return default of value type
                }

                return null;
            }

            // Activator picks the constructor that matches the runtime types of the values. If
            // none matches, it throws MissingMethodException.
            return Activator.CreateInstance(type, someConstructorArgs);
        }


        public object[] ConvertBack(
            object    aValue,
            Type[] someTargetTypes,
            object      aValueConverterType,
            CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
