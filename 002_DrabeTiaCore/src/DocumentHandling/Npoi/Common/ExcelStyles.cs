/*
 * Builds a fixed set of NPOI cell styles and fonts for generated Excel sheets and exposes them as
 * read-only properties. The constructor calls one setup method per property. Each setup asks the
 * given workbook for a new style, either directly or through CreateCellStyle,
 * CreateCenteredCellStyle or the demand and price-list helpers built on them. It then adjusts
 * borders, fill, alignment, wrapping, number format and lock flag, and attaches a fresh font from
 * GetMainFont. Every style and font belongs to the workbook passed to the constructor, so they can
 * only be applied to cells of that workbook, and the number constraint style needs an XSSF (.xlsx)
 * workbook because of its casts.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.Common
{
	using global::NPOI.SS.UserModel;
	using global::NPOI.XSSF.UserModel;
	using System;

	/// <summary>
	/// Holds no state beyond the styles it creates. Each new instance adds another full set of
	/// styles and fonts to the workbook, so reusing one instance per workbook avoids duplicate
	/// sets.
	/// </summary>
	public class ExcelStyles
	{
		/// <summary>
		/// Font family that GetMainFont gives to every font created here, so changing it restyles
		/// all properties at once.
		/// </summary>
		public static readonly string MainFont = "Franklin Gothic Medium";
		/// <summary>
		/// These colors are indexes into the workbook's indexed palette (short values), not RGB. A
		/// fill color only shows when paired with FillPattern.SolidForeground, as the setup methods
		/// below do.
		/// </summary>
		public static readonly short PTGreenColor = IndexedColors.Green.Index;
		public static readonly short PTTopHeaderFontColor = IndexedColors.White.Index;

		/// <summary>
		/// AlternatingLineColor fills the Alternating variants to give banded rows.
		/// RequiredFieldColor fills UnlockedContactInfoCellStyle and RequiredDemandCellStyle.
		/// </summary>
		public static readonly short AlternatingLineColor = IndexedColors.Grey25Percent.Index;
		public static readonly short RequiredFieldColor = IndexedColors.LightYellow.Index;
		public static readonly short PurchaserBorderColor = IndexedColors.Grey50Percent.Index;

		/// <summary>
		/// TopChapterBorderColor is also used for the top and bottom borders of
		/// ChapterTitleCellStyle, not only the top chapter style.
		/// </summary>
		public static readonly short TopChapterTitleBackgroundColor = IndexedColors.RoyalBlue.Index;
		public static readonly short TopChapterTitleColor = IndexedColors.White.Index;
		public static readonly short TopChapterBorderColor = IndexedColors.Black.Index;

		public static readonly short ChapterTitleBackgroundColor = IndexedColors.PaleBlue.Index;
		public static readonly short ChapterTitleColor = IndexedColors.Black.Index;

		/// <summary>
		/// Both share the grey of PurchaserBorderColor but are separate fields, so changing one
		/// leaves the other style groups as they are.
		/// </summary>
		public static readonly short DemandBorderColor = IndexedColors.Grey50Percent.Index;
		public static readonly short PriceListBorderColor = IndexedColors.Grey50Percent.Index;

		/// <summary>
		/// Used only as the font color of BigTopWarningHeaderCellStyle.
		/// </summary>
		public static readonly short PTWarningRedFontColor = IndexedColors.Red.Index;
		/// <summary>
		/// Each property is assigned once, by its setup method during construction. Cell styles are
		/// shared objects, so mutating one of these styles afterwards changes every cell that
		/// already uses it.
		/// </summary>
		public ICellStyle PTTopHeaderCellStyle { get; private set; }

		public ICellStyle BigTopHeaderCellStyle { get; private set; }
		public ICellStyle BigTopWarningHeaderCellStyle { get; private set; }
		public ICellStyle TopHeaderCellStyle { get; private set; }
		public ICellStyle EditableTopHeaderCellStyle { get; private set; }
		public ICellStyle TopHeaderWithLeftBorderCellStyle { get; private set; }
		public ICellStyle TopHeaderWithRightBorderCellStyle { get; private set; }
		public ICellStyle TopHeaderWithLeftRightBorderCellStyle { get; private set; }
		public ICellStyle LockedHeaderCellStyle { get; private set; }
		public ICellStyle LockedInfoBoxCellStyle { get; private set; }
		public ICellStyle LockedHeaderWithLeftBorderCellStyle { get; private set; }
		public ICellStyle LockedHeaderWithRightBorderCellStyle { get; private set; }
		public ICellStyle LockedHeaderWithLeftRightBorderCellStyle { get; private set; }
		public ICellStyle UnlockedHeaderCellStyle { get; private set; }
		public ICellStyle UnlockedItalicHeaderCellStyle { get; private set; }
		public ICellStyle UnlockedItalicHeaderWithRightBorderCellStyle { get; private set; }
		public ICellStyle UnlockedItalicHeaderWithLeftBorderCellStyle { get; private set; }
		public ICellStyle EndOfHeaderRowCellStyle { get; private set; }
		public ICellStyle ProcurementTitleCellStyle { get; private set; }
		public ICellStyle PurchaserInfoCellStyle { get; private set; }
		public ICellStyle ContactInfoHeaderCellStyle { get; private set; }
		public ICellStyle UnlockedContactInfoCellStyle { get; private set; }
		public ICellStyle TopChapterTitleCellStyle { get; private set; }
		public ICellStyle ChapterTitleCellStyle { get; private set; }
		public ICellStyle DemandStatementCellStyle { get; private set; }
		public ICellStyle AlternatingDemandStatementCellStyle { get; private set; }
		public ICellStyle BoldLockedDemandCellStyle { get; private set; }
		public ICellStyle BoldLockedAlternatingDemandCellStyle { get; private set; }
		public ICellStyle LockedDemandCellStyle { get; private set; }
		public ICellStyle LockedAlternatingDemandCellStyle { get; private set; }
		public ICellStyle UnlockedDemandCellStyle { get; private set; }
		public ICellStyle UnlockedAlternatingDemandCellStyle { get; private set; }
		public ICellStyle RequiredDemandCellStyle { get; private set; }
		public ICellStyle LockedPriceListCellStyle { get; private set; }
		public ICellStyle UnlockedPriceListCellStyle { get; private set; }
		public ICellStyle UnlockedPriceListTextCellStyle { get; private set; }
		public ICellStyle LockedAlternatingPriceListCellStyle { get; private set; }
		public ICellStyle UnlockedAlternatingPriceListCellStyle { get; private set; }
		public ICellStyle ExcelTableTemplateDataRowCellStyle { get; private set; }
		public ICellStyle ExcelTableTemplateDataRowTextCellStyle { get; private set; }
		public ICellStyle LockedCellStyle { get; private set; }
		public ICellStyle UnlockedCellStyle { get; private set; }
		/// <summary>
		/// Typed as XSSFCellStyle rather than ICellStyle because its setup casts the created style
		/// to the .xlsx implementation.
		/// </summary>
		public XSSFCellStyle NumberConstraintCellStyle { get; private set; }
		/// <summary>
		/// Point size for the large header fonts. Three bordered top-header setups pass the literal
		/// 14 instead, so changing this constant alone leaves those at 14.
		/// </summary>
		private const int _topHeaderFontHeightInPoints = 14;

		/// <summary>
		/// No setup reads another's result, so the call order only fixes the order in which styles
		/// and fonts are added to the workbook, not how they look. If a setup throws, the styles
		/// created before it stay in the workbook even though no instance is returned.
		/// </summary>
		public ExcelStyles(ref IWorkbook aWorkbook)
		{
			SetupPTTopHeaderCellStyle(ref aWorkbook);
			SetupBigTopHeaderCellStyle(ref aWorkbook);
			SetupBigTopWarningHeaderCellStyle(ref aWorkbook);
			SetupTopHeaderCellStyle(ref aWorkbook);
			SetupEditableTopHeaderCellStyle(ref aWorkbook);
			SetupTopHeaderWithLeftBorderCellStyle(ref aWorkbook);
			SetupTopHeaderWithRightBorderCellStyle(ref aWorkbook);
			SetupTopHeaderWithLeftRightBorderCellStyle(ref aWorkbook);
			SetupLockedHeaderCellStyle(ref aWorkbook);
			SetupLockedInfoBoxCellStyle(ref aWorkbook);
			SetupLockedHeaderWithLeftBorderCellStyle(ref aWorkbook);
			SetupLockedHeaderWithRightBorderCellStyle(ref aWorkbook);
			SetupLockedHeaderWithLeftRightBorderCellStyle(ref aWorkbook);
			SetupUnlockedHeaderCellStyle(ref aWorkbook);
			SetupUnlockedItalicHeaderCellStyle(ref aWorkbook);
			SetupUnlockedItalicHeaderWithRightBorderCellStyle(ref aWorkbook);
			SetupUnlockedItalicHeaderWithLeftBorderCellStyle(ref aWorkbook);
			SetupEndOfHeaderRowCellStyle(ref aWorkbook);
			SetupProcurementTitleCellStyle(ref aWorkbook);
			SetupPurchaserInfoCellStyle(ref aWorkbook);
			SetupContactInfoHeaderCellStyle(ref aWorkbook);
			SetupUnlockedContactInfoCellStyle(ref aWorkbook);
			SetupTopChapterTitleCellStyle(ref aWorkbook);
			SetupChapterTitleCellStyle(ref aWorkbook);
			SetupDemandStatementCellStyle(ref aWorkbook);
			SetupAlternatingDemandStatementCellStyle(ref aWorkbook);
			SetupBoldLockedDemandCellStyle(ref aWorkbook);
			SetupBoldLockedAlternatingDemandCellStyle(ref aWorkbook);
			SetupLockedDemandCellStyle(ref aWorkbook);
			SetupLockedAlternatingDemandCellStyle(ref aWorkbook);
			SetupUnlockedDemandCellStyle(ref aWorkbook);
			SetupUnlockedAlternatingDemandCellStyle(ref aWorkbook);
			SetupRequiredDemandCellStyle(ref aWorkbook);
			SetupLockedPriceListCellStyle(ref aWorkbook);
			SetUnlockedPriceListCellStyle(ref aWorkbook);
			SetUnlockedPriceListTextCellStyle(ref aWorkbook);
			SetLockedAlternatingPriceListCellStyle(ref aWorkbook);
			SetUnlockedAlternatingPriceListCellStyle(ref aWorkbook);
			SetupExcelTableTemplateDataRowCellStyle(ref aWorkbook);
			SetupExcelTableTemplateDataRowTextCellStyle(ref aWorkbook);
			SetupLockedCellStyle(ref aWorkbook);
			SetupUnlockedCellStyle(ref aWorkbook);
			SetupNumberConstraintCellStyle(ref aWorkbook);
		}

		/// <summary>
		/// Base factory that creates a new style in the workbook and sets all four borders, each
		/// defaulting to none. Border colors are not set here, so callers that want grey or black
		/// borders set them afterwards.
		/// </summary>
		private ICellStyle CreateCellStyle(
			ref IWorkbook aWorkbook,
			in BorderStyle aBottomBorderStyle = BorderStyle.None,
			in BorderStyle aLeftBorderStyle = BorderStyle.None,
			in BorderStyle aRightBorderStyle = BorderStyle.None,
			in BorderStyle aTopBorderStyle = BorderStyle.None
			)
		{
			// Every call adds a new style to the workbook, even when an identical one already
			// exists.
			ICellStyle result = aWorkbook.CreateCellStyle();
			result.BorderBottom = aBottomBorderStyle;
			result.BorderLeft = aLeftBorderStyle;
			result.BorderRight = aRightBorderStyle;
			result.BorderTop = aTopBorderStyle;

			return result;
		}

		/// <summary>
		/// Same as CreateCellStyle plus vertical centering. Every header style uses it, so the text
		/// sits in the middle of rows made tall by wrapping.
		/// </summary>
		private ICellStyle CreateCenteredCellStyle(
			ref IWorkbook aWorkbook,
			in BorderStyle aBottomBorderStyle = BorderStyle.None,
			in BorderStyle aLeftBorderStyle = BorderStyle.None,
			in BorderStyle aRightBorderStyle = BorderStyle.None,
			in BorderStyle aTopBorderStyle = BorderStyle.None
			)
		{
			var result = CreateCellStyle(
				ref aWorkbook,
				in aBottomBorderStyle,
				in aLeftBorderStyle,
				in aRightBorderStyle,
				in aTopBorderStyle
				);

			result.VerticalAlignment = VerticalAlignment.Center;
			return result;
		}

		/// <summary>
		/// Shared base for the demand styles. It sets thin borders on all four sides in
		/// DemandBorderColor, and top alignment with wrapping so long text grows the row downward
		/// from the first line. The lock flag comes from the caller: true gives the base of
		/// DemandStatementCellStyle, false the base of RequiredDemandCellStyle.
		/// </summary>
		private ICellStyle GetDemandCellStyle(
			ref IWorkbook aWorkbook,
			in bool aLockedCell
			)
		{
			var result = CreateCellStyle(
				ref aWorkbook,
				BorderStyle.Thin,
				BorderStyle.Thin,
				BorderStyle.Thin,
				BorderStyle.Thin
				);
			result.BottomBorderColor = DemandBorderColor;
			result.TopBorderColor = DemandBorderColor;
			result.LeftBorderColor = DemandBorderColor;
			result.RightBorderColor = DemandBorderColor;
			result.VerticalAlignment = VerticalAlignment.Top;
			result.WrapText = true;
			// IsLocked only restricts editing once the sheet is protected; on an unprotected sheet
			// every cell stays editable.
			result.IsLocked = aLockedCell;
			return result;
		}

		/// <summary>
		/// Price-list counterpart of GetDemandCellStyle with the same thin grey borders and lock
		/// flag, but without top alignment or wrapping, so values stay on one line in the default
		/// alignment.
		/// </summary>
		private ICellStyle GetPriceListCellStyle(
			ref IWorkbook aWorkbook,
			in bool aLockedCell)
		{
			var result = CreateCellStyle(
				ref aWorkbook,
				BorderStyle.Thin,
				BorderStyle.Thin,
				BorderStyle.Thin,
				BorderStyle.Thin
				);

			result.BottomBorderColor = PriceListBorderColor;
			result.TopBorderColor = PriceListBorderColor;
			result.LeftBorderColor = PriceListBorderColor;
			result.RightBorderColor = PriceListBorderColor;
			result.IsLocked = aLockedCell;
			return result;
		}

		/// <summary>
		/// Creates a new font on every call, so each style gets its own font object even when two
		/// are identical. With the defaults the result is regular weight, not italic, at the
		/// library's default size.
		/// </summary>
		private IFont GetMainFont(
			ref IWorkbook aWorkbook,
			in bool aBoldFont = false, in bool anItalicFont = false,
			in int aFontHeightInPoints = 0
			)
		{
			var result = aWorkbook.CreateFont();
			result.FontName = MainFont;
			result.IsBold = aBoldFont;
			result.IsItalic = anItalicFont;
			// Zero means keep the default height. For example, 16 gives a 16-point font, while the
			// default 0 leaves the height untouched; other values, negative ones included, are
			// assigned as given.
			if (aFontHeightInPoints != 0)
			{
				result.FontHeightInPoints = aFontHeightInPoints;
			}
			return result;
		}
		/// <summary>
		/// Green banner style with no borders, a solid green fill, and italic, non-bold white text
		/// at 16 points.
		/// </summary>
		private void SetupPTTopHeaderCellStyle(ref IWorkbook aWorkbook)
		{
			PTTopHeaderCellStyle = CreateCellStyle(
				ref aWorkbook, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None
				);
			
			PTTopHeaderCellStyle.FillForegroundColor = PTGreenColor;
			// Without the solid pattern the foreground color would not be drawn and the cell would
			// stay unfilled.
			PTTopHeaderCellStyle.FillPattern = FillPattern.SolidForeground;

			var topHeaderFont = GetMainFont(
				ref aWorkbook,
				false, true,
				16);
			topHeaderFont.Color = PTTopHeaderFontColor;

			PTTopHeaderCellStyle.SetFont(topHeaderFont);
		}

		/// <summary>
		/// Bold, single-underlined title at _topHeaderFontHeightInPoints, with no borders, fill or
		/// centering.
		/// </summary>
		private void SetupBigTopHeaderCellStyle(ref IWorkbook aWorkbook)
		{
			BigTopHeaderCellStyle = CreateCellStyle(
				ref aWorkbook, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None
				);

			var topHeaderFont = GetMainFont(
				ref aWorkbook,
				true, 
				false,
				_topHeaderFontHeightInPoints
				);

			topHeaderFont.Underline = FontUnderlineType.Single;
			BigTopHeaderCellStyle.SetFont(topHeaderFont);
		}

		/// <summary>
		/// Same as BigTopHeaderCellStyle except that the font color is PTWarningRedFontColor.
		/// </summary>
		private void SetupBigTopWarningHeaderCellStyle(ref IWorkbook aWorkbook)
		{
			BigTopWarningHeaderCellStyle = CreateCellStyle(
				ref aWorkbook, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None
				);

			var topHeaderFont = GetMainFont(
				ref aWorkbook,
				true, 
				false,
				_topHeaderFontHeightInPoints
				);

			topHeaderFont.Underline = FontUnderlineType.Single;
			topHeaderFont.Color = PTWarningRedFontColor;
			BigTopWarningHeaderCellStyle.SetFont(topHeaderFont);
		}

		/// <summary>
		/// Vertically centered, bold 14-point header without borders; the lock flag is left as
		/// created.
		/// </summary>
		private void SetupTopHeaderCellStyle(ref IWorkbook aWorkbook)
		{
			TopHeaderCellStyle = CreateCenteredCellStyle(
				ref aWorkbook, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None
				);

			var topHeaderFont = GetMainFont(
				ref aWorkbook,
				true, 
				false,
				_topHeaderFontHeightInPoints
				);

			TopHeaderCellStyle.SetFont(topHeaderFont);
		}

		/// <summary>
		/// Like TopHeaderCellStyle, but unlocked and wrapping, so it can be edited on a protected
		/// sheet and long input breaks into lines.
		/// </summary>
		private void SetupEditableTopHeaderCellStyle(ref IWorkbook aWorkbook)
		{
			EditableTopHeaderCellStyle = CreateCenteredCellStyle(
				ref aWorkbook, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None
				);

			EditableTopHeaderCellStyle.IsLocked = false;
			EditableTopHeaderCellStyle.WrapText = true;

			var topHeaderFont = GetMainFont(
				ref aWorkbook,
				true, 
				false,
				_topHeaderFontHeightInPoints
				);

			EditableTopHeaderCellStyle.SetFont(topHeaderFont);
		}

		/// <summary>
		/// The three bordered top-header styles differ only in which sides get a thin border: left
		/// here, right and both sides in the next two.
		/// </summary>
		private void SetupTopHeaderWithLeftBorderCellStyle(ref IWorkbook aWorkbook)
		{
			TopHeaderWithLeftBorderCellStyle = CreateCenteredCellStyle(
				ref aWorkbook, 
				BorderStyle.None, 
				BorderStyle.Thin, 
				BorderStyle.None, 
				BorderStyle.None
				);

			var topHeaderFont = GetMainFont(
				ref aWorkbook,
				true, 
				false,
				14
				);

			TopHeaderWithLeftBorderCellStyle.SetFont(topHeaderFont);
		}

		private void SetupTopHeaderWithRightBorderCellStyle(ref IWorkbook aWorkbook)
		{
			TopHeaderWithRightBorderCellStyle = CreateCenteredCellStyle(
				ref aWorkbook, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.Thin, 
				BorderStyle.None
				);

			var topHeaderFont = GetMainFont(
				ref aWorkbook,
				true, 
				false,
				14
				);

			TopHeaderWithRightBorderCellStyle.SetFont(topHeaderFont);
		}

		private void SetupTopHeaderWithLeftRightBorderCellStyle(ref IWorkbook aWorkbook)
		{
			TopHeaderWithLeftRightBorderCellStyle = CreateCenteredCellStyle(
				ref aWorkbook, 
				BorderStyle.None, 
				BorderStyle.Thin, 
				BorderStyle.Thin, 
				BorderStyle.None
				);

			var topHeaderFont = GetMainFont(
				ref aWorkbook,
				true, 
				false,
				14
				);

			TopHeaderWithLeftRightBorderCellStyle.SetFont(topHeaderFont);
		}

		/// <summary>
		/// Header frame with a thick bottom border, thin left and right borders and no top border.
		/// It has regular font and wraps its text.
		/// </summary>
		private void SetupLockedHeaderCellStyle(ref IWorkbook aWorkbook)
		{
			LockedHeaderCellStyle = CreateCenteredCellStyle(
				ref aWorkbook, 
				BorderStyle.Thick, 
				BorderStyle.Thin, 
				BorderStyle.Thin, 
				BorderStyle.None
				);

			// Of the four locked header styles, only this one sets IsLocked explicitly; the
			// bordered variants keep the lock state a new style starts with.
			LockedHeaderCellStyle.IsLocked = true;
			LockedHeaderCellStyle.WrapText = true;

			var font = GetMainFont(ref aWorkbook);

			LockedHeaderCellStyle.SetFont(font);
		}

		/// <summary>
		/// Borderless info style that wraps and aligns to the top, so a long paragraph fills a tall
		/// or merged cell from its first line. The lock flag is left as created.
		/// </summary>
		private void SetupLockedInfoBoxCellStyle(ref IWorkbook aWorkbook)
		{
			LockedInfoBoxCellStyle = CreateCellStyle(
				ref aWorkbook, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None
				);

			LockedInfoBoxCellStyle.WrapText = true;
			LockedInfoBoxCellStyle.VerticalAlignment = VerticalAlignment.Top;

			var font = GetMainFont(ref aWorkbook);

			LockedInfoBoxCellStyle.SetFont(font);
		}

		/// <summary>
		/// The left, right and both-sides variants keep the thick bottom border and wrapping. The
		/// both-sides variant has the same borders as LockedHeaderCellStyle and differs from it
		/// only by not setting IsLocked.
		/// </summary>
		private void SetupLockedHeaderWithLeftBorderCellStyle(ref IWorkbook aWorkbook)
		{
			LockedHeaderWithLeftBorderCellStyle = CreateCenteredCellStyle(
				ref aWorkbook, 
				BorderStyle.Thick, 
				BorderStyle.Thin, 
				BorderStyle.None, 
				BorderStyle.None
				);

			LockedHeaderWithLeftBorderCellStyle.WrapText = true;

			var font = GetMainFont(ref aWorkbook);

			LockedHeaderWithLeftBorderCellStyle.SetFont(font);
		}

		private void SetupLockedHeaderWithRightBorderCellStyle(ref IWorkbook aWorkbook)
		{
			LockedHeaderWithRightBorderCellStyle = CreateCenteredCellStyle(
				ref aWorkbook, 
				BorderStyle.Thick, 
				BorderStyle.None, 
				BorderStyle.Thin, 
				BorderStyle.None
				);

			LockedHeaderWithRightBorderCellStyle.WrapText = true;

			var font = GetMainFont(ref aWorkbook);

			LockedHeaderWithRightBorderCellStyle.SetFont(font);
		}

		private void SetupLockedHeaderWithLeftRightBorderCellStyle(ref IWorkbook aWorkbook)
		{
			LockedHeaderWithLeftRightBorderCellStyle = CreateCenteredCellStyle(
				ref aWorkbook, 
				BorderStyle.Thick, 
				BorderStyle.Thin, 
				BorderStyle.Thin, 
				BorderStyle.None
				);

			LockedHeaderWithLeftRightBorderCellStyle.WrapText = true;

			var font = GetMainFont(ref aWorkbook);

			LockedHeaderWithLeftRightBorderCellStyle.SetFont(font);
		}

		/// <summary>
		/// Editable header with a thick bottom border, a bold font and Text format.
		/// </summary>
		private void SetupUnlockedHeaderCellStyle(ref IWorkbook aWorkbook)
		{
			UnlockedHeaderCellStyle = CreateCenteredCellStyle(
				ref aWorkbook, 
				BorderStyle.Thick, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None
				);

			UnlockedHeaderCellStyle.IsLocked = false;
			UnlockedHeaderCellStyle.WrapText = true;
			// The built-in "@" format is Excel's Text format, so input such as 00123 or 1-2 is
			// kept as typed instead of being turned into a number or date.
			UnlockedHeaderCellStyle.DataFormat = aWorkbook.GetCreationHelper().CreateDataFormat().GetFormat("@");

			var headerFont = GetMainFont(ref aWorkbook, true);

			UnlockedHeaderCellStyle.SetFont(headerFont);
		}

		/// <summary>
		/// Unlocked header with the same thick-bottom frame and a bold italic font, but without
		/// Text format. The next two styles add a thin right or left border.
		/// </summary>
		private void SetupUnlockedItalicHeaderCellStyle(ref IWorkbook aWorkbook)
		{
			UnlockedItalicHeaderCellStyle = CreateCenteredCellStyle(
				ref aWorkbook, 
				BorderStyle.Thick, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None
				);

			UnlockedItalicHeaderCellStyle.IsLocked = false;
			UnlockedItalicHeaderCellStyle.WrapText = true;

			var font = GetMainFont(ref aWorkbook, true, true);

			UnlockedItalicHeaderCellStyle.SetFont(font);
		}

		private void SetupUnlockedItalicHeaderWithRightBorderCellStyle(ref IWorkbook aWorkbook)
		{
			UnlockedItalicHeaderWithRightBorderCellStyle = CreateCenteredCellStyle(
				ref aWorkbook, 
				BorderStyle.Thick, 
				BorderStyle.None, 
				BorderStyle.Thin, 
				BorderStyle.None
				);

			UnlockedItalicHeaderWithRightBorderCellStyle.IsLocked = false;
			UnlockedItalicHeaderWithRightBorderCellStyle.WrapText = true;

			var font = GetMainFont(ref aWorkbook, true, true);

			UnlockedItalicHeaderWithRightBorderCellStyle.SetFont(font);
		}

		private void SetupUnlockedItalicHeaderWithLeftBorderCellStyle(ref IWorkbook aWorkbook)
		{
			UnlockedItalicHeaderWithLeftBorderCellStyle = CreateCenteredCellStyle(
				ref aWorkbook, 
				BorderStyle.Thick, 
				BorderStyle.Thin, 
				BorderStyle.None, 
				BorderStyle.None
				);

			UnlockedItalicHeaderWithLeftBorderCellStyle.IsLocked = false;
			UnlockedItalicHeaderWithLeftBorderCellStyle.WrapText = true;

			var font = GetMainFont(ref aWorkbook, true, true);

			UnlockedItalicHeaderWithLeftBorderCellStyle.SetFont(font);
		}

		/// <summary>
		/// Has only a thin left border and no font of its own, so its text uses the workbook's
		/// default font rather than MainFont.
		/// </summary>
		private void SetupEndOfHeaderRowCellStyle(ref IWorkbook aWorkbook)
		{
			EndOfHeaderRowCellStyle = CreateCellStyle(
				ref aWorkbook, 
				BorderStyle.None, 
				BorderStyle.Thin, 
				BorderStyle.None, 
				BorderStyle.None
				);

			// Unlocked so the cell can still be edited when the sheet is protected.
			EndOfHeaderRowCellStyle.IsLocked = false;
		}

		/// <summary>
		/// 20-point bold title, the largest font in this class, with no borders or fill.
		/// </summary>
		private void SetupProcurementTitleCellStyle(ref IWorkbook aWorkbook)
		{
			ProcurementTitleCellStyle = CreateCellStyle(
				ref aWorkbook, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None
				);

			var font = GetMainFont(ref aWorkbook, true, false, 20);

			ProcurementTitleCellStyle.SetFont(font);
		}

		/// <summary>
		/// Locked style with thin grey borders on all four sides and the regular main font.
		/// </summary>
		private void SetupPurchaserInfoCellStyle(ref IWorkbook aWorkbook)
		{
			PurchaserInfoCellStyle = CreateCellStyle(
				ref aWorkbook, 
				BorderStyle.Thin, 
				BorderStyle.Thin, 
				BorderStyle.Thin, 
				BorderStyle.Thin
				);

			PurchaserInfoCellStyle.IsLocked = true;
			PurchaserInfoCellStyle.BottomBorderColor = PurchaserBorderColor;
			PurchaserInfoCellStyle.TopBorderColor = PurchaserBorderColor;
			PurchaserInfoCellStyle.LeftBorderColor = PurchaserBorderColor;
			PurchaserInfoCellStyle.RightBorderColor = PurchaserBorderColor;

			var font = GetMainFont(ref aWorkbook);

			PurchaserInfoCellStyle.SetFont(font);
		}

		/// <summary>
		/// Bold label without borders; explicitly locked.
		/// </summary>
		private void SetupContactInfoHeaderCellStyle(ref IWorkbook aWorkbook)
		{
			ContactInfoHeaderCellStyle = CreateCellStyle(
				ref aWorkbook, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.None
				);

			ContactInfoHeaderCellStyle.IsLocked = true;

			var font = GetMainFont(ref aWorkbook, true);

			ContactInfoHeaderCellStyle.SetFont(font);
		}

		/// <summary>
		/// Input style with thin borders on all sides. No border color is set, so the borders use
		/// the default color, unlike the grey-bordered purchaser style.
		/// </summary>
		private void SetupUnlockedContactInfoCellStyle(ref IWorkbook aWorkbook)
		{
			UnlockedContactInfoCellStyle = CreateCellStyle(
				ref aWorkbook, 
				BorderStyle.Thin, 
				BorderStyle.Thin, 
				BorderStyle.Thin, 
				BorderStyle.Thin
				);

			UnlockedContactInfoCellStyle.IsLocked = false;
			// Light yellow fill marks the cell for input; the style is unlocked and uses Text
			// format for the same reason as UnlockedHeaderCellStyle.
			UnlockedContactInfoCellStyle.FillForegroundColor = RequiredFieldColor;
			UnlockedContactInfoCellStyle.FillPattern = FillPattern.SolidForeground;
			UnlockedContactInfoCellStyle.DataFormat = aWorkbook.GetCreationHelper().CreateDataFormat().GetFormat("@");

			var font = GetMainFont(ref aWorkbook);

			UnlockedContactInfoCellStyle.SetFont(font);
		}

		/// <summary>
		/// Thin black borders only on the top and bottom, so a row of cells with this style forms
		/// one continuous band without vertical lines.
		/// </summary>
		private void SetupTopChapterTitleCellStyle(ref IWorkbook aWorkbook)
		{
			TopChapterTitleCellStyle = CreateCellStyle(
				ref aWorkbook, 
				BorderStyle.Thin, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.Thin
				);

			// Royal blue fill with bold white text; the font color is set on the font, since the
			// style itself holds only the fill.
			TopChapterTitleCellStyle.IsLocked = true;
			TopChapterTitleCellStyle.BottomBorderColor = TopChapterBorderColor;
			TopChapterTitleCellStyle.TopBorderColor = TopChapterBorderColor;
			TopChapterTitleCellStyle.FillForegroundColor = TopChapterTitleBackgroundColor;
			TopChapterTitleCellStyle.FillPattern = FillPattern.SolidForeground;

			var font = GetMainFont(ref aWorkbook, true);
			font.Color = TopChapterTitleColor;
			TopChapterTitleCellStyle.SetFont(font);
		}

		/// <summary>
		/// Same frame and black border color as TopChapterTitleCellStyle, but with a pale blue fill
		/// and bold black text.
		/// </summary>
		private void SetupChapterTitleCellStyle(ref IWorkbook aWorkbook)
		{
			ChapterTitleCellStyle = CreateCellStyle(
				ref aWorkbook, 
				BorderStyle.Thin, 
				BorderStyle.None, 
				BorderStyle.None, 
				BorderStyle.Thin
				);

			ChapterTitleCellStyle.IsLocked = true;
			ChapterTitleCellStyle.BottomBorderColor = TopChapterBorderColor;
			ChapterTitleCellStyle.TopBorderColor = TopChapterBorderColor;
			ChapterTitleCellStyle.FillForegroundColor = ChapterTitleBackgroundColor;
			ChapterTitleCellStyle.FillPattern = FillPattern.SolidForeground;

			var font = GetMainFont(ref aWorkbook, true);
			font.Color = ChapterTitleColor;
			ChapterTitleCellStyle.SetFont(font);
		}

		/// <summary>
		/// Locked, bold demand style, configured exactly like BoldLockedDemandCellStyle but stored
		/// as a separate style object.
		/// </summary>
		private void SetupDemandStatementCellStyle(ref IWorkbook aWorkbook)
		{
			DemandStatementCellStyle = GetDemandCellStyle(ref aWorkbook, true);

			var font = GetMainFont(ref aWorkbook, true);

			DemandStatementCellStyle.SetFont(font);
		}

		/// <summary>
		/// Same as DemandStatementCellStyle plus a solid AlternatingLineColor fill.
		/// </summary>
		private void SetupAlternatingDemandStatementCellStyle(ref IWorkbook aWorkbook)
		{
			AlternatingDemandStatementCellStyle = GetDemandCellStyle(ref aWorkbook, true);

			AlternatingDemandStatementCellStyle.FillForegroundColor = AlternatingLineColor;
			AlternatingDemandStatementCellStyle.FillPattern = FillPattern.SolidForeground;

			var font = GetMainFont(ref aWorkbook, true);

			AlternatingDemandStatementCellStyle.SetFont(font);
		}

		private void SetupBoldLockedDemandCellStyle(ref IWorkbook aWorkbook)
		{
			// Locked and bold on the GetDemandCellStyle base; the alternating version below adds
			// only the grey fill.
			BoldLockedDemandCellStyle = GetDemandCellStyle(ref aWorkbook, true);

			var font = GetMainFont(ref aWorkbook, true);

			BoldLockedDemandCellStyle.SetFont(font);
		}

		private void SetupBoldLockedAlternatingDemandCellStyle(ref IWorkbook aWorkbook)
		{
			BoldLockedAlternatingDemandCellStyle = GetDemandCellStyle(ref aWorkbook, true);

			BoldLockedAlternatingDemandCellStyle.FillForegroundColor = AlternatingLineColor;
			BoldLockedAlternatingDemandCellStyle.FillPattern = FillPattern.SolidForeground;

			var font = GetMainFont(ref aWorkbook, true);

			BoldLockedAlternatingDemandCellStyle.SetFont(font);
		}

		/// <summary>
		/// Regular-weight locked demand text; passing false is the same as GetMainFont's defaults.
		/// </summary>
		private void SetupLockedDemandCellStyle(ref IWorkbook aWorkbook)
		{
			LockedDemandCellStyle = GetDemandCellStyle(ref aWorkbook, true);

			var font = GetMainFont(ref aWorkbook, false);

			LockedDemandCellStyle.SetFont(font);
		}

		private void SetupLockedAlternatingDemandCellStyle(ref IWorkbook aWorkbook)
		{
			LockedAlternatingDemandCellStyle = GetDemandCellStyle(ref aWorkbook, true);

			LockedAlternatingDemandCellStyle.FillForegroundColor = AlternatingLineColor;
			LockedAlternatingDemandCellStyle.FillPattern = FillPattern.SolidForeground;

			var font = GetMainFont(ref aWorkbook, false);

			LockedAlternatingDemandCellStyle.SetFont(font);
		}

		/// <summary>
		/// Demand borders and wrapping, but unlocked, so the cell stays editable once the sheet is
		/// protected.
		/// </summary>
		private void SetupUnlockedDemandCellStyle(ref IWorkbook aWorkbook)
		{
			UnlockedDemandCellStyle = GetDemandCellStyle(ref aWorkbook, false);

			var font = GetMainFont(ref aWorkbook, false);

			UnlockedDemandCellStyle.SetFont(font);
		}

		private void SetupUnlockedAlternatingDemandCellStyle(ref IWorkbook aWorkbook)
		{
			// Unlocked and filled with the grey banding color.
			UnlockedAlternatingDemandCellStyle = GetDemandCellStyle(ref aWorkbook, false);

			UnlockedAlternatingDemandCellStyle.FillForegroundColor = AlternatingLineColor;
			UnlockedAlternatingDemandCellStyle.FillPattern = FillPattern.SolidForeground;

			var font = GetMainFont(ref aWorkbook, false);

			UnlockedAlternatingDemandCellStyle.SetFont(font);
		}

		/// <summary>
		/// Unlocked like UnlockedDemandCellStyle, but filled light yellow with RequiredFieldColor
		/// instead of grey.
		/// </summary>
		private void SetupRequiredDemandCellStyle(ref IWorkbook aWorkbook)
		{
			RequiredDemandCellStyle = GetDemandCellStyle(ref aWorkbook, false);

			RequiredDemandCellStyle.FillForegroundColor = RequiredFieldColor;
			RequiredDemandCellStyle.FillPattern = FillPattern.SolidForeground;

			var font = GetMainFont(ref aWorkbook, false);

			RequiredDemandCellStyle.SetFont(font);
		}

		/// <summary>
		/// Locked price-list style with a regular font. No DataFormat is set, so values show in the
		/// General format.
		/// </summary>
		private void SetupLockedPriceListCellStyle(ref IWorkbook aWorkbook)
		{
			LockedPriceListCellStyle = GetPriceListCellStyle(ref aWorkbook, true);

			var font = GetMainFont(ref aWorkbook, false);

			LockedPriceListCellStyle.SetFont(font);
		}

		private void SetUnlockedPriceListCellStyle(ref IWorkbook aWorkbook)
		{
			// Editable price-list style; numbers typed here are stored as numbers.
			UnlockedPriceListCellStyle = GetPriceListCellStyle(ref aWorkbook, false);

			var font = GetMainFont(ref aWorkbook, false);

			UnlockedPriceListCellStyle.SetFont(font);
		}

		private void SetUnlockedPriceListTextCellStyle(ref IWorkbook aWorkbook)
		{
			// Text format makes typed values stay text, as described for UnlockedHeaderCellStyle.
			UnlockedPriceListTextCellStyle = GetPriceListCellStyle(ref aWorkbook, false);
			UnlockedPriceListTextCellStyle.DataFormat = aWorkbook.GetCreationHelper().CreateDataFormat().GetFormat("@");

			var font = GetMainFont(ref aWorkbook, false);

			UnlockedPriceListTextCellStyle.SetFont(font);
		}

		/// <summary>
		/// The two alternating price-list styles add the grey AlternatingLineColor fill to the
		/// locked and unlocked bases.
		/// </summary>
		private void SetLockedAlternatingPriceListCellStyle(ref IWorkbook aWorkbook)
		{
			LockedAlternatingPriceListCellStyle = GetPriceListCellStyle(ref aWorkbook, true);
			LockedAlternatingPriceListCellStyle.FillForegroundColor = AlternatingLineColor;
			LockedAlternatingPriceListCellStyle.FillPattern = FillPattern.SolidForeground;

			var font = GetMainFont(ref aWorkbook, false);

			LockedAlternatingPriceListCellStyle.SetFont(font);
		}

		private void SetUnlockedAlternatingPriceListCellStyle(ref IWorkbook aWorkbook)
		{
			UnlockedAlternatingPriceListCellStyle = GetPriceListCellStyle(ref aWorkbook, false);
			UnlockedAlternatingPriceListCellStyle.FillForegroundColor = AlternatingLineColor;
			UnlockedAlternatingPriceListCellStyle.FillPattern = FillPattern.SolidForeground;

			var font = GetMainFont(ref aWorkbook, false);

			UnlockedAlternatingPriceListCellStyle.SetFont(font);
		}

		/// <summary>
		/// Built directly from the workbook rather than through CreateCellStyle, so no border
		/// property is set at all. The style aligns to the top, wraps and is unlocked.
		/// </summary>
		private void SetupExcelTableTemplateDataRowCellStyle(ref IWorkbook aWorkbook)
		{
			ExcelTableTemplateDataRowCellStyle = aWorkbook.CreateCellStyle();
			ExcelTableTemplateDataRowCellStyle.VerticalAlignment = VerticalAlignment.Top;
			ExcelTableTemplateDataRowCellStyle.WrapText = true;
			ExcelTableTemplateDataRowCellStyle.IsLocked = false;

			var font = GetMainFont(ref aWorkbook);
			ExcelTableTemplateDataRowCellStyle.SetFont(font);
		}

		private void SetupExcelTableTemplateDataRowTextCellStyle(ref IWorkbook aWorkbook)
		{
			ExcelTableTemplateDataRowTextCellStyle = aWorkbook.CreateCellStyle();
			ExcelTableTemplateDataRowTextCellStyle.VerticalAlignment = VerticalAlignment.Top;
			ExcelTableTemplateDataRowTextCellStyle.WrapText = true;
			ExcelTableTemplateDataRowTextCellStyle.IsLocked = false;
			// The only difference from ExcelTableTemplateDataRowCellStyle is the Text format.
			ExcelTableTemplateDataRowTextCellStyle.DataFormat = aWorkbook.GetCreationHelper().CreateDataFormat().GetFormat("@");

			var font = GetMainFont(ref aWorkbook);
			ExcelTableTemplateDataRowTextCellStyle.SetFont(font);
		}

		/// <summary>
		/// Minimal locked style that carries only the lock flag and the main font.
		/// </summary>
		private void SetupLockedCellStyle(ref IWorkbook aWorkbook)
		{
			LockedCellStyle = aWorkbook.CreateCellStyle();
			LockedCellStyle.IsLocked = true;

			var font = GetMainFont(ref aWorkbook);
			LockedCellStyle.SetFont(font);
		}

		/// <summary>
		/// Minimal unlocked counterpart of LockedCellStyle.
		/// </summary>
		private void SetupUnlockedCellStyle(ref IWorkbook aWorkbook)
		{
			UnlockedCellStyle = aWorkbook.CreateCellStyle();
			UnlockedCellStyle.IsLocked = false;

			var font = GetMainFont(ref aWorkbook);
			UnlockedCellStyle.SetFont(font);
		}

		private void SetupNumberConstraintCellStyle(ref IWorkbook aWorkbook)
		{
			// The cast needs an XSSF workbook; for any other IWorkbook implementation this line
			// throws InvalidCastException, and with it the constructor.
			NumberConstraintCellStyle = (XSSFCellStyle)aWorkbook.CreateCellStyle();
			
			var font = GetMainFont(ref aWorkbook);
			NumberConstraintCellStyle.SetFont(font);
						
			// GetFormat adds the pattern to the workbook if it is new and returns its index. In
			// "#,###,###" the # placeholders drop insignificant digits and the commas group
			// thousands: 1234567 shows as 1,234,567, 1234.6 as 1,235, and 0 as an empty cell.
			var numberFormatter = (XSSFDataFormat)aWorkbook.CreateDataFormat();
			NumberConstraintCellStyle.SetDataFormat(numberFormatter.GetFormat("#,###,###"));
			
			// Unlocked so numbers can be entered into these cells on a protected sheet.
			NumberConstraintCellStyle.IsLocked = false;
		}
	}
}
