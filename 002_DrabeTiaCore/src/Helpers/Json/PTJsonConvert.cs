namespace DrabeTia.Core.Helpers.Json
{
    using System.Diagnostics.CodeAnalysis;

    using JetBrains.Annotations;
    using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

    using global::Newtonsoft.Json;

    /// <summary>
    /// Thin wrappers around JsonConvert that always pass DefaultSettings. That property must be
    /// assigned before first use, because nothing here gives it a value.
    /// </summary>
    public static class PTJsonConvert
    {
        /// <summary>
        /// Setting this replaces the settings for every caller in the process.
        /// </summary>
        [NotNull]
        [SuppressMessage("ReSharper", "AutoPropertyPolicy")]
        public static JsonSerializerSettings DefaultSettings { get; set; }

        /// <summary>
        /// Creates a JSON string from a .NET Object, using the default JSON serializer settings.
        /// The serialized object is by default not indented.
        /// </summary>
        /// <param name="aValue">The object from which to gather information</param>
        /// <returns>A string that is in JSON format</returns>
        public static string SerializeObject([CanBeNull] object aValue)
            => JsonConvert.SerializeObject(aValue, DefaultSettings);

        /// <summary>
        /// Creates a JSON string from a .NET Object, using the default JSON serializer settings.
        /// </summary>
        /// <param name="aValue">The object from which to gather information</param>
        /// <param name="someFormatting"> Indicates whether the output should be indented. </param>
        /// <returns>A string that is in JSON format</returns>
        public static string SerializeObject([CanBeNull] object aValue, Formatting someFormatting)
            => JsonConvert.SerializeObject(aValue, someFormatting, DefaultSettings);

        /// <summary>
        /// Creates a JSON string from a .NET Object, using the default JSON serializer settings.
        /// </summary>
        /// <param name="aValue">The object from which to gather information</param>
        /// <param name="aType"> The type of the value being converted. </param>
        /// <returns>A string that is in JSON format</returns>
        public static string SerializeObject([CanBeNull] object aValue, [NotNull] System.Type aType)
            => JsonConvert.SerializeObject(aValue, aType, DefaultSettings);

        /// <summary>
        /// Creates a JSON string from a .NET Object, using the specified formatting, using the default JSON serializer settings.
        /// </summary>
        /// <param name="aValue">The object from which to gather information</param>
        /// <param name="someFormatting"> Indicates whether the output should be indented. </param>
        /// <param name="aType"> The type of the value being converted. </param>
        /// <returns>A string that is in JSON format</returns>
        public static string SerializeObject([CanBeNull] object aValue, [NotNull] System.Type aType, Formatting someFormatting)
            => JsonConvert.SerializeObject(aValue, aType, someFormatting, DefaultSettings);

        /// <summary>
        /// Deserializes a JSON string to a .NET Object, using the default JSON serializer settings.
        /// </summary>
        /// <param name="aValue">The object to be deserialized. </param>
        /// <returns>The deserialized object from the Json string.</returns>
        public static object DeserializeObject(string aValue)
            => JsonConvert.DeserializeObject(aValue, DefaultSettings);

        /// <summary>
        /// Deserializes a JSON string to a .NET Object, using the default JSON serializer settings.
        /// </summary>
        /// <param name="aValue">The object to be deserialized. </param>
        /// <param name="aType"> The type of the value being converted. </param>
        /// <returns>The deserialized object from the Json string.</returns>
        public static object DeserializeObject(string aValue, [NotNull] System.Type aType)
            => JsonConvert.DeserializeObject(aValue, aType, DefaultSettings);

        /// <summary>
        /// Deserializes a JSON string to a .NET Object.
        /// </summary>
        /// <param name="aValue">The object to be deserialized. </param>
        /// <returns>The deserialized object from the Json string.</returns>
        public static T DeserializeObject<T>(string aValue)
            => JsonConvert.DeserializeObject<T>((string)aValue, DefaultSettings);
    }
}
