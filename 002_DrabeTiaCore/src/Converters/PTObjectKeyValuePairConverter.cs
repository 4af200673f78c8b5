/*
 * Stores two kinds of KeyValuePair as a single-property JSON object: the property name is the key
 * and the property value is the pair's value. ReadJson walks the tokens by hand and requires
 * exactly one property, throwing JsonException with the formatted message on any other layout.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.Old;
using System;
using System.Collections.Generic;

namespace DrabeTia.Core.Converters
{
    /// <summary>
    /// A converter to deserialize <see cref="KeyValuePair{TKey, TValue}"/> where TKey is a string and
    /// TValue is a <see cref="IPTObjectBase"/>
    /// </summary>
    public class PTObjectKeyValuePairConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter aWriter, object aValue, JsonSerializer aSerializer)
        {
            var dataType = aValue.GetType();
            if (aValue is KeyValuePair<string, IPTObjectBase> stringTypeAsPTModelBase)
            {
                // A string/IPTObjectBase pair becomes {"key": value}, with the value serialized
                // through aSerializer so its settings and converters apply.
                var jObject = new JObject();
                jObject.Add(stringTypeAsPTModelBase.Key, JToken.FromObject(stringTypeAsPTModelBase.Value, aSerializer));
                jObject.WriteTo(aWriter);
            }
            
            if (aValue is KeyValuePair<LocString, double> locStringTypeAsDouble)
            {
                var jObject = new JObject();
                // For a LocString key, the key is serialized first and the text of the resulting
                // token becomes the property name, as in {"Weight": 0.5}.
                jObject.Add(JToken.FromObject(locStringTypeAsDouble.Key, aSerializer).ToString(), locStringTypeAsDouble.Value);
                jObject.WriteTo(aWriter);
            }
        }

        public override object ReadJson(JsonReader aReader, Type anObjectType, object anExistingValue, JsonSerializer aSerializer)
        {
            if (aReader.TokenType != JsonToken.StartObject)
            {
                throw new JsonException(string.Format(KeyValuePairDeserializationError, anObjectType));
            }

            // Moves from StartObject to the first token inside; an empty object {} fails the
            // PropertyName check.
            aReader.Read();
            if (aReader.TokenType != JsonToken.PropertyName)
            {
                throw new JsonException(string.Format(KeyValuePairDeserializationError, anObjectType));
            }

            if (anObjectType == typeof(KeyValuePair<LocString, double>))
            {
                // The key is deserialized from the property-name token itself.
                var key = aSerializer.Deserialize<LocString>(aReader);
                if (key == null) { throw new JsonException(string.Format(KeyValuePairDeserializationError, "KeyValuePair<LocString, double>")); }

                // The value must come back as a double. Json.NET reads an integer literal such as
                // 5 as Int64, so only a value written like 5.0 passes.
                aReader.Read();
                if (aReader.ValueType != typeof(double))
                {
                    throw new JsonException(string.Format(KeyValuePairDeserializationError, "KeyValuePair<LocString, double>"));
                }
                var value = (double)aReader.Value;

                aReader.Read();
                // A second property, or anything else before the closing brace, is rejected.
                if (aReader.TokenType != JsonToken.EndObject) { throw new JsonException(string.Format(KeyValuePairDeserializationError, "KeyValuePair<LocString, double>")); }

                return new KeyValuePair<LocString, double>(key, value);
            }

            if (anObjectType == typeof(KeyValuePair<string, IPTObjectBase>))
            {
                var key = aReader.Value.ToString();
                if (string.IsNullOrEmpty(key)) { throw new JsonException(string.Format(KeyValuePairDeserializationError, "KeyValuePair<string, IPTObjectBase>")); }

                aReader.Read();
                if (aReader.TokenType != JsonToken.StartObject)
                {
                    throw new JsonException(string.Format(KeyValuePairDeserializationError, "KeyValuePair<string, IPTObjectBase>"));
                }

                // Deserializing the value leaves the reader on the value's own closing brace, so
                // the following Read has to land on the pair's EndObject.
                var value = aSerializer.Deserialize<IPTObjectBase>(aReader);

                aReader.Read();
                if (aReader.TokenType != JsonToken.EndObject) { throw new JsonException(string.Format(KeyValuePairDeserializationError, "KeyValuePair<string, IPTObjectBase>")); }

                return new KeyValuePair<string, IPTObjectBase>(key, value);
            }
            
            return null;
        }

        public override bool CanConvert(Type anObjectType)
        {
            // This check names KeyValuePair<string, IPTObjectBase>, the pair ReadJson and WriteJson
            // handle.
            return (typeof(KeyValuePair<string, IPTObjectBase>).IsAssignableFrom(anObjectType)) ||
                (typeof(KeyValuePair<LocString, double>).IsAssignableFrom(anObjectType));
        }

        /// <summary>
        /// Format pattern for every error in this class; {0} receives the target type or a type
        /// name.
        /// </summary>
        private static readonly string KeyValuePairDeserializationError = "Unrecognised JsonToken when deserializing {0}";
    }
}
