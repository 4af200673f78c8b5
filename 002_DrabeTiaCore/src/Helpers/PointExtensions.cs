/*
 * Per-axis helpers for WPF Point: componentwise multiplication, e.g. (2,3) times (4,5) gives
 * (8,15), and a NaN check on either coordinate.
 */
using System.Windows;

namespace DrabeTia.Core.Helpers
{
    public static class PointExtensions
    {
        public static Point Multiply(this Point aPoint, Point anotherPoint)
        {
            return new Point(aPoint.X * anotherPoint.X, aPoint.Y * anotherPoint.Y);
        }

        public static bool ContainsNaN(this Point aPoint)
        {
            return double.IsNaN(aPoint.X) || double.IsNaN(aPoint.Y);
        }
    }
}
