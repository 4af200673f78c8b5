/*
 * Creates and holds the fonts and cell styles used by the demand results Excel export, all built
 * once in the constructor against one workbook. Two shared fonts, an 8-point bold one and an
 * 8-point regular one, are created first and passed to every style. Each supplier response style
 * fills with a compliance colour from CommonExporterConstants, the same colours
 * ApplyComplianceColorRules uses for its conditional rules, plus light grey for responses with no
 * score. NPOI cell styles are shared objects: changing one after cells use it changes all of those
 * cells.
 */
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using DrabeTia.Core.DocumentHandling.Npoi.Common;

namespace DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.Demands
{
    public sealed class DemandResultsExporterExcelStyles
    {
        /// <summary>
        /// Readonly, so the setup methods can change the font's properties but cannot replace it.
        /// </summary>
        private readonly IFont _boldFont;
        private readonly IFont _normalFont;
        
        public ICellStyle HeaderCellStyle { get; private set; }
        public ICellStyle DemandHeaderCellStyle { get; private set; }
        public ICellStyle SupplierHeaderCellStyle { get; private set; }
        public ICellStyle SectionCellStyle { get; private set; }
        public ICellStyle DemandStatementCellStyle { get; private set; }
        public XSSFCellStyle SupplierResponseNoScoreCellStyle { get; private set; }
        public XSSFCellStyle SupplierResponseNonCompliantCellStyle { get; private set; }
        public XSSFCellStyle SupplierResponseMainlyCompliantCellStyle { get; private set; }
        public XSSFCellStyle SupplierResponsePartlyCompliantCellStyle { get; private set; }
        public XSSFCellStyle SupplierResponseFullyCompliantCellStyle { get; private set; }
        public ICellStyle SupplierCellStyle { get; private set; }

        /// <summary>
        /// The fonts are created before any style setup because every style passes one of them to
        /// SetFont. The workbook must be XSSF, since the response styles are cast to XSSFCellStyle
        /// and an HSSF style would throw InvalidCastException.
        /// </summary>
        public DemandResultsExporterExcelStyles(ref IWorkbook aWorkbook)
        {
            _boldFont = aWorkbook.CreateFont();
            _normalFont = aWorkbook.CreateFont();

            SetupFonts(ref aWorkbook);
            SetupHeaderCellStyle(ref aWorkbook);
            SetupSectionCellStyle(ref aWorkbook);
            SetupDemandHeaderCellStyle(ref aWorkbook);
            SetupSupplierHeaderCellStyle(ref aWorkbook);
            SetupDemandStatementCellStyle(ref aWorkbook);
            SetupSupplierResponseCellStyles(ref aWorkbook);
            SetupSupplierCellStyle(aWorkbook);
        }
        
        private void SetupFonts(ref IWorkbook aWorkbook)
        {
            SetupBoldFont(ref aWorkbook);
            SetupNormalFont(ref aWorkbook);
        }

        /// <summary>
        /// Bold variant used by the header, section, demand header and supplier header styles.
        /// </summary>
        private void SetupBoldFont(ref IWorkbook workbook)
        {
            _boldFont.FontName = "Franklin Gothic Medium";
            _boldFont.Color = IndexedColors.Black.Index;
            _boldFont.IsBold = true;
            _boldFont.FontHeightInPoints = 8;
        }

        /// <summary>
        /// Regular variant used by the demand statement, supplier response and plain supplier
        /// styles.
        /// </summary>
        private void SetupNormalFont(ref IWorkbook workbook)
        {
            _normalFont.FontName = "Franklin Gothic Medium";
            _normalFont.Color = IndexedColors.Black.Index;
            _normalFont.FontHeightInPoints = 8;
        }

        /// <summary>
        /// Uses a darker grey (40%) than the section rows (25%). Both use bold text and have no
        /// borders.
        /// </summary>
        private void SetupHeaderCellStyle(ref IWorkbook aWorkbook)
        {
            HeaderCellStyle = aWorkbook.CreateCellStyle();
            HeaderCellStyle.FillForegroundColor = IndexedColors.Grey40Percent.Index;
            HeaderCellStyle.FillPattern = FillPattern.SolidForeground;
            HeaderCellStyle.SetFont(_boldFont);
        }
        
        private void SetupSectionCellStyle(ref IWorkbook aWorkbook)
        {
            SectionCellStyle = aWorkbook.CreateCellStyle();
            SectionCellStyle.FillForegroundColor = IndexedColors.Grey25Percent.Index;
            SectionCellStyle.FillPattern = FillPattern.SolidForeground;
            SectionCellStyle.SetFont(_boldFont);
        }
        
