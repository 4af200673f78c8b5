/*
 * Captures a PDF letter's colour, font, size, orientation, baselines, glyph box and location, plus
 * a width and height derived from the letter. The width or height is multiplied by 2 or 3 when the
 * character appears in one of the listed thin or short character sets. Equality looks only at the
 * style fields. The row and distance checks compare the Y or X locations against a fixed
 * tolerance, a gap based on font size, or a distance supplied by the caller.
 */
using System;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Graphics.Colors;
using UglyToad.PdfPig.PdfFonts;

namespace DrabeTia.Core.DocumentHandling.PdfPig.PdfPigModels
{
    public class StyleInfo
    {
        /// <summary>
        /// Multiplied by this instance's FontSize to give the largest Y gap ConsecutiveRows
        /// accepts. At size 10, rows must be less than 13.5 apart.
        /// </summary>
        private const double ParagraphFontSizeLeadingFactor = 1.35;
        /// <summary>
        /// SameRow treats two letters as lying on one row when their Y locations differ by less
        /// than this.
        /// </summary>
        public const double FloatingNumberRoundingErrorTolerance = 0.01;

        public const double GoldenRatio = 1.6180339887;

        public const double MediumAdjustmentFactor = 2.0;
        public const double BigAdjustmentFactor = 3.0;

        /// <summary>
        /// SetWidth doubles the width of these characters and triples it for VeryThinCharacters.
        /// The thin set is checked first, but the two sets have no character in common.
        /// </summary>
        public const string ThinCharacters = @"Il1`´/-(]{}[]";
        public const string VeryThinCharacters = @"!|.,:;'";
        /// <summary>
        /// SetHeight doubles the glyph height of these characters and triples it for
        /// VeryShortCharacters. A character can belong to a width set and a height set at once: '.'
        /// is both very thin and very short, so its width and height are both tripled.
        /// </summary>
        public const string ShortCharacters = @":;+-acemnorsuvwxz";
        public const string VeryShortCharacters = @".,_";

        public const int FirstPageNumber = 1;

        public IColor? Color { get; set; }
        public FontDetails? Font { get; set; }
        public string? FontName { get; set; }
        public double FontSize { get; set; }
        public TextOrientation TextOrientation { get; set; }
        public PdfPoint StartBaseLine { get; set; }
        public PdfPoint EndBaseLine { get; set; }
        public PdfRectangle GlyphRectangle { get; set; }
        public PdfPoint Location { get; set; }
        public double PointSize { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        /// <summary>
        /// Leaves every property at its default value.
        /// </summary>
        public StyleInfo() { }

        /// <summary>
        /// Copies the letter's style and geometry, then derives Width and Height through the
        /// character-set scaling.
        /// </summary>
        public StyleInfo(Letter letter)
        {
            Color = letter.Color;
            Font = letter.Font;
            FontName = letter.FontName;
            FontSize = letter.FontSize;
            TextOrientation = letter.TextOrientation;
            StartBaseLine = letter.StartBaseLine;
            EndBaseLine = letter.EndBaseLine;
            GlyphRectangle = letter.GlyphRectangle;
            Location = letter.Location;
            PointSize = letter.PointSize;
            Width = SetWidth(letter);
            Height = SetHeight(letter);
        }

        /// <summary>
        /// Checks letter.Value as a substring of each set in turn. For example, 'I' with width 2
        /// gives 4, ',' with width 1 gives 3, and any other value keeps its width.
        /// </summary>
        double SetWidth(Letter letter)
        {
            if (ThinCharacters.Contains(letter.Value))
            {
                return letter.Width * 2.0;
            }
            else if (VeryThinCharacters.Contains(letter.Value))
            {
                return letter.Width * 3.0;
            }
            else
            {
                return letter.Width;
            }
        }

        /// <summary>
        /// Follows the same pattern using GlyphRectangle.Height. With a height of 5, 'a' gives 10,
        /// '_' gives 15 and 'A' keeps 5.
        /// </summary>
        double SetHeight(Letter letter)
        {
            if (ShortCharacters.Contains(letter.Value))
            {
                return letter.GlyphRectangle.Height * 2.0;
            }
            else if (VeryShortCharacters.Contains(letter.Value))
            {
                return letter.GlyphRectangle.Height * 3.0;
            }
            else
            {
                return letter.GlyphRectangle.Height;
            }
        }

        /// <summary>
        /// True only when colour, font and font name are all null, FontSize is zero and the
        /// orientation is Other. Location and the other sizes are not checked.
        /// </summary>
        public bool Empty() => Color == null && Font == null && FontName == null && FontSize.Equals(0) 
            && TextOrientation.Equals(TextOrientation.Other);

        /// <summary>
        /// Style equality requires matching colour, font, font name, font size, orientation and
        /// point size. Location, baselines, glyph box, width and height are not compared, so two
        /// letters with the same style at different positions are equal.
        /// </summary>
        protected bool Equals(StyleInfo other)
        {
            return Equals(Color, other.Color) && Equals(Font, other.Font) && FontName == other.FontName
                && FontSize.Equals(other.FontSize) && TextOrientation == other.TextOrientation && PointSize.Equals(other.PointSize);
        }

        /// <summary>
        /// Null is unequal, the same instance is equal, and any other runtime type, subclasses
        /// included, is unequal before the fields are compared.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj is null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            if (obj.GetType() != GetType())
                return false;

            return Equals((StyleInfo)obj);
        }

