/*
 * Converts a settings string that holds a JSON object with "Type" and "Value" properties into a
 * JsonValue, and turns any value back into compact JSON text. On reading, the type name is kept as
 * text and the value stays an unparsed JSON fragment rather than a typed object.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.AppSettings;

namespace DrabeTia.Core.Converters.AppSettings
{
    public class JsonValueTypeConverter : TypeConverter
    {
        public JsonValueTypeConverter() { }

        public override bool CanConvertFrom(ITypeDescriptorContext aContext, Type aSourceType)
        {
            return aSourceType == typeof(string) || base.CanConvertFrom(aContext, aSourceType);
        }
        public override bool CanConvertTo(ITypeDescriptorContext aContext, Type aDestinationType)
        {
            return aDestinationType == typeof(string) || base.CanConvertTo(aContext, aDestinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext aContext, CultureInfo aCulture, object aValue)
        {
            // Null or empty text skips parsing and goes to the base converter, which throws
            // NotSupportedException for input it cannot handle.
            if (aValue is string str && !string.IsNullOrEmpty(str))
            {
                // The text is a Json Object with "Type" and "Value" properties
                JObject parsed = JObject.Parse(str);

                if (parsed != null)   // Json
                {
                    string typeString = parsed["Type"].ToString();
                    if (string.IsNullOrWhiteSpace(typeString))
                    {
                        throw new ArgumentException("Json Property \"Type\" required");
                    }

                    JsonValue jValue = new JsonValue();
                    jValue.ValueTypeString = typeString;
                    // The value is re-serialized without indentation. For {"Type":"Int32","Value":
                    // 42} this gives ValueTypeString "Int32" and ValueJson "42"; an object value
                    // keeps its braces.
                    jValue.ValueJson = parsed["Value"].ToString(Formatting.None);
                    return jValue;
                }
            }

            return base.ConvertFrom(aContext, aCulture, aValue);
        }
        public override object ConvertTo(ITypeDescriptorContext aContext, CultureInfo aCulture, object aValue, Type aDestinationType)
        {
            if (aDestinationType == typeof(string))
            {
                // Serializes aValue itself compactly with Json.NET, so the shape of the output
                // depends on how that type serializes.
                return JsonConvert.SerializeObject(aValue, Formatting.None);
            }

            return base.ConvertTo(aContext, aCulture, aValue, aDestinationType);
        }
    }
}
