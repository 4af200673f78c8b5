namespace DrabeTia.Core.ViewModels.PTViewModels.Charts
{
    /// <summary>
    /// The demonstration results charts, on fixed sample data.
    /// </summary>
    public class DemoResultsSummaryViewModel : ViewModelBase
    {
        public TotalEvaluationScoreCostPrioViewModel TotalEvaluationScoreCostPrio { get; } = new();

        public TotalEvaluationScorePerformancePrioViewModel TotalEvaluationScorePerformancePrio { get; } = new();
    }
}