        /// <summary>
        /// Requires the same orientation and Y locations less than 0.01 apart. Letters with
        /// different orientations never share a row.
        /// </summary>
        public bool SameRow(StyleInfo other)
        {
            if (TextOrientation == other.TextOrientation)
            {
                return Math.Abs(Location.Y - other.Location.Y) < FloatingNumberRoundingErrorTolerance;
            }

            return false;
        }

        /// <summary>
        /// Adds a horizontal check to SameRow: the X locations must also differ by less than
        /// normalLetterDistance.
        /// </summary>
        public bool SameRowAndWithinReasonableDistance(StyleInfo other, double normalLetterDistance)
        {
            if (SameRow(other))
            {
                return Math.Abs(Location.X - other.Location.X) < normalLetterDistance;
            }

            return false;
        }
        /// <summary>
        /// The threshold comes from this instance's FontSize, so a.ConsecutiveRows(b) and
        /// b.ConsecutiveRows(a) can differ when the font sizes differ. A gap exactly equal to the
        /// threshold is rejected. Letters on the same row also pass, because their gap is close to
        /// zero.
        /// </summary>
        public bool ConsecutiveRows(StyleInfo other)
        {
            var maxRowDifferenceConsecutiveParagraphRows = ParagraphFontSizeLeadingFactor * FontSize;
            if (TextOrientation == other.TextOrientation)
            {
                return Math.Abs(Location.Y - other.Location.Y) < maxRowDifferenceConsecutiveParagraphRows;
            }

            return false;
        }

        /// <summary>
        /// Combines the style fields and the geometry fields (baselines, glyph box, location and
        /// width) into one hash. The orientation is added as its integer value.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = new HashCode();
            hashCode.Add(Color);
            hashCode.Add(Font);
            hashCode.Add(FontName);
            hashCode.Add(FontSize);
            hashCode.Add((int)TextOrientation);
            hashCode.Add(StartBaseLine);
            hashCode.Add(EndBaseLine);
            hashCode.Add(GlyphRectangle);
            hashCode.Add(Location);
            hashCode.Add(PointSize);
            hashCode.Add(Width);
            return hashCode.ToHashCode();
        }

        /// <summary>
        /// True when the X locations differ by strictly more than normalIndentation, in either
        /// direction.
        /// </summary>
        public bool HaveUnusuallyLargeHorizontalDistance(StyleInfo other, double normalIndentation)
        {
            return Math.Abs(Location.X - other.Location.X) > normalIndentation;
        }
    }
}
