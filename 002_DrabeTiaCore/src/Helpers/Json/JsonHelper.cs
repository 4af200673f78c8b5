using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace DrabeTia.Core.Helpers.Json
{
    using System.Diagnostics.CodeAnalysis;

    using JetBrains.Annotations;
    using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

    using DrabeTia.Core.Interfaces;

    public class JsonHelper : IGetRoot
    {
        [NotNull]
        public IRoot Root { get; }

        [SuppressMessage("ReSharper", "NotNullMemberIsNotInitialized")]
        public JsonHelper(IRoot aRoot)
        {
            this.Root = aRoot;
        }

        /// <summary>
        /// Finds all JTokens within an object that matches a JSON query path,
        /// and are dereferenced from a specified JSON object.
        /// </summary>
        /// <typeparam name="T">The type of the element</typeparam>
        /// <param name="anObject">The object to read from</param>
        /// <param name="anArrayPropertyName">The name of the array in which the children should be looked for</param>
        /// <param name="aFormatHandlingType">Represents the type of type name format</param>
        /// <returns>An enumerated collection of matching JTokens</returns>
        public IEnumerable<JToken> FindAllWithTypeInArray<T>(JObject anObject, string anArrayPropertyName, TypeNameAssemblyFormatHandling aFormatHandlingType)
        {
            // The type name is built with the same assembly format as the serializer that wrote
            // $type, so the filter string compares equal.
            var aTypeName = Newtonsoft.Json.ReflectionUtils.GetTypeName(typeof(T), aFormatHandlingType, null);

            // The arguments are inserted unescaped into a JSONPath filter. A quote in a name or
            // value changes the query. $.. searches every depth.
            var tmpQueryPath = $"$..{anArrayPropertyName}[?(@.$type == '{aTypeName}')]";

            return anObject.SelectTokens(tmpQueryPath);
        }

        /// <summary>
        /// Finds all JTokens within an object that matches a JSON query path,
        /// and are dereferenced from a specified JSON object.
        /// </summary>
        /// <param name="anObject">The object to read from</param>
        /// <param name="anArrayPropertyName">The name of the array in which the children should be looked for</param>
        /// <param name="aPropertyName">The JSON path of the sought property</param>
        /// <param name="aPropertyValue">The sought property value</param>
        /// <returns>An enumerated collection of matching JTokens</returns>
        public IEnumerable<JToken> FindAllWithTypeInArray(JObject anObject, string anArrayPropertyName, string aPropertyName, string aPropertyValue)
        {
            var tmpQueryPath = $"$..{anArrayPropertyName}[?(@.{aPropertyName} == '{aPropertyValue}')]";

            return anObject.SelectTokens(tmpQueryPath);
        }

        /// <summary>
        /// Attempts to read a string property from the JOject
        /// </summary>
        /// <param name="anObject">The JObject to read from</param>      
        /// <param name="aPropertyName">The JSON path of the sought property</param>
        /// <param name="aPropertyValue">The sought property value</param>
        /// <returns>Whether the specified property could be found in the object</returns>
        public bool TryReadProperty(JObject anObject, string aPropertyName, out string aPropertyValue)
        {
            // aPropertyName is evaluated as a JSON path, not only as a plain name. A token that
            // exists but holds null still returns true, with a null value.
            var aVal = anObject.SelectToken(aPropertyName);
            if (aVal != null)
            {
                aPropertyValue = aVal.ToObject<string>();
                return true;
            }

            aPropertyValue = null;
            return false;
        }

        /// <summary>
        /// Attempts to read an int? property from the JOject
        /// </summary>
        /// <param name="anObject">The JObject to read from</param>      
        /// <param name="aPropertyName">The JSON path of the sought property</param>
        /// <param name="aPropertyValue">The sought property value</param>
        /// <returns>Whether the specified property could be found in the object</returns>
        public bool TryReadProperty(JObject anObject, string aPropertyName, out int? aPropertyValue)
        {
            var aVal = anObject.SelectToken(aPropertyName);
            if (aVal != null)
            {
                // ToObject throws when the token cannot be converted to an int.
                aPropertyValue = aVal.ToObject<int?>();
                return true;
            }

            aPropertyValue = null;
            return false;
        }
    }
}
