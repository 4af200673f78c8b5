// Stand-in for the WpfScreenHelper package (not served by NuGet here): only what DrabeTia calls.
// It knows one screen, the primary one, whose working area WPF reports in device-independent
// units; it does not enumerate monitors.
using System.Windows;

namespace WpfScreenHelper
{
    public class Screen
    {
        public static Screen PrimaryScreen { get; } = new Screen();

        public static IEnumerable<Screen> AllScreens => new[] { PrimaryScreen };

        public Rect WorkingArea => SystemParameters.WorkArea;
    }
}
