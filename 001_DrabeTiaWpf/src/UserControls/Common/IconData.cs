using System.Windows.Media;

namespace DrabeTia.Wpf.UserControls.Common
{
    /// <summary>
    /// Vector icons drawn in XAML. The icons' art is not in the project: each is a blank
    /// placeholder.
    /// </summary>
    public static class IconData
    {
        public static readonly Geometry TrashPath = Geometry.Empty;
    }
}
