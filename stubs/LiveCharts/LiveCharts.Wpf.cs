// Stand-in for LiveCharts.Wpf (not served by NuGet here): only the types and members that DrabeTia
// calls or its XAML uses. The controls hold their data for bindings; they are not a chart renderer.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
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
        /// <summary>
        /// A plain CLR property here, unlike LiveCharts.Wpf, where Values and the other Series
        /// members below are dependency properties; in this stub they can be set but cannot be the
        /// target of a XAML binding.
        /// </summary>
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

    /// <summary>Where a chart puts its legend.</summary>
    public enum LegendLocation
    {
        None,
        Top,
        Right,
        Bottom,
        Left,
    }

    /// <summary>One axis of a chart: its labels, their format, its title and its range.</summary>
    public class Axis : FrameworkElement
    {
        public static readonly DependencyProperty LabelsProperty =
            DependencyProperty.Register(nameof(Labels), typeof(IList<string>), typeof(Axis));
        public static readonly DependencyProperty LabelFormatterProperty =
            DependencyProperty.Register(nameof(LabelFormatter), typeof(Func<double, string>), typeof(Axis));
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(Axis));
        public static readonly DependencyProperty MinValueProperty =
            DependencyProperty.Register(nameof(MinValue), typeof(double), typeof(Axis), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty MaxValueProperty =
            DependencyProperty.Register(nameof(MaxValue), typeof(double), typeof(Axis), new PropertyMetadata(double.NaN));

        public IList<string> Labels
        {
            get => (IList<string>)GetValue(LabelsProperty);
            set => SetValue(LabelsProperty, value);
        }

        public Func<double, string> LabelFormatter
        {
            get => (Func<double, string>)GetValue(LabelFormatterProperty);
            set => SetValue(LabelFormatterProperty, value);
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public double MinValue
        {
            get => (double)GetValue(MinValueProperty);
            set => SetValue(MinValueProperty, value);
        }

        public double MaxValue
        {
            get => (double)GetValue(MaxValueProperty);
            set => SetValue(MaxValueProperty, value);
        }
    }

    /// <summary>The axes of one direction of a chart.</summary>
    public class AxesCollection : ObservableCollection<Axis>
    {
        /// <summary>Clearing removes the axes one by one, so the chart hears of each.</summary>
        protected override void ClearItems()
        {
            while (Count > 0)
                RemoveAt(Count - 1);
        }
    }

    /// <summary>
    /// A chart with X and Y axes. It holds what is bound to it and draws nothing; its axes are its
    /// logical children, so bindings on them see the chart's DataContext.
    /// </summary>
    public class CartesianChart : Control
    {
        public static readonly DependencyProperty SeriesProperty =
            DependencyProperty.Register(nameof(Series), typeof(SeriesCollection), typeof(CartesianChart));
        public static readonly DependencyProperty AxisXProperty =
            DependencyProperty.Register(nameof(AxisX), typeof(AxesCollection), typeof(CartesianChart), new PropertyMetadata(null, OnAxesChanged));
        public static readonly DependencyProperty AxisYProperty =
            DependencyProperty.Register(nameof(AxisY), typeof(AxesCollection), typeof(CartesianChart), new PropertyMetadata(null, OnAxesChanged));
        public static readonly DependencyProperty DataTooltipProperty =
            DependencyProperty.Register(nameof(DataTooltip), typeof(UserControl), typeof(CartesianChart));
        public static readonly DependencyProperty ChartLegendProperty =
            DependencyProperty.Register(nameof(ChartLegend), typeof(UserControl), typeof(CartesianChart));
        public static readonly DependencyProperty LegendLocationProperty =
            DependencyProperty.Register(nameof(LegendLocation), typeof(LegendLocation), typeof(CartesianChart), new PropertyMetadata(LegendLocation.None));
        public static readonly DependencyProperty SeriesColorsProperty =
            DependencyProperty.Register(nameof(SeriesColors), typeof(ColorsCollection), typeof(CartesianChart));

        public CartesianChart()
        {
            AxisX = new AxesCollection();
            AxisY = new AxesCollection();
        }

        public SeriesCollection Series
        {
            get => (SeriesCollection)GetValue(SeriesProperty);
            set => SetValue(SeriesProperty, value);
        }

        public AxesCollection AxisX
        {
            get => (AxesCollection)GetValue(AxisXProperty);
            set => SetValue(AxisXProperty, value);
        }

        public AxesCollection AxisY
        {
            get => (AxesCollection)GetValue(AxisYProperty);
            set => SetValue(AxisYProperty, value);
        }

        public UserControl DataTooltip
        {
            get => (UserControl)GetValue(DataTooltipProperty);
            set => SetValue(DataTooltipProperty, value);
        }

        public UserControl ChartLegend
        {
            get => (UserControl)GetValue(ChartLegendProperty);
            set => SetValue(ChartLegendProperty, value);
        }

        public LegendLocation LegendLocation
        {
            get => (LegendLocation)GetValue(LegendLocationProperty);
            set => SetValue(LegendLocationProperty, value);
        }

        public ColorsCollection SeriesColors
        {
            get => (ColorsCollection)GetValue(SeriesColorsProperty);
            set => SetValue(SeriesColorsProperty, value);
        }

        protected override IEnumerator LogicalChildren =>
            (AxisX ?? Enumerable.Empty<Axis>()).Concat(AxisY ?? Enumerable.Empty<Axis>()).ToList().GetEnumerator();

        private static void OnAxesChanged(DependencyObject aChart, DependencyPropertyChangedEventArgs someArgs)
        {
            var chart = (CartesianChart)aChart;
            if (someArgs.OldValue is AxesCollection oldAxes)
            {
                oldAxes.CollectionChanged -= chart.OnAxesCollectionChanged;
                foreach (Axis axis in oldAxes)
                    chart.RemoveLogicalChild(axis);
            }
            if (someArgs.NewValue is AxesCollection newAxes)
            {
                newAxes.CollectionChanged += chart.OnAxesCollectionChanged;
                foreach (Axis axis in newAxes)
                    chart.AddLogicalChild(axis);
            }
        }

        private void OnAxesCollectionChanged(object aSender, NotifyCollectionChangedEventArgs someArgs)
        {
            if (someArgs.OldItems != null)
                foreach (Axis axis in someArgs.OldItems)
                    RemoveLogicalChild(axis);
            if (someArgs.NewItems != null)
                foreach (Axis axis in someArgs.NewItems)
                    AddLogicalChild(axis);
        }
    }
}
