using DrabeTia.Core.DocumentHandling.LanguageProcessing;
using DrabeTia.Core.DocumentHandling.PdfPig.PdfPigModels;
using System;
using System.Linq;
using System.Windows;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Exceptions;
using UglyToad.PdfPig.Graphics;
using UglyToad.PdfPig.PdfFonts;
using UglyToad.PdfPig.Writer;

namespace DrabeTia.Core.DocumentHandling.PdfPig.Helpers
{
    /// <summary>
    /// Fuzzy font matching, used to group letters by style.
    /// </summary>
    public class PdfPigHelpers
    {
        private readonly ComputeSimilarity _computeSimilarity;
        public PdfPigHelpers()
        {
            _computeSimilarity = new ComputeSimilarity();
        }

        /// <summary>
        /// Use to categorize which FontInfo a StyleInfo object is to belong to. Use the somePrevioustyleInfo as the representative example.
        /// </summary>
        /// <param name="somePreviousStyleInfo"></param>
        /// <param name="someCurrentStyleInfo"></param>
        /// <returns>Bool (Compares the elements and equality based on a fuzzy strategy.</returns>
        public bool CompareStyleInfo(StyleInfo somePreviousStyleInfo, StyleInfo someCurrentStyleInfo)
        {
            bool retVal = false;
            // Name containment in either direction lets subset-prefixed names still match. Font
            // must not be null on either side.
            if (someCurrentStyleInfo.Font.Name.Contains(somePreviousStyleInfo.Font.Name) || somePreviousStyleInfo.Font.Name.Contains(someCurrentStyleInfo.Font.Name))
            {
                if (somePreviousStyleInfo.Font.Weight == someCurrentStyleInfo.Font.Weight &&
                     CompareFontDetailsSimilarity(somePreviousStyleInfo, someCurrentStyleInfo))
                {
                    retVal = true;
                }
            }
               
            return retVal;
        }
        /// <summary>
        /// Use to catogorize which FontInfo a StyleInfo object is to belong to.
        /// </summary>
        /// <param name="somePreviousFontDetails"></param>
        /// <param name="someCurrentFontDetails"></param>
        /// <param name="aFontNameThreshold"></param>
        /// <param name="aSizeThreshold"></param>
        /// <returns></returns>
        public bool CompareFontDetailsSimilarity(StyleInfo somePreviousFontDetails, StyleInfo someCurrentFontDetails, double aFontNameThreshold = 0.67, double aSizeThreshold = 0.95)
        {
            bool retVal = false;
            // Sizes must differ by less than 0.95, so 10 and 10.9 match while 10 and 11 do not.
            // Name similarity must also exceed 0.67.
            if (Math.Abs(somePreviousFontDetails.FontSize - someCurrentFontDetails.FontSize) < aSizeThreshold && 
                _computeSimilarity.CalculateSimilarity(someCurrentFontDetails.FontName , somePreviousFontDetails.FontName) > aFontNameThreshold)
            {
                retVal = true;
            }
            return retVal;
        }
    }
}
