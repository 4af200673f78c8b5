using DrabeTia.Core.Models;

namespace DrabeTia.Core.Helpers;

internal interface IPTSumInternal
{
    /// <summary>
    /// This interface exposes setters for weights that other code only reads.
    /// </summary>
    double TotalOriginalWeight { get; set; }
    double TotalUnlockedWeight { get; set; }
    double NormalizedWeight { get; set; }
    /// <summary>
    /// The mandatory flags are read-only here, so they are derived rather than assigned.
    /// </summary>
    bool AllMandatoryDemandsMet { get; }
    bool IsMandatory { get; }
    EWeightType WeightType { get; }
}
