/*
 * Creates, once per workbook, the fonts and cell styles for a functional demand results export,
 * and exposes them as properties for cells to use. The constructor creates three fonts on the
 * given workbook, then configures those fonts. It then builds each style from the workbook, and
 * each style references one of the shared fonts. ScoreColorMap pairs each score from 0 to 5 with
 * its own solid-fill style. InvalidCellStyle combines a fill taken from Colors.Black with a white
 * font. Because every style is created by the given workbook, an instance can only style cells in
 * that same workbook.
 */
using DrabeTia.Core.Helpers;

namespace DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.FunctionalDemands
{
    public sealed class FunctionalDemandResultsExporterExcelStyles
    {
        public NPOI.SS.UserModel.ICellStyle HeaderCellStyle { get; private set; }
        public NPOI.SS.UserModel.ICellStyle DemandStatementHeaderCellStyle { get; private set; }
        public NPOI.SS.UserModel.ICellStyle SupplierHeaderCellStyle { get; private set; }
        public NPOI.SS.UserModel.ICellStyle SectionCellStyle { get; private set; }
        public NPOI.SS.UserModel.ICellStyle DemandStatementCellStyle { get; private set; }
        /// <summary>
        /// Pairs kept in ascending score order 0 through 5, each with its own style; as a list, it
        /// allows lookups by position or by scanning keys.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<double, NPOI.XSSF.UserModel.XSSFCellStyle>> ScoreColorMap { get; private set; }
        public NPOI.XSSF.UserModel.XSSFCellStyle InvalidCellStyle { get; private set; }

        /// <summary>
        /// The three fonts are created once and shared by several styles, so changing one after
        /// setup alters every style that uses it.
        /// </summary>
        private readonly NPOI.SS.UserModel.IFont _boldFont;
        private readonly NPOI.SS.UserModel.IFont _normalFont;
        private NPOI.SS.UserModel.IFont _invalidFont;

        public FunctionalDemandResultsExporterExcelStyles(ref NPOI.SS.UserModel.IWorkbook aWorkbook)
        {
            _boldFont = aWorkbook.CreateFont();
            _normalFont = aWorkbook.CreateFont();
            _invalidFont = aWorkbook.CreateFont();

            // Fonts are configured first; every style set up below attaches one of these font
            // objects with SetFont.
            SetupFonts();
            SetupHeaderCellStyle(ref aWorkbook);
            SetupDemandHeaderCellStyle(ref aWorkbook);
            SetupSupplierHeaderCellStyle(ref aWorkbook);
            SetupSectionCellStyle(ref aWorkbook);
            SetupDemandStatementCellStyle(ref aWorkbook);
            SetupInvalidCellStyle(aWorkbook);
            SetupScoreColorMap(aWorkbook);
        }

        private void SetupFonts()
        {
            SetupBoldFont();
            SetupNormalFont();
            SetupInvalidFont();
        }

        private void SetupBoldFont()
        {
            _boldFont.FontName = "Franklin Gothic Medium";
            _boldFont.Color = NPOI.SS.UserModel.IndexedColors.Black.Index;
            _boldFont.IsBold = true;
            // All three fonts share this 8-point size; only weight and color differ between them.
            _boldFont.FontHeightInPoints = 8d;
        }

        private void SetupNormalFont()
        {
            _normalFont.FontName = "Franklin Gothic Medium";
            _normalFont.Color = NPOI.SS.UserModel.IndexedColors.Black.Index;
            _normalFont.FontHeightInPoints = 8d;
        }

        private void SetupHeaderCellStyle(ref NPOI.SS.UserModel.IWorkbook aWorkbook)
        {
            HeaderCellStyle = aWorkbook.CreateCellStyle();
            HeaderCellStyle.FillForegroundColor = NPOI.SS.UserModel.IndexedColors.Grey40Percent.Index;
            // A solid foreground pattern is what makes FillForegroundColor visible; without a fill
            // pattern, the color does not show in the cell.
            HeaderCellStyle.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
            HeaderCellStyle.SetFont(_boldFont);
        }

        private void SetupDemandHeaderCellStyle(ref NPOI.SS.UserModel.IWorkbook aWorkbook)
        {
            DemandStatementHeaderCellStyle = aWorkbook.CreateCellStyle();
            DemandStatementHeaderCellStyle.FillForegroundColor = NPOI.SS.UserModel.IndexedColors.Grey40Percent.Index;
            DemandStatementHeaderCellStyle.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
            // The same grey fill as HeaderCellStyle, plus thin left and right borders to frame the
            // demand statement column.
            DemandStatementHeaderCellStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
            DemandStatementHeaderCellStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
            DemandStatementHeaderCellStyle.SetFont(_boldFont);
        }

