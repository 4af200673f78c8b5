/*
 * Defines an attached "Source" property, so any WPF element can carry an ImageSource as
 * Icon.Source. The static Get and Set pair is the accessor form WPF expects, and the value
 * defaults to null.
 */
using System.Windows;
using System.Windows.Media;

namespace DrabeTia.Wpf.Properties;

public class Icon
{
    public static readonly DependencyProperty SourceProperty =
        DependencyProperty.RegisterAttached("Source", typeof(ImageSource), typeof(Icon), new FrameworkPropertyMetadata(null));

    public static ImageSource GetSource(DependencyObject obj)
    {
        return (ImageSource)obj.GetValue(SourceProperty);
    }

    public static void SetSource(DependencyObject obj, ImageSource value)
    {
        obj.SetValue(SourceProperty, value);
    }
}
