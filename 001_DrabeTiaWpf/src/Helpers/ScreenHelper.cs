/*
 * Keeps a window rectangle that is anchored on a visible screen, and otherwise replaces it with a
 * centered rectangle covering 85% of the primary screen's working area.
 */
using System.Windows;
using WpfScreenHelper;

namespace DrabeTia.Wpf.Helpers
{
    public static class ScreenHelper
    {
        public static Rect GetSafeWindowArea(double aLeftPosition, double aTopPosition, double aWidth, double aHeight)
        {
            return GetSafeWindowArea(new Rect(aLeftPosition, aTopPosition, aWidth, aHeight));
        }

        public static Rect GetSafeWindowArea(Rect anArea)
        {
            foreach (var screen in Screen.AllScreens)
            {
                // Fix, because project is SDR only, in case of HDR screen, System.Windows.SystemParameters.WorkArea returns wrong values
                // currently not supported by WpfScreenHelper, because of WPF limitation

                if (screen.WorkingArea.Contains(anArea.TopLeft) || screen.WorkingArea.Contains(anArea.TopRight))
                {
                    return anArea;
                }
            }
            Rect workingArea = Screen.PrimaryScreen.WorkingArea;
            double factor = 0.85;
            // A 1920x1080 working area at 0,0 gives X 144, Y 81, width 1632 and height 918.
            anArea.X = workingArea.Left + (workingArea.Width * (1 - factor)) / 2;
            anArea.Y = workingArea.Top + (workingArea.Height * (1 - factor)) / 2;
            anArea.Width = workingArea.Width * factor;
            anArea.Height = workingArea.Height * factor;
            return anArea;
        }
    }
}
