/*
 * Describes a rectangle of text on a page, numbered by page and box. The letter constructor takes
 * the upper-left corner from the letter's location and the box style from a StyleInfo built from
 * that letter. Neither constructor sets the lower-right corner or the content. OnTheSameRow checks
 * whether this box's vertical span overlaps another box's span.
 */
using System.Collections;
using System.Windows;
using UglyToad.PdfPig.Content;

namespace DrabeTia.Core.DocumentHandling.PdfPig.PdfPigModels

{
    public class BoundingBox
    {
        public int PageNumber{ get; set;}
        public int BoxNumber{ get; set;}
        public Point UpperLeftCorner{ get; set; }
        public Point LowerRightCorner{ get; set; }
        public StyleInfo StyleInformation{ get; set; }
        public string? Content{ get; set;}
        public string? TempContent{ get; set; }
        public ArrayList FirstLetters{ get; set; }
        public BoundingBoxClassification Classification{ get; set; }

        /// <summary>
        /// Both constructors start a box as UnClassified.
        /// </summary>
        public BoundingBox()
        {
            Classification = BoundingBoxClassification.UnClassified;
        }
        
        public BoundingBox(Letter letter, int pageNumber, int boxNumber)
        {
            // The upper-left corner is the letter's PDF location. LowerRightCorner stays at its
            // default of (0,0) until something assigns it.
            UpperLeftCorner = new Point
            {
                X = letter.Location.X,
                Y = letter.Location.Y,
            };
            StyleInformation = new StyleInfo(letter);
            PageNumber = pageNumber;
            BoxNumber = boxNumber;
            FirstLetters = new ArrayList();
            Classification = BoundingBoxClassification.UnClassified;
        }
        /// <summary>
        /// Holds when UpperLeftCorner.Y &gt;= the other box's lower Y and LowerRightCorner.Y &lt;=
        /// the other box's upper Y, so spans that only touch count. For example, a box spanning Y
        /// 10..20 and another spanning 20..30 give 20 &gt;= 20 and 10 &lt;= 30, so the result is
        /// true.
        /// </summary>
        public bool OnTheSameRow(Point otherUpperLeft, Point otherLowerRight) =>
            !(UpperLeftCorner.Y < otherLowerRight.Y) && !(LowerRightCorner.Y > otherUpperLeft.Y);

    }
}
