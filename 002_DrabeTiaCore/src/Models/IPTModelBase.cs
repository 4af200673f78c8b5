/*
 * Read-only members common to models: type tag, unique ID, title, applicability and RFQ flags,
 * weight settings, mandatory flag and metadata. Newtonsoft serializes implementations by
 * reference.
 */
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.PTViewModels;
using Newtonsoft.Json;

namespace DrabeTia.Core.Models;

[JsonObject(IsReference = true)]
public interface IPTModelBase
{
    EPTTypes Type { get; }
    int PTUniqueID { get; }
    string Title { get; }
    bool IsApplicable { get; }
    bool IsPartOfRFQ { get; }
    double Weight { get; }
    EWeightType WeightType { get; }
    bool WeightIsLocked { get; }
    bool IsMandatory { get; }
    List<IMetaInfo> MetaInfo { get; }
}
