using DrabeTia.Core.Converters.AppSettings;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Security.Policy;
using System.Xml.Serialization;

namespace DrabeTia.Core.Models.AppSettings
{
    /// <summary>
    /// A JSON value holder that may contain either a virtual value or an actual value.
    /// </summary>
    [TypeConverter(typeof(JsonValueTypeConverter))]
    [SettingsSerializeAs(SettingsSerializeAs.String)]
    public class JsonValue
    {
        /// <summary>
        /// Type and Value, together with ValueTypeString and ValueJson, are read and written
        /// through JsonValueTypeConverter, which stores the setting as a string.
        /// </summary>
        public string Type { get; set; }
        public object Value { get; set; }
        public bool IsVirtual { get; set; }

        public string ValueTypeString { get; set; }
        public string ValueJson { get; set; }
    }
}
