/*
 * Splits a 0xRRGGBB integer into an opaque Color, dropping any bits above the low 24. For example,
 * 0x102030 gives R 16, G 32, B 48.
 */
using System.Drawing;

namespace DrabeTia.Core.Helpers
{
    public static class ColorHelpers
    {
        public static Color FromRgb(int anRgbValue)
        {
            return Color.FromArgb(255, (byte)((0xFF0000 & anRgbValue) >> 16), (byte)((0x00FF00 & anRgbValue) >> 8), (byte)(0x0000FF & anRgbValue));
        }
    }
}
