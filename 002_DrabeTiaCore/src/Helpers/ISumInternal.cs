/*
 * Adds setters to ISum's totals for internal code, plus NormalizedWeight and TotalOriginalSum,
 * which ISum lacks.
 */
namespace DrabeTia.Core.Helpers;

internal interface ISumInternal : ISum
{
    double TotalOriginalWeight { get; set; }
    double RebalancedWeight { get; set; }
    double NormalizedWeight { get; set; }
    double TotalOriginalSum { get; set; }
    double NormalizedSum { get; set; }
}
