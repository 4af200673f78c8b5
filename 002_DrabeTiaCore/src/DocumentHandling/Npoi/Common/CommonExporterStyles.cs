/*
 * Creates one reusable header cell style inside the workbook it is given: a solid fill in a colour
 * taken from a packed RGB value, plus an italic 16-point font. The constructor runs the setup
 * once, so the style belongs to that workbook and is exposed read-only afterwards.
 */
using System.Windows;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using DrabeTia.Core.Helpers;

namespace DrabeTia.Core.DocumentHandling.Npoi.Common
{
	public sealed class CommonExporterStyles
	{
		public XSSFCellStyle PoweredByDrabeTiaHeaderCellStyle { get; private set; }


		public CommonExporterStyles(ref IWorkbook aWorkbook)
		{
			SetupPoweredByDrabeTiaHeaderCellStyle(ref aWorkbook);
		}

		private void SetupPoweredByDrabeTiaHeaderCellStyle(ref IWorkbook aWorkbook)
		{
			var classHeaderColor = ColorHelpers.FromRgb(41283);

			PoweredByDrabeTiaHeaderCellStyle = (XSSFCellStyle) aWorkbook.CreateCellStyle();
			// Only the R, G and B bytes of the helper colour are copied into the XSSF colour.
			PoweredByDrabeTiaHeaderCellStyle.SetFillForegroundColor(new XSSFColor(new byte[] { classHeaderColor.R, classHeaderColor.G, classHeaderColor.B }));
			// Without a solid pattern the foreground colour set above would not be shown as a
			// fill.
			PoweredByDrabeTiaHeaderCellStyle.FillPattern = FillPattern.SolidForeground;

			var poweredByDrabeTiaHeaderFont = aWorkbook.CreateFont();
			poweredByDrabeTiaHeaderFont.FontName = "Franklin Gothic Medium";
			poweredByDrabeTiaHeaderFont.Color = CommonExporterConstants.PoweredByDrabeTiaCell.FontColor;
			poweredByDrabeTiaHeaderFont.FontHeightInPoints = 16;
			poweredByDrabeTiaHeaderFont.IsItalic = true;

			PoweredByDrabeTiaHeaderCellStyle.SetFont(poweredByDrabeTiaHeaderFont);
		}
	}
}
