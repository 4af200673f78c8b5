/*
 * How a weight was set, serialized by name in JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrabeTia.Core.Models;

[JsonConverter(typeof(StringEnumConverter))]
public enum EWeightType
{
    Automatic,
    InternallySet,
    UserSet
}
