using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DrabeTia.Core.Styles;
using DrabeTia.Core.Types;

namespace DrabeTia.Core.ViewModels.PTViewModels.Charts
{
    /// <summary>
    /// Column chart of the score that each applicable document gives each visible supplier: one
    /// series a document, one point a supplier. All points of a series carry the document title as
    /// their Label, which the tooltip converter matches on.
    /// </summary>
    public class DividedSummaryPerSupplierViewModel : ViewModelBase
    {
        private readonly PTTenderResultsViewModel _tenderResults;
        private readonly ChartSeriesType _seriesType;
        private readonly bool _isWeighted;

        public DividedSummaryPerSupplierViewModel(PTTenderResultsViewModel aTenderResults)
            : this(aTenderResults, ChartSeriesType.Column)
        {
        }

        /// <summary>
        /// anIsWeighted gives each point the document's sub-score times the document weight, so that
        /// a supplier's points add up to its total score.
        /// </summary>
        protected DividedSummaryPerSupplierViewModel(PTTenderResultsViewModel aTenderResults, ChartSeriesType aSeriesType, bool anIsWeighted = false)
        {
            _tenderResults = aTenderResults;
            _seriesType = aSeriesType;
            _isWeighted = anIsWeighted;

            // New scores or another set of visible suppliers change the chart.
            PropertyChangedEventManager.AddHandler(aTenderResults, (aSender, someEventArgs) =>
            {
                NotifyPropertyChanged(nameof(Labels));
                NotifyPropertyChanged(nameof(Series));
            }, string.Empty);
        }

        private List<PTRespondingCompanyViewModel> Suppliers =>
            _tenderResults.FilteredRespondingCompanies.Cast<PTRespondingCompanyViewModel>().ToList();

        /// <summary>
        /// The supplier titles, in the order of the points.
        /// </summary>
        public List<string> Labels => Suppliers.Select(supplier => supplier.Title).ToList();

        public List<ChartSeriesViewModel> Series
        {
            get
            {
                var suppliers = Suppliers;
                var project = _tenderResults.FindAncestor<PTProcurementProjectViewModel>();
                var series = new List<ChartSeriesViewModel>();
                var colorIndexByPalette = new Dictionary<int[], int>();

                foreach (IPTDocumentViewModel document in project.Items.OfType<IPTDocumentViewModel>().Where(document => document.IsApplicable))
                {
                    // The colours follow the document legend: one palette a document type, demand
                    // and policy documents sharing one.
                    int[] palette = document switch
                    {
                        PTFunctionalDemandDocumentViewModel => PTColorSeries.FunctionalDemandDocumentsSeries,
                        PTPriceListViewModel => PTColorSeries.PriceListsSeries,
                        _ => PTColorSeries.DemandAndPolicyDocumentsSeries
                    };
                    colorIndexByPalette.TryGetValue(palette, out int colorIndex);
                    colorIndexByPalette[palette] = colorIndex + 1;

                    series.Add(new ChartSeriesViewModel
                    {
                        SeriesType = _seriesType,
                        ColorCode = palette[colorIndex % palette.Length],
                        Values = suppliers.Select((supplier, index) => new ChartDataViewModel
                        {
                            Index = index,
                            Label = document.Title,
                            Title = supplier.Title,
                            Weight = document.Weight,
                            Value = supplier.Scores.SubScores.TryGetValue(document.PTUniqueID, out PTSubScoreViewModel subScore) ? subScore.Score * (_isWeighted ? document.Weight : 1) : 0
                        }).ToList()
                    });
                }

                return series;
            }
        }
    }
}
