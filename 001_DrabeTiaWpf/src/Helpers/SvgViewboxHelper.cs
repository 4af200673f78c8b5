using SharpVectors.Converters;
using System;
using System.Windows;

namespace DrabeTia.Wpf.Helpers
{
    /// <summary>
    /// Custom helper to help convert string values to SVG path objects.
    /// </summary>
    public class SvgViewboxHelper : DependencyObject
    {
        #region Dependency Properties

        /// <summary>
        /// Public property for the string.
        /// </summary>
        public static readonly DependencyProperty SourceProperty = DependencyProperty.RegisterAttached
        (
            "Source",
            typeof(string),
            typeof(SvgViewboxHelper),
            new PropertyMetadata(null, OnSourceChanged)
        );

        public static string GetSource(DependencyObject obj)
        {
            return (string)obj.GetValue(SourceProperty);
        }

        public static void SetSource(DependencyObject obj, string value)
        {
            obj.SetValue(SourceProperty, value);
        }

        #endregion


        #region Property changed handlers

        /// <summary>
        /// On changed method to convert values.
        /// </summary>
        private static void OnSourceChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Set the SvgViewbox.

            if (obj is SvgViewbox viewBox)
            {
                // Only SvgViewbox targets react; setting Source on any other object has no effect.
                string path = (string)e.NewValue;

                // Null or whitespace clears the image. Anything else must be a relative URI,
                // because an absolute string throws with UriKind.Relative.
                viewBox.Source = string.IsNullOrWhiteSpace(path) ? null : new Uri(path, UriKind.Relative);
            }
        }

        #endregion
    }
}