        private void SetupSupplierHeaderCellStyle(ref NPOI.SS.UserModel.IWorkbook aWorkbook)
        {
            SupplierHeaderCellStyle = aWorkbook.CreateCellStyle();
            SupplierHeaderCellStyle.FillForegroundColor = NPOI.SS.UserModel.IndexedColors.Grey40Percent.Index;
            SupplierHeaderCellStyle.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
            // Only a right border, colored grey 50%, separates adjacent supplier columns. Wrapping
            // plus bottom alignment lets long supplier names fill a tall header cell upward.
            SupplierHeaderCellStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
            SupplierHeaderCellStyle.RightBorderColor = NPOI.SS.UserModel.IndexedColors.Grey50Percent.Index;
            SupplierHeaderCellStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Bottom;
            SupplierHeaderCellStyle.WrapText = true;
            // IsLocked only affects editing once sheet protection is turned on.
            SupplierHeaderCellStyle.IsLocked = true;
            SupplierHeaderCellStyle.SetFont(_boldFont);
        }

        private void SetupSectionCellStyle(ref NPOI.SS.UserModel.IWorkbook aWorkbook)
        {
            SectionCellStyle = aWorkbook.CreateCellStyle();
            // Grey 25% fill, lighter than the grey 40% used by the header styles.
            SectionCellStyle.FillForegroundColor = NPOI.SS.UserModel.IndexedColors.Grey25Percent.Index;
            SectionCellStyle.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
            SectionCellStyle.SetFont(_boldFont);
        }

        private void SetupDemandStatementCellStyle(ref NPOI.SS.UserModel.IWorkbook aWorkbook)
        {
            DemandStatementCellStyle = aWorkbook.CreateCellStyle();
            DemandStatementCellStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Bottom;
            DemandStatementCellStyle.WrapText = true;
            DemandStatementCellStyle.IsLocked = true;
            DemandStatementCellStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
            DemandStatementCellStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
            // Uses the normal, non-bold font with the same side borders as the demand statement
            // header, so the column lines continue down the sheet.
            DemandStatementCellStyle.SetFont(_normalFont);
        }

        private void SetupScoreColorMap(in NPOI.SS.UserModel.IWorkbook aWorkbook)
        {
            // Each call to CreateColoredCellStyle makes a new workbook style, so this adds six
            // styles per instance.
            var scoreColorMap = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<double, NPOI.XSSF.UserModel.XSSFCellStyle>>();
            scoreColorMap.Add(0d, CreateColoredCellStyle(aWorkbook, Core.DocumentHandling.Npoi.Common.CommonExporterConstants.Colors.Red));
            scoreColorMap.Add(1d, CreateColoredCellStyle(aWorkbook, Core.DocumentHandling.Npoi.Common.CommonExporterConstants.Colors.DarkOrange));
            scoreColorMap.Add(2d, CreateColoredCellStyle(aWorkbook, Core.DocumentHandling.Npoi.Common.CommonExporterConstants.Colors.Orange));
            scoreColorMap.Add(3d, CreateColoredCellStyle(aWorkbook, Core.DocumentHandling.Npoi.Common.CommonExporterConstants.Colors.Yellow));
            scoreColorMap.Add(4d, CreateColoredCellStyle(aWorkbook, Core.DocumentHandling.Npoi.Common.CommonExporterConstants.Colors.LightGreen));
            scoreColorMap.Add(5d, CreateColoredCellStyle(aWorkbook, Core.DocumentHandling.Npoi.Common.CommonExporterConstants.Colors.DarkGreen));

            ScoreColorMap = scoreColorMap;
        }

        private NPOI.XSSF.UserModel.XSSFCellStyle CreateColoredCellStyle(in NPOI.SS.UserModel.IWorkbook aWorkbook, System.Drawing.Color aColor)
        {
            NPOI.XSSF.UserModel.XSSFCellStyle cellStyle = (NPOI.XSSF.UserModel.XSSFCellStyle)aWorkbook.CreateCellStyle();
            // Only the R, G and B bytes of the System.Drawing.Color are passed to XSSFColor, so
            // the alpha channel is dropped.
            cellStyle.SetFillForegroundColor(new NPOI.XSSF.UserModel.XSSFColor(new byte[] { aColor.R, aColor.G, aColor.B }));
            cellStyle.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
            cellStyle.SetFont(_normalFont);
            return cellStyle;
        }

        private void SetupInvalidCellStyle(in NPOI.SS.UserModel.IWorkbook aWorkbook)
        {
            InvalidCellStyle = (NPOI.XSSF.UserModel.XSSFCellStyle)aWorkbook.CreateCellStyle();
            // The fill is built from Colors.Black's RGB bytes in the same way as
            // CreateColoredCellStyle, but the style uses _invalidFont instead of _normalFont.
            InvalidCellStyle.SetFillForegroundColor(new NPOI.XSSF.UserModel.XSSFColor(new byte[] { Core.DocumentHandling.Npoi.Common.CommonExporterConstants.Colors.Black.R, Core.DocumentHandling.Npoi.Common.CommonExporterConstants.Colors.Black.G, Core.DocumentHandling.Npoi.Common.CommonExporterConstants.Colors.Black.B }));
            InvalidCellStyle.SetFont(_invalidFont);
            InvalidCellStyle.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
        }

        private void SetupInvalidFont()
        {
            _invalidFont.FontName = "Franklin Gothic Medium";
            // A white font, used only by InvalidCellStyle.
            _invalidFont.Color = NPOI.SS.UserModel.IndexedColors.White.Index;
            _invalidFont.FontHeightInPoints = 8d;
        }
    }
}
