/*
 * Read-only totals of a weighting: original and rebalanced weights, total and normalized sums, and
 * mandatory-demand flags.
 */
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.Old;

namespace DrabeTia.Core.Helpers;

public interface ISum
{
    double TotalOriginalWeight { get; }
    double RebalancedWeight { get; }
    double TotalSum { get; }
    double NormalizedSum { get; }
    bool AllMandatoryDemandsMet { get; }
    bool IsMandatory { get; }
    EWeightRecalculation WeightRecalculation { get; }
}
