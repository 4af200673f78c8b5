/*
 * Imports a demand or policy text document from an Excel sheet, or refreshes an existing document
 * or chapter from it. ImportContainer reads the sheet configuration and headers, then ImportData
 * walks the data rows and sorts each one by its Type cell: demand rows go to HandleDemand, chapter
 * rows go to HandleChapter after MoveCurrentContainerLevel has climbed or descended the tree. Rows
 * carrying a record ID reuse matching existing items, and each reused ID is recorded. A
 * per-container counter hands out insert positions so that children end up in sheet order. On a
 * refresh, items that existed before the import but were not seen in the file are deleted at the
 * end.
 */
using System;
using System.Collections.Generic;
using NPOI.SS.UserModel;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.IOConfig;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.Demands
{
	/*
	 * Extra Information: 
	 * - Demands have an Importance, while ComplianceTypes are referenced in the code => Currently the naming is heavily mixed.
	*/
	public sealed class TextDocumentsImporter<T> : NpoiExcelIO where T : PTTextDocumentViewModel
	{
		/// <summary>
		/// Rebuilt on every ImportContainer call; its header mapper decides which columns the sheet
		/// has.
		/// </summary>
		private TextDocumentsConstants _constants;


		public TextDocumentsImporter(IRoot aRoot) : base(aRoot)
		{
		}

		/// <summary>
		/// A null aContainer means a new document of type T is built and added to the project only
		/// after all rows are imported; otherwise the container is updated in place.
		/// </summary>
		public void ImportContainer(in string aFilePath, ref PTProcurementProjectViewModel aProject,
			in ISheet aSheet, PTContainerViewModel aContainer = null)
		{
			// Must run first, because the configuration and header reads below go through
			// NpoiExcelHelper.
			InitializeHelpers(aSheet);

			PTTextDocumentsIOConfigModel someConfigs =
				ExcelTableTemplatesHelpers.GetConfiguration<PTTextDocumentsIOConfigModel>(aSheet, NpoiExcelHelper);
			_constants = new TextDocumentsConstants(aProject, someConfigs.DocumentLanguage);


			var isContainerAlreadyInProject = (aContainer != null);
			var someUniqueIdsInFile = new List<int>();
			var someContainerItemsIds = new List<int>();
			var newContainer = (T) null;

			if (!isContainerAlreadyInProject)
			{
				newContainer = CreateNewDocument(ref aProject, aSheet, someConfigs);
				aContainer = newContainer;
			}
			else
			{
				// Snapshot of the container's IDs taken before any row changes the tree;
				// DeleteNonExistingItems compares it with the IDs seen in the file.
				someContainerItemsIds = GetUniqueIds(aContainer);
				// The container's own ID is in the snapshot, so pre-marking it as seen keeps
				// DeleteNonExistingItems from removing the container itself.
				someUniqueIdsInFile.Add(aContainer.PTUniqueID);
				
				// The title is read from the second sheet row (GetRow is zero-based), in column 1
				// of the helper's one-based column numbering.
				var aTitleRow = aSheet.GetRow(1);
				var title = NpoiExcelHelper.GetCellValueString(aTitleRow, 1);
				switch (aContainer)
				{
					case PTTextDocumentViewModel aTextDocument:
						aTextDocument.Title = title;
						break;
					case PTChapterViewModel aChapter:
						aChapter.Title = title;
						break;
					default:
						throw AssertHelpers.CreateException<NotSupportedException>(this,
							LocStrings.Exception_ObjectOfWrongType);
				}
			}

			UpsertFilePathMetaInfo(aContainer, aFilePath);

			var aTableHeaders = ExcelTableTemplatesHelpers.GetTableHeaders(aSheet, NpoiExcelHelper, someConfigs,
				_constants.TableHeadersMapper);
			ImportData(ref aProject, ref aContainer, ref someUniqueIdsInFile, aSheet, aTableHeaders, someConfigs);

			// A new container joins the project only once its whole content has been built.
			if (isContainerAlreadyInProject)
				DeleteNonExistingItems(aContainer, someUniqueIdsInFile, someContainerItemsIds);
			else
				aProject.Items.Add(newContainer);
		}


		private void InitializeHelpers(in ISheet aSheet)
		{
			var workbook = aSheet.Workbook;
			NpoiExcelHelper = new NpoiExcelHelper(ref workbook, Root);
		}

		/// <summary>
		/// Collects IDs depth-first: first the container, then every chapter recursively, then
		/// every demand. Example: document 10 holding chapter 11 (with demand 12) and then demand
		/// 13 gives [10, 11, 12, 13]; any other item type throws.
		/// </summary>
		private List<int> GetUniqueIds(PTContainerViewModel aContainer)
		{
			var result = new List<int>();
			if (aContainer == null)
				return result;

			result.Add(aContainer.PTUniqueID);
			foreach (var containerItem in aContainer)
			{
				switch (containerItem)
				{
					case PTChapterViewModel aChapter:
						result.AddRange(GetUniqueIds(aChapter));
						break;
					case PTDemandViewModel aDemand:
						result.Add(aDemand.PTUniqueID);
						break;
					default:
						throw AssertHelpers.CreateException<NotSupportedException>(this,
							LocStrings.Exception_ObjectOfWrongType);
				}
			}

			return result;
		}

		private T CreateNewDocument(ref PTProcurementProjectViewModel aProject, in ISheet aSheet,
			PTTextDocumentsIOConfigModel someConfigs)
		{
			var project = aProject.Project;

			// typeof(T) is never null, so the when-guards alone pick the builder; any T other than
			// the two document types throws.
			var newDocument = typeof(T) switch
			{
				not null when typeof(T) == typeof(PTDemandDocumentViewModel) => Root.PTBuilder
					.CreateInProject_DemandDocument(ref project, someConfigs.DocumentLanguage),
				not null when typeof(T) == typeof(PTPolicyRegulatoryDocumentViewModel) => Root.PTBuilder
					.CreateInProject_PolicyDocument(ref project, someConfigs.DocumentLanguage),
				_ => throw AssertHelpers.CreateException<NotSupportedException>(this,
					LocStrings.Exception_ObjectOfWrongType)
			};

			var titleRow = aSheet.GetRow(1);
			newDocument.Title = NpoiExcelHelper.GetCellValueString(titleRow, 1);

			// Wraps the built model in T through a constructor that takes it; Activator throws if
			// T has no such public constructor.
			return (T) Activator.CreateInstance(typeof(T), args: newDocument);
		}

		private PTChapterViewModel CreateNewChapter(ref PTProcurementProjectViewModel aProject)
		{
			var project = aProject.Project;
			return new PTChapterViewModel(Root.PTBuilder.CreateChapter(ref project));
		}

		private void ImportData(ref PTProcurementProjectViewModel aProject,
			ref PTContainerViewModel aContainer, ref List<int> someUniqueIdsInFile, in ISheet aSheet,
			in List<LocString> someTableHeaders, PTTextDocumentsIOConfigModel someConfigs)
		{
			// Sheet rows 0 to 2 are never read as data.
			const int rowIndexToStartWith = 3;
			var lastRow = aSheet.LastRowNum;
			// aRootContainer begins at the top container and is moved by chapter rows to whichever
			// container receives the next items, while aContainer stays the top container used for
			// ID lookups.
			var aRootContainer = aContainer;
			var currentContainerLevel = 0;
			// Maps a container ID to the last child index handed out in it.
			var containerIndexCount = new Dictionary<int, int>();

			var demandRowTypeValue = someConfigs.DefaultRowType;

			// LastRowNum is the index of the last row, hence the inclusive bound; rows that were
			// never created come back null and are skipped.
			for (var i = rowIndexToStartWith; i <= lastRow; i++)
			{
				var row = aSheet.GetRow(i);
				if (row == null) continue;

				// A row whose type equals DefaultRowType is a demand; any other value is a chapter
				// nesting level.
				var newRowType = GetRowType(row, someTableHeaders, someConfigs);
				if (newRowType == demandRowTypeValue)
				{
					HandleDemand(ref aProject, ref aContainer, ref someUniqueIdsInFile, aRootContainer,
						ref containerIndexCount, row, someTableHeaders, someConfigs);
				}
				else
				{
					// A chapter exactly one level deeper goes straight into the current container;
					// any other jump first re-seats the current container.
					if (currentContainerLevel + 1 != newRowType)
						MoveCurrentContainerLevel(ref aProject, ref aRootContainer, ref containerIndexCount,
							currentContainerLevel, newRowType);

					HandleChapter(ref aProject, ref aContainer, ref someUniqueIdsInFile, ref aRootContainer,
						ref containerIndexCount, row, someTableHeaders);
				}

				// Only chapter rows change the level, so demands that follow a chapter stay inside
				// it.
				if (newRowType != demandRowTypeValue)
					currentContainerLevel = newRowType;
			}
		}

		private int GetRowType(in IRow aRow, in List<LocString> someTableHeaders,
			PTTextDocumentsIOConfigModel someConfigs)
		{
			var rowTypeIndex = someTableHeaders.IndexOf(LocStrings.TextDocumentIO_Label_Type);
			// Without a Type column every row is read as a demand, so the import comes out flat.
			if (rowTypeIndex == -1)
				return someConfigs.DefaultRowType;

			// + 1 necessary because column numbering starts with 1, not 0
			rowTypeIndex += 1;

			var rowTypeValue = NpoiExcelHelper.GetCellValueString(aRow, rowTypeIndex);
			return GetRowTypeByValue(someConfigs, rowTypeValue);
		}

		/// <summary>
		/// Example with the current level at 1: a new level 3 inserts one placeholder chapter
		/// titled with "2" and steps into it; a new level 1 climbs two parents, from the level-1
		/// chapter to the top container; an equal level climbs one parent, to the container holding
		/// the current chapter.
		/// </summary>
		private void MoveCurrentContainerLevel(ref PTProcurementProjectViewModel aProject,
			ref PTContainerViewModel aCurrentContainer, ref Dictionary<int, int> aContainerIndexCount,
			in int aCurrentContainerLevel, in int aNewContainerLevel)
		{
			if (aCurrentContainerLevel < aNewContainerLevel)
			{
				for (var i = aCurrentContainerLevel + 1; i < aNewContainerLevel; i++)
				{
					var newChapter = CreateNewChapter(ref aProject);
					newChapter.Title = LocStrings.Import_TextDocuments_DummyChapterTitle.Resolve(Root, i.ToString());

					// Placeholder chapters take the next free position, like real rows.
					var index = GetContainerIndex(ref aContainerIndexCount, aCurrentContainer.PTUniqueID);
					aCurrentContainer.InsertChildNode(newChapter, index);

					aCurrentContainer = newChapter;
				}
			}
			else if (aCurrentContainerLevel > aNewContainerLevel)
			{
				// This runs current minus new plus one times, one parent per pass.
				for (var i = aCurrentContainerLevel; i >= aNewContainerLevel; i--)
				{
					// Reaching a node without a container parent stops the import with an
					// exception.
					if (aCurrentContainer.Parent is PTContainerViewModel parent)
						aCurrentContainer = parent;
					else
						throw AssertHelpers.CreateException<NotSupportedException>(this,
							LocStrings.Exception_ObjectOfWrongType);
				}
			}
			else
			{
				if (aCurrentContainer.Parent is PTContainerViewModel parent)
					aCurrentContainer = parent;
				else
					throw AssertHelpers.CreateException<NotSupportedException>(this,
						LocStrings.Exception_ObjectOfWrongType);
			}
		}

		/// <summary>
		/// Reads the cells by header position, matches or creates the demand, overwrites all of its
		/// fields, then inserts it, deletes it or repositions it.
		/// </summary>
		private void HandleDemand(ref PTProcurementProjectViewModel aProject, ref PTContainerViewModel aContainer,
			ref List<int> someUniqueIdsInFile, PTContainerViewModel aCurrentContainer,
			ref Dictionary<int, int> aContainerIndexCount, in IRow aRow, in List<LocString> someTableHeaders,
			PTTextDocumentsIOConfigModel someConfigs)
		{
			// Initialize
			string demandTitle = default, detailedDescription = default;
			PTDemandAndComplianceType importance = default;
			string attachmentsToTenders = default, commentDescription = default, attachmentsDescription = default;
			var commentIsMandatory = false;
			var attachmentIsMandatory = false;
			string personsResponsibleFirstName = default, paragraph = default;
			var uniqueDemandId = -1;
			// Ends true only when every recognised column except the record ID is blank.
			var newItem = true;

			// One-based column counter, kept in step with the header list position.
			var columnIndex = 1;
			foreach (var locString in someTableHeaders)
			{
				if (locString == LocStrings.TextDocumentIO_Label_ChapterNameDemandStatement)
				{
					demandTitle = NpoiExcelHelper.GetCellValueString(aRow, columnIndex);
					newItem &= demandTitle.IsNullOrWhiteSpace();
				}
				else if (locString == LocStrings.DemandDialogBox_Label_DescriptionOption)
				{
					detailedDescription = NpoiExcelHelper.GetCellValueString(aRow, columnIndex);
					newItem &= detailedDescription.IsNullOrWhiteSpace();
				}
				else if (locString == LocStrings.DemandTable_Header_Importance)
				{
					var importanceValue = NpoiExcelHelper.GetCellValueString(aRow, columnIndex);
					// Need aProject to get DemandAndComplianceType
					importance = GetDemandComplianceTypeByImportanceValue(aProject, someConfigs, importanceValue);
					newItem &= importanceValue.IsNullOrWhiteSpace();
				}
				else if (locString == LocStrings.DemandDialogBox_Label_Attachments)
				{
					attachmentsToTenders = NpoiExcelHelper.GetCellValueString(aRow, columnIndex);
					newItem &= attachmentsToTenders.IsNullOrWhiteSpace();
				}
				else if (locString == LocStrings.DemandDialogBox_Label_CommentRequired)
				{
					var commentIsMandatoryValue = NpoiExcelHelper.GetCellValueString(aRow, columnIndex);
					commentIsMandatory = GetYesNoByValue(someConfigs, commentIsMandatoryValue);
					newItem &= commentIsMandatoryValue.IsNullOrWhiteSpace();
				}
				else if (locString == LocStrings.DemandDialogBox_Label_CommentFromSupplier)
				{
					commentDescription = NpoiExcelHelper.GetCellValueString(aRow, columnIndex);
					newItem &= commentDescription.IsNullOrWhiteSpace();
				}
				else if (locString == LocStrings.DemandDialogBox_Label_AttachmentRequired)
				{
					var attachmentIsMandatoryValue = NpoiExcelHelper.GetCellValueString(aRow, columnIndex);
					attachmentIsMandatory = GetYesNoByValue(someConfigs, attachmentIsMandatoryValue);
					newItem &= attachmentIsMandatoryValue.IsNullOrWhiteSpace();
				}
				else if (locString == LocStrings.DemandDialogBox_Label_AttachmentFromSupplier)
				{
					attachmentsDescription = NpoiExcelHelper.GetCellValueString(aRow, columnIndex);
					newItem &= attachmentsDescription.IsNullOrWhiteSpace();
				}
				else if (locString == LocStrings.DemandTable_Header_Responsible)
				{
					personsResponsibleFirstName = NpoiExcelHelper.GetCellValueString(aRow, columnIndex);
					newItem &= personsResponsibleFirstName.IsNullOrWhiteSpace();
				}
				else if (locString == LocStrings.DemandDialogBox_Label_DemandParagraph)
				{
					paragraph = NpoiExcelHelper.GetCellValueString(aRow, columnIndex);
					newItem &= paragraph.IsNullOrWhiteSpace();
				}
				else if (locString == LocStrings.CommonTableHeader_RecordId)
				{
					uniqueDemandId = NpoiExcelHelper.GetCellValueNumber<int>(aRow, columnIndex);
				}

				columnIndex++;
			}


			PTDemandViewModel newDemand = null;
			// An ID already seen in this file is not reused, so a second row with the same ID
			// becomes a new demand. An existing item is taken only if it is a demand.
			if (uniqueDemandId != -1 && !someUniqueIdsInFile.Contains(uniqueDemandId))
			{
				if (aContainer.Items.FindItemById(uniqueDemandId) is PTDemandViewModel item)
				{
					newDemand = item;
					someUniqueIdsInFile.Add(uniqueDemandId);
				}
			}

			var createNewDemand = newDemand == null;
			if (createNewDemand)
			{
				var project = aProject.Project;
				newDemand = new PTDemandViewModel(Root.PTBuilder.CreateDemand(ref project, demandTitle, importance));
			}
			else
			{
				newDemand.Title = demandTitle;
				newDemand.ComplianceType = importance;

				// An existing demand is moved when its parent is not the current container; the
				// parent is assumed to be a PTViewModelBase.
				if (aCurrentContainer.PTUniqueID != ((PTViewModelBase)newDemand.Parent).PTUniqueID)
					newDemand.MoveTo(aCurrentContainer);
			}

			newDemand.DetailedDescription = detailedDescription;
			newDemand.AttachmentsToTenders = attachmentsToTenders;
			newDemand.CommentIsMandatory = commentIsMandatory;
			newDemand.CommentDescription = commentDescription;
			newDemand.AttachmentIsMandatory = attachmentIsMandatory;
			newDemand.AttachmentDescription = attachmentsDescription;
			newDemand.Paragraph = paragraph;
			// A blank Responsible cell clears the contact; otherwise a project member is found or
			// created by that name.
			if (!personsResponsibleFirstName.IsNullOrWhiteSpace())
			{
				var member = aProject.GetOrCreateProjectMember(personsResponsibleFirstName);
				newDemand.PersonResponsible.Contact = member.Contact;
			}
			else
			{
				newDemand.PersonResponsible.Contact = null;
			}


			// A new demand on a row that has content is inserted. An existing demand on a blank
			// row is deleted; its ID is already marked as seen. An existing demand on a row with
			// content is repositioned. A new demand on a blank row is never inserted.
			if (createNewDemand && !newItem)
			{
				var containerIndex = GetContainerIndex(ref aContainerIndexCount, aCurrentContainer.PTUniqueID);
				aCurrentContainer.InsertChildNode(newDemand, containerIndex);
			}
			else if (newItem && !createNewDemand)
			{
				DeleteItem(newDemand);
			}
			else if (!createNewDemand && !newItem)
			{
				var containerIndex = GetContainerIndex(ref aContainerIndexCount, aCurrentContainer.PTUniqueID);
				EnsureCorrectIndex(aCurrentContainer, newDemand, containerIndex);
			}
		}

		/// <summary>
		/// Same matching as HandleDemand, but here the Type cell also counts toward newItem. A kept
		/// or inserted chapter becomes the current container through the ref parameter.
		/// </summary>
		private void HandleChapter(ref PTProcurementProjectViewModel aProject, ref PTContainerViewModel aContainer,
			ref List<int> someUniqueIdsInFile, ref PTContainerViewModel aCurrentContainer,
			ref Dictionary<int, int> aContainerIndexCount, in IRow aRow, in List<LocString> someTableHeaders)
		{
			// Initialize
			string chapterTitle = default;
			var uniqueChapterId = -1;
			var newItem = true;

			var columnIndex = 1;
			foreach (var locString in someTableHeaders)
			{
				if (locString == LocStrings.TextDocumentIO_Label_Type)
				{
					var rowType = NpoiExcelHelper.GetCellValueString(aRow, columnIndex);
					newItem &= rowType.IsNullOrWhiteSpace();
				}
				else if (locString == LocStrings.TextDocumentIO_Label_ChapterNameDemandStatement)
				{
					chapterTitle = NpoiExcelHelper.GetCellValueString(aRow, columnIndex);
					newItem &= chapterTitle.IsNullOrWhiteSpace();
				}
				else if (locString == LocStrings.CommonTableHeader_RecordId)
				{
					uniqueChapterId = NpoiExcelHelper.GetCellValueNumber<int>(aRow, columnIndex);
				}

				columnIndex++;
			}


			PTChapterViewModel newChapter = null;
			// As for demands, only the first row with a given ID reuses the existing chapter, and
			// only if the item found is a chapter.
			if (uniqueChapterId != -1 && !someUniqueIdsInFile.Contains(uniqueChapterId))
			{
				if (aContainer.Items.FindItemById(uniqueChapterId) is PTChapterViewModel item)
				{
					newChapter = item;
					someUniqueIdsInFile.Add(uniqueChapterId);
				}
			}

			var createNewChapter = newChapter == null;
			if (createNewChapter)
			{
				newChapter = CreateNewChapter(ref aProject);
			}
			else if (aCurrentContainer.PTUniqueID != ((PTViewModelBase)newChapter.Parent).PTUniqueID)
			{
				newChapter.MoveTo(aCurrentContainer);
			}

			newChapter.Title = chapterTitle;


			if (createNewChapter && !newItem)
			{
				var containerIndex = GetContainerIndex(ref aContainerIndexCount, aCurrentContainer.PTUniqueID);
				aCurrentContainer.InsertChildNode(newChapter, containerIndex);
				// Following rows are nested inside this chapter until a later chapter row moves
				// the level.
				aCurrentContainer = newChapter;
			}
			else if (newItem && !createNewChapter)
			{
				DeleteItem(newChapter);
			}
			else if (!createNewChapter && !newItem)
			{
				var containerIndex = GetContainerIndex(ref aContainerIndexCount, aCurrentContainer.PTUniqueID);
				EnsureCorrectIndex(aCurrentContainer, newChapter, containerIndex);
				aCurrentContainer = newChapter;
			}
		}

		/// <summary>
		/// The first call for a container returns 0, and each later call returns one more. Example:
		/// three children placed into container 7 get 0, 1 and 2. The counter continues if the
		/// container is re-entered later in the sheet.
		/// </summary>
		private int GetContainerIndex(ref Dictionary<int, int> aContainerIndexCount, int aContainerId)
		{
			if (aContainerIndexCount.ContainsKey(aContainerId))
			{
				// Index starts at 0
				aContainerIndexCount[aContainerId] += 1;
				return aContainerIndexCount[aContainerId];
			}

			aContainerIndexCount.Add(aContainerId, 0);
			return aContainerIndexCount[aContainerId];
		}

		private void EnsureCorrectIndex(PTContainerViewModel aContainer, PTViewModelBase anItemToHandle,
			int aTargetIndex)
		{
			// Only items that are out of place are removed and re-inserted at the target index.
			if (aContainer.Items.IndexOf(anItemToHandle) != aTargetIndex)
			{
				aContainer.DeleteChildNode(anItemToHandle);
				aContainer.InsertChildNode(anItemToHandle, aTargetIndex);
			}
		}

		private void DeleteItem(PTViewModelBase aViewModel)
		{
			// Null items and items without a container parent are ignored, so missing lookups are
			// harmless.
			if (aViewModel?.Parent is PTContainerViewModel container)
			{
				container.DeleteChildNode(aViewModel);
			}
		}

		private void DeleteNonExistingItems(PTContainerViewModel aContainer, List<int> someUniqueIdsInFile,
			List<int> someContainerItemsIds)
		{
			// Every pre-import ID that no row claimed is removed from the tree.
			foreach (var itemId in someContainerItemsIds)
			{
				if (someUniqueIdsInFile.Contains(itemId))
					continue;

				var item = aContainer.Items.FindItemById(itemId);
				DeleteItem(item);
			}
		}


		private int GetRowTypeByValue(in PTTextDocumentsIOConfigModel someConfigs, in string aValue)
		{
			// A blank type falls back to DefaultRowType, which means a demand row; non-blank
			// values go through RowTypeMapper with no fallback.
			return aValue.IsNullOrWhiteSpace()
				? someConfigs.DefaultRowType
				: someConfigs.RowTypeMapper[aValue];
		}


		/**
		 * Function has as Precondition the PTValue already that being used for Demand and Compliance Type configuration
		 */
		private PTDemandAndComplianceType GetDemandComplianceTypeByImportanceValue(in PTProcurementProjectViewModel aProject,
			PTTextDocumentsIOConfigModel someConfigs, in string anImportanceValue)
		{
			// A blank importance uses the default key, resolved in the document language; other
			// values are translated through the importance mapper. The result must name a type
			// that already exists in the project, otherwise an ArgumentException is thrown.
			var demandComplianceTypeValue = anImportanceValue.IsNullOrWhiteSpace()
				? Root.ApplicationViewModel.AppSettings.DefaultShouldDemandKey.Resolve(Root,
					someConfigs.DocumentLanguage)
				: someConfigs.ImportanceDemandComplianceTypeTitleMapper[anImportanceValue];

			if (aProject.DemandAndComplianceTypes.TryGetValue(demandComplianceTypeValue, out var foundType))
				return foundType;

			throw AssertHelpers.CreateException<ArgumentException>(this,
				LocStrings.Exception_DemandsAndComplianceTypeNotInProject);
		}

		private bool GetYesNoByValue(PTTextDocumentsIOConfigModel someConfigs, in string aValue)
		{
			// Null values and values not in YesNoMapper fall back to DefaultYesNo.
			if (aValue != null && someConfigs.YesNoMapper.TryGetValue(aValue, out var result))
				return result;

			return someConfigs.DefaultYesNo;
		}
	}
}
