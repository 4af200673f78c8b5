/*
 * Weight recalculation modes of the old model, serialized by name.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace DrabeTia.Core.Models.Old;

[JsonConverter(typeof(StringEnumConverter))]
public enum EWeightRecalculation
{
    Implicit,
    Explicit,
    Locked
}
