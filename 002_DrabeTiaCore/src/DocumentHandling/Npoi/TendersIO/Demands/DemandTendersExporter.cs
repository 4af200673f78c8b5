using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Exceptions;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;



namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.Demands
{
	public class DemandTendersExporter : NpoiExcelIO
	{
		#region Private members

		private PTProcurementProjectViewModel _project;
		private ExcelStyles _excelStyles;

		private DemandTendersConstants _constants;
		private ComplianceHelper _complianceHelper;

		// To ensure that dates are written in the correct format
		private CultureInfo _documentCulture;
		private int _maxNumberOfResponses;

		private IRow _firstHeaderRow;
		private IRow _secondHeaderRow;
		private bool _isRevision; /* Whether or not to export a revision document. The revision document differs from the regular demand document in a number of ways - e.g. number of columns, the header, ... */

		// For setting chapters' row height and formatting title cell:
		List<KeyValuePair<IRow, ICellStyle>> _chapterRowsStyles;

		#endregion


		//--------------------------------------------------------------------------------
		//
		//	Constructor
		//
		//--------------------------------------------------------------------------------

		public DemandTendersExporter(IRoot aRoot) : base(aRoot)
		{
			// The constants and compliance helper depend only on the root, so they are built once,
			// while all per-document state is reset in CreateAndInsertTextDocumentSheet.
			_constants = new DemandTendersConstants();
			_complianceHelper = new ComplianceHelper(aRoot);
		}

		//--------------------------------------------------------------------------------
		//
		//	Public methods
		//
		//--------------------------------------------------------------------------------


		public void CreateAndInsertTextDocumentSheet(ref IWorkbook aWorkbook, in PTProcurementProjectViewModel aProject, in PTTextDocumentViewModel aTextDocument, in PTRespondingCompanyViewModel aSupplier)
		{
			_project = aProject;
			NpoiExcelHelper = new NpoiExcelHelper(ref aWorkbook, this.Root);
			_excelStyles = new ExcelStyles(ref aWorkbook);
			_documentCulture = aTextDocument.DocumentCulture;
			// This is reset on every call because it only grows inside InsertAllResponses; a
			// reused exporter would otherwise size revision headers from an earlier document.
			_maxNumberOfResponses = 0;

			// A supplier is passed only for revision export, and aSupplier is dereferenced only on
			// revision paths below.
			_isRevision = (aSupplier != null);

			// Chapter rows are collected here and styled later, because their fill must reach the
			// last header column, which is known only after the headers exist.
			_chapterRowsStyles = new List<KeyValuePair<IRow, ICellStyle>>();

			// Declare value variables:
			ISheet documentSheet = CreateAndInitializeSheet(ref aWorkbook, aTextDocument);

			// Remember that we've already used rows 0 (documentation), 1-2 (header)
			int dataRowCounter = 3;

			// Iterate over all Demands in a Text Document and insert data into all rows:
			InsertDemands(ref documentSheet, ref dataRowCounter, aTextDocument, aSupplier);

			// Create the document header row, add text and styling to it
			CreateAndInsertHeaderRows(ref documentSheet, aTextDocument);

			// Adding revision dynamic headers if necessary
			if (_isRevision)
				InsertRevisionHeaders(ref documentSheet, dataRowCounter);

			// Adding auto filter, hidden columns and color rules for responses compliance
			AddConfigurations(ref documentSheet, dataRowCounter);

			// Create a row filled with PT logo and text
			CreateAndInsertPoweredByDrabeTiaRow(ref aWorkbook, ref documentSheet);

			// Unlock cells used by suppliers in order to fill responses
			UnlockUserCommentCells(ref documentSheet);

			// Add bold top header right border
			AddBorderToEndOfHeaderRows();
		}

		//--------------------------------------------------------------------------------
		//
		//	Private methods
		//
		//--------------------------------------------------------------------------------

		#region Main methods

		private ISheet CreateAndInitializeSheet(ref IWorkbook aWorkbook, in PTTextDocumentViewModel aTextDocument)
		{
			// The sheet name is taken from the document title but passed through GetNextSheetName,
			// so two documents with the same title still get distinct sheet names in one workbook.
			String sheetName = GetNextSheetName(aWorkbook, aTextDocument.Title);
			ISheet documentSheet = aWorkbook.CreateSheetSafe(sheetName);

			// Set worksheet protection
			documentSheet.ProtectSheet(Root.ApplicationViewModel.AppSettings.ExcelSheetPassword);
			documentSheet.DisplayGridlines = false;

			// Freeze panes
			documentSheet.CreateFreezePane(DemandTendersConstants.FreezeDemandPaneRange[0],
											DemandTendersConstants.FreezeDemandPaneRange[1],
											DemandTendersConstants.FreezeDemandPaneRange[2],
											DemandTendersConstants.FreezeDemandPaneRange[3]);

			return documentSheet;
		}
	
		/// <summary>
		/// Depth-first walk: a chapter's own row is written before its children, so sheet order
		/// follows the tree. aRowCounter is shared by reference so nested calls keep counting. Any
		/// item that is neither a demand nor a chapter aborts the export.
		/// </summary>
		private void InsertDemands(ref ISheet aSheet, ref int aRowCounter, in PTContainerViewModel aContainer, in PTRespondingCompanyViewModel aSupplier)
		{
			foreach (PTViewModelBase item in aContainer.Items)
			{
				if (item is PTDemandViewModel demand)
				{
					InsertDemand(ref aSheet, aRowCounter, demand, aSupplier);
					aRowCounter++;
				}
				else if (item is PTChapterViewModel chapter)
				{
					InsertChapter(ref aSheet, aRowCounter, in chapter);
					aRowCounter++;
					InsertDemands(ref aSheet, ref aRowCounter, chapter, aSupplier);
				}
				else
				{
					throw Root.ExceptionFactory.CreateException<InvalidOperationException>(LocStrings.Exception_ObjectOfWrongType);
				}
			}
		}

		private void InsertDemand(ref ISheet aSheet, int aRowNumber, in PTDemandViewModel aDemand, in PTRespondingCompanyViewModel aSupplier)
		{
			// Stripes follow the absolute sheet row index, not the demand count, so chapter rows
			// also shift the striping. Data starts at row 3, so the first data row uses the
			// alternating styles.
			bool firstRowColor = (aRowNumber % 2 == 0);
			ICellStyle baseCellStyle = firstRowColor ? _excelStyles.LockedDemandCellStyle : _excelStyles.LockedAlternatingDemandCellStyle;
			ICellStyle editableCellStyle = firstRowColor ? _excelStyles.UnlockedDemandCellStyle : _excelStyles.UnlockedAlternatingDemandCellStyle;
			ICellStyle mandatoryCellStyle = firstRowColor ? _excelStyles.BoldLockedDemandCellStyle : _excelStyles.BoldLockedAlternatingDemandCellStyle;
			ICellStyle requiredCellStyle = _excelStyles.RequiredDemandCellStyle;
			ICellStyle demandStatementCellStyle = firstRowColor ? _excelStyles.DemandStatementCellStyle : _excelStyles.AlternatingDemandStatementCellStyle;
			bool addDropdown = true;

			IRow row = aSheet.CreateRow(aRowNumber);

			// Only revision export looks up earlier responses. For a normal bid
			// supplierLastestResponse stays null, and the instruction texts below fall back to the
			// demand's own descriptions.
			var supplierResponses = _isRevision ? aDemand.RFQResponses.GetSingleCompanyResponseList(aSupplier.PTUniqueID) : null;
			var supplierLastestResponse = supplierResponses?.LatestRevision;

			row.CreateCell(10, aDemand.Title, demandStatementCellStyle);
			var importanceString = !aDemand.IsMandatory ? _complianceHelper.GetImportanceLevel(_project.Project, aDemand.GetDataModel<PTDemandModel>(), _documentCulture) : Root.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_Mandatory);
			row.CreateCell(11, importanceString, mandatoryCellStyle);
			row.CreateCell(12, aDemand.DetailedDescription, baseCellStyle);
			row.CreateCell(13, aDemand.AttachmentsToTenders, baseCellStyle);

			// Append first instruction symbol in demand's dropdown, only for non revision tender bids or revisions with no previous versions
			bool firstChoice = true;
			string responseDemand = Root.LanguageManager.Resolve(LocStrings.TenderEvaluation_Placeholder_ChooseComplianceLevel);
			ICellStyle complianceCellStyle = requiredCellStyle;
			// An index outside ComplianceOptions is treated as no answer, so the placeholder text
			// and the dropdown are kept instead of throwing.
			if (supplierLastestResponse != null && aDemand.ComplianceOptions.IsValidIndex(supplierLastestResponse.ComplianceIndex))
			{
				responseDemand = aDemand.ComplianceOptions[supplierLastestResponse.ComplianceIndex].Key;
				complianceCellStyle = mandatoryCellStyle;
				firstChoice = false;
			}
			// The dropdown is added only while no valid earlier choice exists. The first argument
			// is always false here, so the validation goes on column 14 and IsMandatory picks the
			// shall or should option list.
			if (firstChoice)
				CreateDropdown(ref aSheet, !addDropdown, aDemand.IsMandatory, aRowNumber);

			// Create compliance column with response
			row.CreateCell(14, responseDemand, complianceCellStyle);

			// Bidder's demand
			var supplierDemand = supplierLastestResponse == null ? aDemand.CommentDescription : supplierLastestResponse.PublicResponseToDemand;
			row.CreateCell(15, supplierDemand, baseCellStyle);

			// Demand comment value
			var demandCommentCellStyle = aDemand.CommentIsMandatory ? requiredCellStyle : editableCellStyle;
			row.CreateCell(16, string.Empty, demandCommentCellStyle);

			// Attachment name
			var supplierAttachmentDescription = supplierLastestResponse == null ? aDemand.AttachmentDescription : supplierLastestResponse.ResponseToAttachment;
			row.CreateCell(17, supplierAttachmentDescription, baseCellStyle);
			// Column 17 is hidden for revisions but still written, so column positions stay the
			// same for both document types.
			if (_isRevision) // HACK: to avoid restructuring importing of revision documents we hide the column here
				aSheet.SetColumnHidden(17, true);

			// Attachment file (filename)
			var attachmentFileCellStyle = aDemand.AttachmentIsMandatory ? requiredCellStyle : editableCellStyle;
			row.CreateCell(18, string.Empty, attachmentFileCellStyle);

			// Revision columns are appended after column 18. This relies on row.LastCellNum being
			// 19 at this point.
			if (supplierLastestResponse != null)
				InsertAllResponses(ref row, aDemand, aSupplier.PTUniqueID);
		}

		private void InsertChapter(ref ISheet aSheet, int aRowNumber, in PTChapterViewModel aChapter)
		{
			IRow row = aSheet.CreateRow(aRowNumber);

			// Add section number and title to chapter headline
			var sectionNumber = aChapter.Section;
			// Level 2 maps to column 0. Any chapter deeper than level 10 is clamped into column 8,
			// the last of the nine hidden chapter-level columns.
			var cellColumnIndex = aChapter.Level - 2; // Exclude the top chapter level not shown in UI and index 0..n rather than 1..n+1
			if (cellColumnIndex > 8)
				cellColumnIndex = 8;

			row.CreateCell(cellColumnIndex, sectionNumber, _excelStyles.LockedCellStyle);

			var chapterTitle = aChapter.Title;
			ICellStyle chapterCellStyle;
			// Only top-level chapters, those in column 0, get a capitalised title and the top
			// chapter style.
			if (cellColumnIndex == 0)
			{
				chapterTitle = aChapter.Title.FirstLetterToUpperCase();
				chapterCellStyle = _excelStyles.TopChapterTitleCellStyle;
			}
			else
				chapterCellStyle = _excelStyles.ChapterTitleCellStyle;

			row.CreateCell(9, chapterTitle, chapterCellStyle);

			_chapterRowsStyles.Add(row, chapterCellStyle);
		}

		private void InsertAllResponses(ref IRow aDemandRow, in PTDemandViewModel aDemand, in int aSupplierId)
		{
			ICellStyle baseCellStyle = (aDemandRow.RowNum % 2 == 0) ? _excelStyles.LockedDemandCellStyle : _excelStyles.LockedAlternatingDemandCellStyle;

			var supplierResponses = aDemand.RFQResponses.GetSingleCompanyResponseList(aSupplierId);
			
			// A supplier with no revisions adds no columns and does not raise
			// _maxNumberOfResponses.
			if (supplierResponses.ResponseRevisions.Count == 0)
				return;

			int responseIndex = 0;
			// LastCellNum is one past the last used cell, so appending starts right after column
			// 18.
			int cellIndex = aDemandRow.LastCellNum;
			bool firstPrev = true;

			// Iterate over all revision responses in order to create 'column sequence' of columns
			foreach (var singleResponse in supplierResponses.ResponseRevisions)
			{
				bool languageTitleRevision = (singleResponse.RevisionNumber == 0);

				// The first revision contributes columns only if it is revision 0. Later revisions
				// always write their compliance and comment. Revision 0 also adds its bid
				// compliance and attachment description.
				if (firstPrev)
				{
					firstPrev = false;
					if (languageTitleRevision)
					{
						string revisionCompliance = null;
						if (aDemand.ComplianceOptions.IsValidIndex(singleResponse.SupplierBidComplianceIndex))
							revisionCompliance = aDemand.ComplianceOptions[singleResponse.SupplierBidComplianceIndex].Key;

						aDemandRow.CreateCell(cellIndex, revisionCompliance, baseCellStyle);
						cellIndex++;

						aDemandRow.CreateCell(cellIndex, aDemand.CommentDescription, baseCellStyle);
						cellIndex++;
					}
				}
				else // Insert additional revision columns starting from the second element in order to not affect the structure of the original file
				{
					string revisionCompliance = null;
					if (aDemand.ComplianceOptions.IsValidIndex(singleResponse.ComplianceIndex))
						revisionCompliance = aDemand.ComplianceOptions[singleResponse.ComplianceIndex].Key;

					aDemandRow.CreateCell(cellIndex, revisionCompliance, baseCellStyle);
					cellIndex++;

					if (languageTitleRevision)
					{
						string supplierRevisionCompliance = null;
						if (aDemand.ComplianceOptions.IsValidIndex(singleResponse.SupplierBidComplianceIndex))
							supplierRevisionCompliance = aDemand.ComplianceOptions[singleResponse.SupplierBidComplianceIndex].Key;

						aDemandRow.CreateCell(cellIndex, supplierRevisionCompliance, baseCellStyle);
						cellIndex++;
					}

					var supplierRevisionComment = languageTitleRevision ? aDemand.CommentDescription : singleResponse.PublicResponseToDemand;
					aDemandRow.CreateCell(cellIndex, supplierRevisionComment, baseCellStyle);
					cellIndex++;
				}

				// All responses have general comment column
				aDemandRow.CreateCell(cellIndex, singleResponse.Comment, baseCellStyle);
				cellIndex++;

				if (languageTitleRevision)
				{
					// Inside this branch languageTitleRevision is always true, so the demand's
					// AttachmentDescription is the value written.
					var supplierRevisionAttachment = languageTitleRevision ? aDemand.AttachmentDescription : singleResponse.ResponseToAttachment;
					aDemandRow.CreateCell(cellIndex, supplierRevisionAttachment, baseCellStyle);
					cellIndex++;
				}

				// All responses have attachment data
				aDemandRow.CreateCell(cellIndex, singleResponse.FileAttachments, baseCellStyle);
				cellIndex++;

				responseIndex++;
			}

			// Save the maximum number of responses to avoid overlapping columns
			if (responseIndex > _maxNumberOfResponses)
				_maxNumberOfResponses = responseIndex;
		}

		#endregion // Main methods

		#region Headers and configuration setup

		private ICell CreateHeaderCell(ref ISheet aSheet, in IRow aRow, in DemandExportColumns aColumn, in ICellStyle aCellStyle, in int aTargetColumnWidth)
		{
			int column = (int)aColumn;
			return CreateHeaderCell(ref aSheet, in aRow, in column, aCellStyle, _constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(column, _isRevision), in aTargetColumnWidth);
		}

		private void CreateAndInsertHeaderRows(ref ISheet aSheet, in PTTextDocumentViewModel aTextDocument)
		{
			// Insert first header row:
			_firstHeaderRow = aSheet.CreateRow(1);
			// The header rows are created only after all demands have been written, because the
			// revision header count depends on _maxNumberOfResponses collected while writing the
			// demands.
			_firstHeaderRow.HeightInPoints = 30;

			// Create title header cell
			_firstHeaderRow.CreateCell(9, aTextDocument.Title, _excelStyles.TopHeaderCellStyle);

			// Create bid/evaluation header cell
			var headerTitle = _isRevision ? LocStrings.TenderEvaluation_Header_Evaluation : LocStrings.CommonHeader_Bid;
			_firstHeaderRow.CreateCell(14, Root.LanguageManager.Resolve(headerTitle), _excelStyles.TopHeaderWithLeftBorderCellStyle);

			if (_isRevision)
				_firstHeaderRow.CreateCell(16, Root.LanguageManager.Resolve(LocStrings.RevisionExport_Header_BiddersRevisionResponse), _excelStyles.TopHeaderWithLeftBorderCellStyle);


			// Insert second header row (starting from A3):
			_secondHeaderRow = aSheet.CreateRow(2);

			// Create 9 chapter level columns
			for (var i = 0; i <= 8; i++)
			{
				var title = $"{Root.LanguageManager.Resolve(LocStrings.DemandTable_Header_ChapterLevel)} {i + 1}";
				// Widths are in 1/256 of a character: 3840 is 15 characters and 12800 is 50.
				CreateHeaderCell(ref aSheet, in _secondHeaderRow, i, _excelStyles.LockedHeaderCellStyle, title, 3840);
			}

			// Chapter name column
			CreateHeaderCell(ref aSheet, in _secondHeaderRow, DemandExportColumns.ChapterNameColumn, _excelStyles.LockedHeaderCellStyle, 4096);
																																				   // Demand statement column
			CreateHeaderCell(ref aSheet, in _secondHeaderRow, DemandExportColumns.DemandStatementColumn, _excelStyles.LockedHeaderCellStyle, 12800);
																																			// Requirement statement column
			CreateHeaderCell(ref aSheet, in _secondHeaderRow, DemandExportColumns.ImportanceColumn, _excelStyles.LockedHeaderCellStyle, 3328);
																												 // Demand description column
			CreateHeaderCell(ref aSheet, in _secondHeaderRow, DemandExportColumns.DescriptionColumn, _excelStyles.LockedHeaderCellStyle, 5120);
																												// Appendix column
			CreateHeaderCell(ref aSheet, in _secondHeaderRow, DemandExportColumns.AttachmentColumn, _excelStyles.LockedHeaderCellStyle, 5120);
																														 // Bidder's compliance column (first revision iteration in case of revision document)
			ICellStyle leftBorderStyle = (_isRevision) ? _excelStyles.LockedHeaderWithLeftBorderCellStyle : _excelStyles.UnlockedItalicHeaderWithLeftBorderCellStyle;
			CreateHeaderCell(ref aSheet, in _secondHeaderRow, DemandExportColumns.BidComplianceColumn, leftBorderStyle, 5120);
																												  // Supplier instructions column (first revision iteration in case of revision document)
			CreateHeaderCell(ref aSheet, in _secondHeaderRow, DemandExportColumns.BidCommentInstructionColumn, _excelStyles.LockedHeaderCellStyle, 5888);
																															   // Supplier comment column (first revision iteration in case of revision document)
			var bidCommentStyle = _isRevision ? _excelStyles.UnlockedItalicHeaderWithLeftBorderCellStyle : _excelStyles.UnlockedItalicHeaderCellStyle; // No left border for normal bid upload
			CreateHeaderCell(ref aSheet, in _secondHeaderRow, DemandExportColumns.BidCommentColumn, bidCommentStyle, 6400);
																															   // Supplier attachment instruction column (first revision iteration in case of revision document)
			CreateHeaderCell(ref aSheet, in _secondHeaderRow, DemandExportColumns.BidAttachmentInstructionColumn, _excelStyles.LockedHeaderCellStyle, 6400);

			// Supplier attachment file column (first revision iteration in case of revision document)
			ICellStyle attachmentCellStyle = _isRevision ? _excelStyles.UnlockedItalicHeaderCellStyle : _excelStyles.UnlockedItalicHeaderWithRightBorderCellStyle;
			var bidAttachmentCell = CreateHeaderCell(ref aSheet, in _secondHeaderRow, DemandExportColumns.BidAttachmentColumn, attachmentCellStyle, 7680);

			// Create right border on top - only if normal bid document - not revision
			if (!_isRevision)
				_firstHeaderRow.CreateCell(18, _excelStyles.TopHeaderWithRightBorderCellStyle);

			// Attachment hint comment
			IComment attachmentComment = NpoiExcelHelper.CreateComment(ref aSheet, Root.LanguageManager.Resolve(LocStrings.Author_DrabeTiaTeam), Root.LanguageManager.Resolve(LocStrings.DemandTable_Header_WriteAttachmentInstructionsNote), Root.LanguageManager.Resolve(LocStrings.DemandTable_Header_WriteAttachmentInstructionsNoteExample), 18, 2, 22, 6);
			bidAttachmentCell.CellComment = attachmentComment;
		}

		private void InsertRevisionHeaders(ref ISheet aSheet, in int anAmountOfDataRows)
		{
			// Append prev/next revision headers
			bool isFirstRevision = true;
			bool lastRevision = true;
			// Revision headers start directly after the fixed columns, at the current end of the
			// second header row.
			int cellIndex = _secondHeaderRow.LastCellNum;
			// Revisions are walked from the highest index down. Only the first pass takes the
			// lastRevision branch. The pass with revIndex 0 turns isFirstRevision false, which
			// adds the bid-compliance and attachment-description headers and the closing right
			// border.
			for (var revIndex = _maxNumberOfResponses - 1; revIndex >= 0; revIndex--)
			{
				if (revIndex == 0)
				{
					isFirstRevision = false;
				}

				_firstHeaderRow.CreateCell(cellIndex, Root.LanguageManager.Resolve(TenderHelpers.GetVersionLabel(revIndex), revIndex), _excelStyles.TopHeaderWithLeftBorderCellStyle);

				if (lastRevision)
				{
					if (!isFirstRevision)
					{
						CreateHeaderCell(ref aSheet, in _secondHeaderRow, cellIndex, _excelStyles.LockedHeaderWithLeftBorderCellStyle, LocStrings.TenderEvaluation_TableHeader_BidCompliance, 5120);
						// Colour rules cover data rows 3 up to the row counter for each compliance
						// column added here.
						NpoiExcelHelper.ApplyComplianceColorRules(aSheet, cellIndex, 3, anAmountOfDataRows);
						cellIndex++;

						CreateHeaderCell(ref aSheet, in _secondHeaderRow, cellIndex, _excelStyles.LockedHeaderCellStyle, _constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(15, isFirstRevision), 5888);
						cellIndex++;
					}
				}
				else
				{
					CreateHeaderCell(ref aSheet, in _secondHeaderRow, cellIndex, _excelStyles.LockedHeaderWithLeftBorderCellStyle, _constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(14, true), 5120);
					NpoiExcelHelper.ApplyComplianceColorRules(aSheet, cellIndex, 3, anAmountOfDataRows);
					cellIndex++;

					if (!isFirstRevision)
					{
						CreateHeaderCell(ref aSheet, in _secondHeaderRow, cellIndex, _excelStyles.LockedHeaderCellStyle, LocStrings.TenderEvaluation_TableHeader_BidCompliance, 5120);
						NpoiExcelHelper.ApplyComplianceColorRules(aSheet, cellIndex, 3, anAmountOfDataRows);
						cellIndex++;
					}

					CreateHeaderCell(ref aSheet, in _secondHeaderRow, cellIndex, _excelStyles.LockedHeaderCellStyle, _constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(15, isFirstRevision), 5888);
					cellIndex++;
				}

				ICellStyle revisionLanguageTitleCommentHeaderCellStyle = (isFirstRevision && lastRevision) ? _excelStyles.LockedHeaderWithLeftBorderCellStyle : _excelStyles.LockedHeaderCellStyle;
				CreateHeaderCell(ref aSheet, in _secondHeaderRow, cellIndex, revisionLanguageTitleCommentHeaderCellStyle, LocStrings.TenderCommon_Label_Comment, 6400);
				cellIndex++;

				if (!isFirstRevision)
				{
					CreateHeaderCell(ref aSheet, in _secondHeaderRow, cellIndex, _excelStyles.LockedHeaderCellStyle, _constants.GetTitleAsLocStringFromColumnIndexInDemandDocument(17, isFirstRevision), 6400);
					cellIndex++;
				}

				// Revision attachment name
				ICellStyle attachmentHeaderCellStyle = isFirstRevision ? _excelStyles.LockedHeaderCellStyle : _excelStyles.LockedHeaderWithRightBorderCellStyle;
				CreateHeaderCell(ref aSheet, in _secondHeaderRow, cellIndex, attachmentHeaderCellStyle, LocStrings.TenderCommon_Label_AttachmentName, 7680);

				// Insert final cell before ending border as a template for supplier
				if (!isFirstRevision)
				{
					_firstHeaderRow.CreateCell(cellIndex, _excelStyles.TopHeaderWithRightBorderCellStyle);
				}

				cellIndex++;

				lastRevision = false;
			}
		}

		private void AddConfigurations(ref ISheet aSheet, in int anAmountOfDataRows)
		{
			// Adding filters
			NPOI.SS.Util.CellRangeAddress autoFilterRange = new NPOI.SS.Util.CellRangeAddress(0, anAmountOfDataRows, 0, 8);
			aSheet.SetAutoFilter(autoFilterRange);

			// Hide auxiliary chapter level columns
			for (int columnIndex = 0; columnIndex <= 8; columnIndex++)
				aSheet.SetColumnHidden(columnIndex, true);

			// Adding Conditional Format Rule in order to color cells on response's compliance
			NpoiExcelHelper.ApplyComplianceColorRules(aSheet, 14, 3, anAmountOfDataRows);

			// Chapter styles
			InsertChapterConfigurations();
		}

		private void InsertChapterConfigurations()
		{
			// Chapter fill starts after the title in column 9 and ends at the last header cell.
			// InsertRevisionHeaders must therefore have run first, or revision columns would stay
			// unfilled in chapter rows.
			int startCell = 10;
			int endCell = _secondHeaderRow.LastCellNum - 1;
			foreach (var chapterCell in _chapterRowsStyles)
			{
				for (int columnIndex = startCell; columnIndex <= endCell; columnIndex++)
				{
					chapterCell.Key.CreateCell(columnIndex, chapterCell.Value);
				}
			}
		}

		private void CreateAndInsertPoweredByDrabeTiaRow(ref IWorkbook aWorkbook, ref ISheet aSheet)
		{
			int columnAreaStart = 9;
			// LastCellNum is one past the last header cell, so the row ends at the last real
			// column.
			int columnAreaEnd = _secondHeaderRow.LastCellNum - 1;

			CreatePoweredByDrabeTiaRow(ref aWorkbook, ref aSheet, columnAreaEnd, columnAreaStart);
		}

		private void UnlockUserCommentCells(ref ISheet aSheet)
		{
			int columnAreaStart = 10;
			short columnAreaEnd = _secondHeaderRow.LastCellNum;

			// Change first header row style to editable head cells
			for (int rowIndex = columnAreaStart; rowIndex <= columnAreaEnd - 1; rowIndex++)
			{
				var topHeaderCell = _firstHeaderRow.GetCell(rowIndex);
				_firstHeaderRow.CreateCell(rowIndex, topHeaderCell?.StringCellValue, _excelStyles.EditableTopHeaderCellStyle);
			}

			// Set defaultColumnStyle
			var columnCount = 5;
			for (int columnIndex = columnAreaEnd; columnIndex < columnAreaEnd + columnCount; columnIndex++)
			{
				aSheet.SetDefaultColumnStyle(columnIndex, _excelStyles.UnlockedCellStyle);
				aSheet.SetColumnWidth(columnIndex, 12800);
			}
		}

		private void AddBorderToEndOfHeaderRows()
		{
			var endCell = _secondHeaderRow.LastCellNum;
			// This must run last, since every earlier step may extend the second header row and
			// move LastCellNum.
			_firstHeaderRow.CreateCell(endCell, _excelStyles.EndOfHeaderRowCellStyle);
			_secondHeaderRow.CreateCell(endCell, _excelStyles.EndOfHeaderRowCellStyle);
		}

		private void CreateDropdown(ref ISheet aSheet, in bool anImportanceDropdown, in bool aShallDropdown, int aRowCounter)
		{
			IDataValidationHelper validationHelper = new XSSFDataValidationHelper((XSSFSheet)aSheet);

			// Instantiate between because of differents cell reference types - one cell and sequential cell reference
			var cellReference = new[] { aRowCounter, aRowCounter, 14, 14 };

			var promptBoxTexts = _constants._complianceDropdownPrompt;
			var validatorStrings = _constants._shallDropdownComplianceConstraint;

			// Selection order: importance list on column 11 first, then shall when mandatory, and
			// should otherwise.
			if (!anImportanceDropdown && !aShallDropdown)
				validatorStrings = _constants._shouldDropdownComplianceConstraint;
			else if (anImportanceDropdown)
			{
				cellReference[2] = 11;
				cellReference[3] = 11;

				promptBoxTexts = _constants._importanceDropdownPrompt;
				validatorStrings = _constants._importanceDropdownConstraint;
			}

			IDataValidationConstraint validatorConstraint = validationHelper.CreateExplicitListConstraint(validatorStrings);

			NPOI.SS.Util.CellRangeAddressList validatorCellsRange = new NPOI.SS.Util.CellRangeAddressList(cellReference[0], cellReference[1], cellReference[2], cellReference[3]);
			IDataValidation dataValidation = validationHelper.CreateValidation(validatorConstraint, validatorCellsRange);

			// Setting up prompt text when hoovering cell without selected option
			dataValidation.CreatePromptBox(promptBoxTexts[0], promptBoxTexts[1]);
			// The prompt is created but not shown.
			dataValidation.ShowPromptBox = false;

			// HACK: Should be hidden, but it is necessary for ErrorStylePopover
			dataValidation.SuppressDropDownArrow = true;

			aSheet.AddValidationData(dataValidation);
		}

		#endregion // Headers and configuration setup
	}
}
