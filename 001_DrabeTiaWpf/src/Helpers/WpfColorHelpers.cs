/*
 * Converts integer RGB codes into WPF colors and brushes, one at a time or for arrays and
 * key/value lists, all through FromRgb.
 */
using LiveCharts.Wpf;
using DrabeTia.Core.Helpers;
using System.Collections.Generic;
using System.Windows.Media;

namespace DrabeTia.Wpf.Helpers
{
    public static class WpfColorHelpers
    {
        public static Color FromRgb(int anRgbValue)
        {
            // Alpha is always opaque and bits above the low 24 are ignored. For 0x336699 the
            // channels are R 0x33, G 0x66 and B 0x99.
            return Color.FromArgb(0xff, (byte)((0xff0000 & anRgbValue) >> 0x10), (byte)((0xff00 & anRgbValue) >> 8), (byte)(0xff & anRgbValue));
        }

        public static SolidColorBrush CreateSolidColorBrush(int anRgbValue)
        {
            return new SolidColorBrush(FromRgb(anRgbValue));
        }

        public static ColorsCollection CreateColorsCollection(int[] someRgbValues)
        {
            // The result is a LiveCharts ColorsCollection filled in input order.
            var colorsCollection = new ColorsCollection();
            foreach (int rgbValue in someRgbValues)
            {
                colorsCollection.Add(FromRgb(rgbValue));
            }
            return colorsCollection;
        }

        public static Brush[] CreateBrushArray(int[] someRgbValues)
        {
            // The array keeps input order, with one new brush per code.
            Brush[] brushArray = new Brush[someRgbValues.Length];
            for (int i = 0; i < someRgbValues.Length; i++)
            {
                brushArray[i] = CreateSolidColorBrush(someRgbValues[i]);
            }
            return brushArray;
        }

        public static List<KeyValuePair<TKey, Brush>> CreateBrushMap<TKey>(List<KeyValuePair<TKey, int>> someValues)
        {
            List<KeyValuePair<TKey, Brush>> brushMap = new List<KeyValuePair<TKey, Brush>>();
            foreach (KeyValuePair<TKey, int> data in someValues)
            {
                // Each key is paired with a newly created brush for its code.
                brushMap.Add(data.Key, (Brush)CreateSolidColorBrush(data.Value));
            }
            return brushMap;
        }
    }
}
