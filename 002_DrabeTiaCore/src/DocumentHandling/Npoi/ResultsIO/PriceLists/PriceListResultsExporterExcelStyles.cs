/*
 * Creates, on a single workbook, the fonts and cell styles for the price list export. It exposes
 * the header, article number, description, blank and invalid styles, plus a list pairing score
 * thresholds with five coloured fill styles. The constructor runs each setup step once, in an
 * order where fonts exist before any style uses them and the coloured styles exist before the
 * threshold list refers to them. Each style is made once and then shared, so every cell reuses it
 * instead of adding a new style to the workbook.
 */
using System.Collections.Generic;
using System.Drawing;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.Helpers;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.PriceLists
{
    public sealed class PriceListResultsExporterExcelStyles
    {
        public ICellStyle HeaderCellStyle { get; private set; }
        public ICellStyle ArticleNumberCellStyle { get; private set; }
        public ICellStyle DescriptionCellStyle { get; private set; }
        public XSSFCellStyle BlankCellStyle { get; private set; }
        public XSSFCellStyle InvalidCellStyle { get; private set; }
        /// <summary>
        /// Holds pairs from 0.0 to 0.8 in steps of 0.2, with fills running from red at the lowest
        /// key to dark green at the highest, in ascending key order.
        /// </summary>
        public List<KeyValuePair<double, XSSFCellStyle>> PriceListItemScoreColorMap { get; private set; }

        private IFont _boldFont;
        private IFont _normalFont;
        private IFont _invalidFont;
        private XSSFCellStyle _darkGreenCellStyle;
        private XSSFCellStyle _lightGreenCellStyle;
        private XSSFCellStyle _yellowCellStyle;
        private XSSFCellStyle _orangeCellStyle;
        private XSSFCellStyle _redCellStyle;

        /// <summary>
        /// The workbook must be an XSSF workbook, since several styles are cast to XSSFCellStyle
        /// and another kind would throw InvalidCastException. Running SetupFonts later would pass
        /// still-null fonts to the styles, and running SetupColorCellStyles after the map would
        /// store null styles in it.
        /// </summary>
        public PriceListResultsExporterExcelStyles(in IWorkbook aWorkbook)
        {
            SetupFonts(in aWorkbook);
            SetupHeaderCellStyle(in aWorkbook);
            SetupArticleNumberCellStyle(in aWorkbook);
            SetupDescriptionCellStyle(in aWorkbook);
            SetupBlankCellStyle(in aWorkbook);
            SetupInvalidCellStyle(in aWorkbook);
            SetupColorCellStyles(in aWorkbook);
            SetupPriceListItemScoreColorMap();
        }

        private void SetupFonts(in IWorkbook aWorkbook)
        {
            SetupBoldFont(in aWorkbook);
            SetupNormalFont(in aWorkbook);
            SetupInvalidFont(in aWorkbook);
        }

        /// <summary>
        /// All three fonts share the same family and the 8 point size; they differ only in weight
        /// and colour.
        /// </summary>
        private void SetupBoldFont(in IWorkbook aWorkbook)
        {
            _boldFont = aWorkbook.CreateFont();
            _boldFont.FontName = @"Franklin Gothic Medium";
            _boldFont.Color = IndexedColors.Black.Index;
            _boldFont.IsBold = true;
            _boldFont.FontHeightInPoints = 8;
        }

        private void SetupNormalFont(in IWorkbook aWorkbook)
        {
            _normalFont = aWorkbook.CreateFont();
            _normalFont.FontName = @"Franklin Gothic Medium";
            _normalFont.Color = IndexedColors.Black.Index;
            _normalFont.FontHeightInPoints = 8;
        }

        /// <summary>
        /// White text keeps values readable on the black fill of InvalidCellStyle.
        /// </summary>
        private void SetupInvalidFont(in IWorkbook aWorkbook)
        {
            _invalidFont = aWorkbook.CreateFont();
            _invalidFont.FontName = @"Franklin Gothic Medium";
            _invalidFont.Color = IndexedColors.White.Index;
            _invalidFont.FontHeightInPoints = 8;
        }
        
        private void SetupHeaderCellStyle(in IWorkbook aWorkbook)
        {
            HeaderCellStyle = aWorkbook.CreateCellStyle();
            // With a solid foreground pattern, the foreground colour is the colour that fills the
            // cell.
            HeaderCellStyle.FillForegroundColor = IndexedColors.Grey40Percent.Index;
            HeaderCellStyle.FillPattern = FillPattern.SolidForeground;
            HeaderCellStyle.BorderRight = BorderStyle.Thin;
            HeaderCellStyle.RightBorderColor = IndexedColors.Grey50Percent.Index;
            HeaderCellStyle.VerticalAlignment = VerticalAlignment.Center;
            HeaderCellStyle.WrapText = true;
            // Locking takes effect only when the sheet is protected.
            HeaderCellStyle.IsLocked = true;
            HeaderCellStyle.SetFont(_boldFont);
        }

        private void SetupDescriptionCellStyle(in IWorkbook aWorkbook)
        {
            DescriptionCellStyle = aWorkbook.CreateCellStyle();
            DescriptionCellStyle.SetFont(_normalFont);
        }
        
        private void SetupArticleNumberCellStyle(in IWorkbook aWorkbook)
        {
            ArticleNumberCellStyle = aWorkbook.CreateCellStyle();
            ArticleNumberCellStyle.SetFont(_normalFont);
        }

        private void SetupBlankCellStyle(in IWorkbook aWorkbook)
        {
            BlankCellStyle = (XSSFCellStyle)aWorkbook.CreateCellStyle();
            // XSSFColor reads the three bytes as red, green and blue, which gives a light grey
            // fill for cells with no price.
            BlankCellStyle.SetFillForegroundColor(new XSSFColor(new byte[] { CommonExporterConstants.Colors.LightGrey.R, CommonExporterConstants.Colors.LightGrey.G, CommonExporterConstants.Colors.LightGrey.B }));
            BlankCellStyle.FillPattern = FillPattern.SolidForeground;
            BlankCellStyle.SetFont(_normalFont);
        }

        private void SetupInvalidCellStyle(in IWorkbook aWorkbook)
        {
            InvalidCellStyle = (XSSFCellStyle)aWorkbook.CreateCellStyle();
            // The black fill, paired with the white font, marks responses whose weight is -1.
            InvalidCellStyle.SetFillForegroundColor(new XSSFColor(new byte[] { CommonExporterConstants.Colors.Black.R, CommonExporterConstants.Colors.Black.G, CommonExporterConstants.Colors.Black.B }));
            InvalidCellStyle.SetFont(_invalidFont);
            InvalidCellStyle.FillPattern = FillPattern.SolidForeground;
        }

        private void SetupColorCellStyles(in IWorkbook aWorkbook)
        {
            _darkGreenCellStyle = CreateColoredCellStyle(in aWorkbook, CommonExporterConstants.Colors.DarkGreen);
            _lightGreenCellStyle = CreateColoredCellStyle(in aWorkbook, CommonExporterConstants.Colors.LightGreen);
            _yellowCellStyle = CreateColoredCellStyle(in aWorkbook, CommonExporterConstants.Colors.Yellow);
            _orangeCellStyle = CreateColoredCellStyle(in aWorkbook, CommonExporterConstants.Colors.Orange);
            _redCellStyle = CreateColoredCellStyle(in aWorkbook, CommonExporterConstants.Colors.Red);
        }

        /// <summary>
        /// Builds one solid-fill style in the normal font from a System.Drawing.Color, using only
        /// its red, green and blue channels, so alpha is dropped.
        /// </summary>
        private XSSFCellStyle CreateColoredCellStyle(in IWorkbook aWorkbook, Color aBackgroundColor)
        {
            var cellStyle = (XSSFCellStyle)aWorkbook.CreateCellStyle();
            cellStyle.SetFillForegroundColor(new XSSFColor(new byte[] { aBackgroundColor.R, aBackgroundColor.G, aBackgroundColor.B }));
            cellStyle.FillPattern = FillPattern.SolidForeground;
            cellStyle.SetFont(_normalFont);
            return cellStyle;
        }
        
        private void SetupPriceListItemScoreColorMap()
        {
            // The list is built locally and assigned at the end, so the property is set only once
            // all five pairs are in place.
            List<KeyValuePair<double, XSSFCellStyle>> valueCellStyleMap = [];
            valueCellStyleMap.Add(0.0, _redCellStyle);
            valueCellStyleMap.Add(0.2, _orangeCellStyle);
            valueCellStyleMap.Add(0.4, _yellowCellStyle);
            valueCellStyleMap.Add(0.6, _lightGreenCellStyle);
            valueCellStyleMap.Add(0.8, _darkGreenCellStyle);
            PriceListItemScoreColorMap = valueCellStyleMap;
        }
    }
}
