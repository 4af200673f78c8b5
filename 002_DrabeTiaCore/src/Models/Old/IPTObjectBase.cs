/*
 * Old model base: type tag, settable weight and recalculation mode, mandatory flag and metadata
 * string, serialized by reference.
 */
using DrabeTia.Core.Models;
using Newtonsoft.Json;

namespace DrabeTia.Core.Models.Old;

[JsonObject(IsReference = true)]
public interface IPTObjectBase
{
    EPtTypes Type { get; }
    double Weight { get; set; }
    EWeightRecalculation WeightRecalculation { get; set; }
    bool Mandatory { get; }    
    string? MetaInfo { get; set; }
}
