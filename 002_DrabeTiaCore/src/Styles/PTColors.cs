/*
 * Holds the integer color values used for document backgrounds, compliance levels and price-list
 * scores, plus ordered eight-entry color series. PTColors defines the base constants, and
 * PTColorSeries builds its series partly from them, so some series entries equal document
 * background colors. The series fields refer to each other, so they rely on C# initializing static
 * fields in declaration order.
 */
using DrabeTia.Core.Helpers;
using System.Collections.Generic;

namespace DrabeTia.Core.Styles
{
    public static class PTColors
    {
        public const int PTBlue = 0x56A3;
        public const int PTGreen = 0xA143;

        public const int BackgroundSummary = 0x56A3;
        public const int BackgroundDemandDocument = 0x77B5;
        public const int BackgroundFunctionalDemandDocument = 0x7B539D;
        public const int BackgroundPriceList = 0x5B912D;

        //Common for document types
        public const int DarkGreen = 0xC375;
        public const int LightGreen = 0xA9F007;
        public const int Yellow = 0xFFE068;
        public const int Orange = 0xFAA437;
        public const int DarkOrange = 0xFA7533;
        public const int Red = 0xFF3429;

        /// <summary>
        /// Black and PriceInvalid both equal 0, so a color value alone cannot tell them apart.
        /// </summary>
        public const int Black = 0;
        public const int LightGrey = 0xDEDEDE;

        public const int PriceInvalid = 0;
        /// <summary>
        /// PriceNone refers to NoScore, which is declared below. Constants may refer forward, and
        /// both end up equal to LightGrey.
        /// </summary>
        public const int PriceNone = NoScore;

        public const int NoScore = 0xDEDEDE;

        /// <summary>
        /// Each compliance array runs from Red up to DarkGreen with two, four and six entries, so
        /// index 0 is always Red and the last index is always DarkGreen.
        /// </summary>
        public static readonly int[] ShallDemandCompliances = new int[] { Red, DarkGreen };
        public static readonly int[] ShouldDemandCompliances = new int[] { Red, Orange, LightGreen, DarkGreen };
        public static readonly int[] FunctionalDemandCompliances = new int[] { Red, DarkOrange, Orange, Yellow, LightGreen, DarkGreen };

        /// <summary>
        /// Pairs a score key with a color. The keys rise from 0 to 0.8 in steps of 0.2, and the
        /// colors follow FunctionalDemandCompliances in the same order, without DarkOrange.
        /// </summary>
        public static readonly List<KeyValuePair<double, int>> PriceListItemScoreColorMap = new()
        {
            { 0, Red },
            { 0.2, Orange },
            { 0.4, Yellow },
            { 0.6, LightGreen },
            { 0.8, DarkGreen }
        };
    }


    public static class PTColorSeries
    {
        public static readonly int[] MonoBlue =   new int[] { PTColors.PTBlue };
        /// <summary>
        /// Each family series has eight entries. Index 2 of the blue, green and purple series is
        /// the matching document background color.
        /// </summary>
        public static readonly int[] BlueSeries = new int[] { 0x0B4971, 
                                                              0x046293, 
                                                              PTColors.BackgroundDemandDocument, 
                                                              0x8CC9,
                                                              0xA0DC, 
                                                              0x34B3E4, 
                                                              0x68C7EC, 
                                                              0x9BDAF3 };


        public static readonly int[] PinkSeries =   new int[] { 0x951343, 0xAC2258, 0xC73774, 0xDC4B89, 0xEE62A2, 0xF289B7, 0xF6A8CA, 0xF7C8DE  };
        public static readonly int[] GreenSeries =  new int[] { 0x3F652D, 0x4C792D, PTColors.BackgroundPriceList, 0x69A62A, 0x7CB82F, 0x92C749, 0xB0D775, 0xCEE4A3 };
        public static readonly int[] PurpleSeries = new int[] { 0x593482, 0x66418C, PTColors.BackgroundFunctionalDemandDocument, 0x8D6CAB, 0xA487BA, 0xB79EC7, 0xCAB5D5, 0xDDCCE2 };
        public static readonly int[] TurquoiseSeries = new int[] {0x0E5C68, 0x14717B, 0x1A858E, 0x219AA0, 0xAEB3, 0x57BFC1, 0x80CED0, 0xA9DDDD };

        /// <summary>
        /// These aliases refer to the same array objects as the series they name, so a write
        /// through either name is seen through both.
        /// </summary>
        public static readonly int[] DemandAndPolicyDocumentsSeries = BlueSeries;
        public static readonly int[] FunctionalDemandDocumentsSeries = PurpleSeries;
        public static readonly int[] PriceListsSeries = GreenSeries;
        /// <summary>
        /// Interleaves the five families by shade: entry i*5+k is entry i of family k, so for
        /// example entry 7 is GreenSeries[1]. This needs every family to have at least eight
        /// entries and to be declared above this field, or type initialization fails.
        /// </summary>
        public static readonly int[] CompaniesSeries = new int[] { BlueSeries[0], PinkSeries[0], GreenSeries[0], PurpleSeries[0], TurquoiseSeries[0],
                                                                   BlueSeries[1], PinkSeries[1], GreenSeries[1], PurpleSeries[1], TurquoiseSeries[1],
                                                                   BlueSeries[2], PinkSeries[2], GreenSeries[2], PurpleSeries[2], TurquoiseSeries[2],
                                                                   BlueSeries[3], PinkSeries[3], GreenSeries[3], PurpleSeries[3], TurquoiseSeries[3],
                                                                   BlueSeries[4], PinkSeries[4], GreenSeries[4], PurpleSeries[4], TurquoiseSeries[4],
                                                                   BlueSeries[5], PinkSeries[5], GreenSeries[5], PurpleSeries[5], TurquoiseSeries[5],
                                                                   BlueSeries[6], PinkSeries[6], GreenSeries[6], PurpleSeries[6], TurquoiseSeries[6],
                                                                   BlueSeries[7], PinkSeries[7], GreenSeries[7], PurpleSeries[7], TurquoiseSeries[7]
        };
    }
}