        /// <summary>
        /// Same fill and font as HeaderCellStyle, plus thin left and right borders.
        /// </summary>
        private void SetupDemandHeaderCellStyle(ref IWorkbook aWorkbook)
        {
            DemandHeaderCellStyle = aWorkbook.CreateCellStyle();
            DemandHeaderCellStyle.FillForegroundColor = IndexedColors.Grey40Percent.Index;
            DemandHeaderCellStyle.FillPattern = FillPattern.SolidForeground;
            DemandHeaderCellStyle.BorderLeft = BorderStyle.Thin;
            DemandHeaderCellStyle.BorderRight = BorderStyle.Thin;
            DemandHeaderCellStyle.SetFont(_boldFont);
        }
        
        /// <summary>
        /// Bottom-aligned, wrapped text with a thin 50% grey right border. IsLocked only takes
        /// effect when the sheet is protected.
        /// </summary>
        private void SetupSupplierHeaderCellStyle(ref IWorkbook aWorkbook)
        {
            SupplierHeaderCellStyle = aWorkbook.CreateCellStyle();
            SupplierHeaderCellStyle.FillForegroundColor = IndexedColors.Grey40Percent.Index;
            SupplierHeaderCellStyle.FillPattern = FillPattern.SolidForeground;
            SupplierHeaderCellStyle.BorderRight = BorderStyle.Thin;
            SupplierHeaderCellStyle.RightBorderColor = IndexedColors.Grey50Percent.Index;
            SupplierHeaderCellStyle.VerticalAlignment = VerticalAlignment.Bottom;
            SupplierHeaderCellStyle.WrapText = true;
            SupplierHeaderCellStyle.IsLocked = true;
            SupplierHeaderCellStyle.SetFont(_boldFont);
        }
        
        /// <summary>
        /// No fill: wrapped, bottom-aligned statement text between thin left and right borders.
        /// </summary>
        private void SetupDemandStatementCellStyle(ref IWorkbook aWorkbook)
        {
            DemandStatementCellStyle = aWorkbook.CreateCellStyle();
            DemandStatementCellStyle.VerticalAlignment = VerticalAlignment.Bottom;
            DemandStatementCellStyle.WrapText = true;
            DemandStatementCellStyle.IsLocked = true;
            DemandStatementCellStyle.BorderLeft = BorderStyle.Thin;
            DemandStatementCellStyle.BorderRight = BorderStyle.Thin;
            DemandStatementCellStyle.SetFont(_normalFont);
        }
        
        /// <summary>
        /// Fully compliant maps to dark green, mainly to light green, partly to orange,
        /// non-compliant to red and no score to light grey.
        /// </summary>
        private void SetupSupplierResponseCellStyles(ref IWorkbook aWorkbook)
        {
            SupplierResponseFullyCompliantCellStyle = (XSSFCellStyle)aWorkbook.CreateCellStyle();
            SetupSupplierResponseCellStyle(SupplierResponseFullyCompliantCellStyle, CommonExporterConstants.Colors.DarkGreen);

            SupplierResponseMainlyCompliantCellStyle = (XSSFCellStyle)aWorkbook.CreateCellStyle();
            SetupSupplierResponseCellStyle(SupplierResponseMainlyCompliantCellStyle, CommonExporterConstants.Colors.LightGreen);

            SupplierResponsePartlyCompliantCellStyle = (XSSFCellStyle)aWorkbook.CreateCellStyle();
            SetupSupplierResponseCellStyle(SupplierResponsePartlyCompliantCellStyle, CommonExporterConstants.Colors.Orange);

            SupplierResponseNonCompliantCellStyle = (XSSFCellStyle)aWorkbook.CreateCellStyle();
            SetupSupplierResponseCellStyle(SupplierResponseNonCompliantCellStyle, CommonExporterConstants.Colors.Red);

            SupplierResponseNoScoreCellStyle = (XSSFCellStyle)aWorkbook.CreateCellStyle();
            SetupSupplierResponseCellStyle(SupplierResponseNoScoreCellStyle, CommonExporterConstants.Colors.LightGrey);
        }

        /// <summary>
        /// Only R, G and B are copied into the XSSFColor, so any alpha in aColor is dropped. Every
        /// response style gets a thin 50% grey right border and the regular font.
        /// </summary>
        private void SetupSupplierResponseCellStyle(XSSFCellStyle aCellStyle, System.Drawing.Color aColor)
        {
            aCellStyle.FillPattern = FillPattern.SolidForeground;
            aCellStyle.SetFillForegroundColor(new XSSFColor(new byte[] { aColor.R, aColor.G, aColor.B }));
            aCellStyle.BorderRight = BorderStyle.Thin;
            aCellStyle.RightBorderColor = IndexedColors.Grey50Percent.Index;
            aCellStyle.SetFont(_normalFont);
        }
        
        /// <summary>
        /// Sets only the regular font, leaving the default fill, borders and alignment.
        /// </summary>
        private void SetupSupplierCellStyle(in IWorkbook aWorkbook)
        {
            SupplierCellStyle = aWorkbook.CreateCellStyle();
            SupplierCellStyle.SetFont(_normalFont);
        }
    }
}
