// Stand-in for the LiveCharts chart library (not served by NuGet here): only the types and members
// that DrabeTia calls. It holds the chart data; it draws nothing.
using System.Collections.ObjectModel;
using LiveCharts.Wpf;

namespace LiveCharts
{
    /// <summary>The values of one series.</summary>
    public class ChartValues<T> : ObservableCollection<T>
    {
        public ChartValues()
        {
        }

        public ChartValues(IEnumerable<T> someValues) : base(someValues)
        {
        }
    }

    /// <summary>The series of a chart, with the mapper that turns their values into points.</summary>
    public class SeriesCollection : ObservableCollection<Series>
    {
        public SeriesCollection()
        {
        }

        public SeriesCollection(object aConfiguration)
        {
            Configuration = aConfiguration;
        }

        public object Configuration { get; }
    }

    /// <summary>A point of a series; Instance is the value it was made from.</summary>
    public class ChartPoint
    {
        public object Instance { get; set; }
    }

    public enum TooltipSelectionMode
    {
        Auto,
        OnlySender,
        SharedXValues,
        SharedYValues,
    }
}

namespace LiveCharts.Configurations
{
    /// <summary>Maps a value of type T to its X and Y coordinates.</summary>
    public class CartesianMapper<T>
    {
        public Func<T, int, double> XFunction { get; private set; }
        public Func<T, int, double> YFunction { get; private set; }

        public CartesianMapper<T> X(Func<T, double> aFunction) => X((value, index) => aFunction(value));
        public CartesianMapper<T> X(Func<T, int, double> aFunction)
        {
            XFunction = aFunction;
            return this;
        }

        public CartesianMapper<T> Y(Func<T, double> aFunction) => Y((value, index) => aFunction(value));
        public CartesianMapper<T> Y(Func<T, int, double> aFunction)
        {
            YFunction = aFunction;
            return this;
        }
    }

    public static class Mappers
    {
        public static CartesianMapper<T> Xy<T>() => new CartesianMapper<T>();
    }
}
