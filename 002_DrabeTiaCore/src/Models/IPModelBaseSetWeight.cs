/*
 * Settable counterparts of IPTModelBase's Weight, WeightType and WeightIsLocked.
 */
namespace DrabeTia.Core.Models;

public interface IPModelBaseSetWeight
{
    double Weight { get; set; }
    EWeightType WeightType { get; set; }
    bool WeightIsLocked { get; set; }
}
