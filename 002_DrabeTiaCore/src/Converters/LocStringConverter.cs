/*
 * Makes Json.NET store a LocString as a bare JSON string holding its BaseString, and read it back
 * from a string token.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrabeTia.Core.Models;
using System;

namespace DrabeTia.Core.Converters
{
    /// <summary>
    /// A converter to handle <see cref="LocString"/> conversions, like skipping its additional properties
    /// </summary>
    public class LocStringConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter aWriter, object aValue, JsonSerializer aSerializer)
        {
            if (aValue is LocString locString)
            { 
                // No other member of LocString is written, and a value that is not a LocString
                // produces no output at all.
                var jValue = new JValue(locString.BaseString);
                jValue.WriteTo(aWriter);
            }
        }

        public override object ReadJson(JsonReader aReader, Type anObjectType, object anExistingValue, JsonSerializer serializer)
        {
            // Any token that is not a string, including null or a number, throws JsonException.
            if (aReader.ValueType != typeof(string))
            {
                throw new JsonException("Unrecognised JsonToken when deserializing LocString");
            }

            return new LocString(aReader.Value.ToString());
        }

        public override bool CanConvert(Type anObjectType)
        {
            // This is an exact type match, so types derived from LocString are not claimed.
            return anObjectType == typeof(LocString);
        }
    }
}
