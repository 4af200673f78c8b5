// Stand-in for LiveCharts.Wpf (not served by NuGet here): only the types and members that DrabeTia
// calls. The controls hold their data for bindings; they are not a chart renderer.
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace LiveCharts.Wpf
{
    /// <summary>The colours that a chart gives its series in turn.</summary>
    public class ColorsCollection : List<Color>
    {
    }

    /// <summary>One series of a chart.</summary>
    public abstract class Series : FrameworkElement
    {
        public IList Values { get; set; }
        public IList ActualValues => Values;
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
        public string Title { get; set; }
        public bool DataLabels { get; set; }
    }

    public class ColumnSeries : Series
    {
    }

    public class StackedColumnSeries : Series
    {
    }

    /// <summary>A series as a legend or tooltip shows it.</summary>
    public class SeriesViewModel
    {
        public string Title { get; set; }
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
    }

    /// <summary>A hovered point as a tooltip shows it.</summary>
    public class DataPointViewModel
    {
        public SeriesViewModel Series { get; set; }
        public ChartPoint ChartPoint { get; set; }
    }

    /// <summary>What a tooltip shows: the hovered series and its points.</summary>
    public class TooltipData
    {
        public Series SenderSeries { get; set; }
        public List<DataPointViewModel> Points { get; set; } = new();
        public TooltipSelectionMode SelectionMode { get; set; }
    }

    public interface IChartTooltip : INotifyPropertyChanged
    {
        TooltipData Data { get; set; }
        TooltipSelectionMode? SelectionMode { get; set; }
    }

    public interface IChartLegend : INotifyPropertyChanged
    {
        List<SeriesViewModel> Series { get; set; }
    }
}
