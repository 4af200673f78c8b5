/*
 * Builds a protected contact-information worksheet for a supplier's tender response and appends it
 * to a given NPOI workbook. CreateAndInsertContactInfoSheet is the public entry point. It stores
 * the workbook's styles, a helper and the project in fields, then calls the private builders in a
 * fixed order: a formula title, purchaser and project details, supplier company and contact
 * fields, an optional additional-info pair, a merged disclaimer box and a closing branded row.
 * Labels sit in column 1 and answers in column 2, with project details in columns 4–5, and every
 * builder writes through the small column-fixed cell helpers at the end. Row positions are
 * hard-coded zero-based indices shared between builders, and the disclaimer writes into rows 8 and
 * 9, which the purchaser block has already created.
 */
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;
using System.Collections.Generic;
using System.Linq;

namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.ContactInfo
{
    /// <summary>
    /// Derives from NpoiExcelIO, which supplies Root, the NpoiExcelHelper member assigned below and
    /// CreatePoweredByDrabeTiaRow.
    /// </summary>
    public class ContactInfoTendersExporter : NpoiExcelIO
    {
        #region Fields

        /// <summary>
        /// Recreated on every call because the styles belong to the workbook passed in; all cell
        /// helpers read it, so none of them may run before CreateAndInsertContactInfoSheet assigns
        /// it.
        /// </summary>
        private ExcelStyles _excelStyles;
        /// <summary>
        /// Project of the current call, read by the purchaser, project and additional-info
        /// builders; it is dereferenced without null checks, unlike the purchaser and supplier
        /// values.
        /// </summary>
        private PTProcurementProjectViewModel _project;
        /// <summary>
        /// Built once per exporter and used to join the disclaimer lines into one bullet-list
        /// string.
        /// </summary>
        private StringHelpers _stringHelpers;

        #endregion

        #region Constructors

        public ContactInfoTendersExporter(IRoot aRoot) : base(aRoot)
        {
            // The string helper needs only the root, so it can be built here; the styles and Excel
            // helper need a workbook and are built per call instead.
            _stringHelpers = new StringHelpers(aRoot);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The new sheet is added to aWorkbook, which is never replaced here. aSupplier may be
        /// null: every supplier value is read through ?. so a missing supplier gives null answers
        /// rather than an exception, whereas aProject must not be null.
        /// </summary>
        public void CreateAndInsertContactInfoSheet(ref IWorkbook aWorkbook, in PTProcurementProjectViewModel aProject, in PTRespondingCompanyViewModel aSupplier)
        {
            // These three assignments must come first because every builder below reads the
            // styles, the Excel helper or the project from fields, not from parameters.
            _excelStyles = new ExcelStyles(ref aWorkbook);
            NpoiExcelHelper = new NpoiExcelHelper(ref aWorkbook, Root);
            _project = aProject;

            // Sheet
            ISheet worksheet = CreateAndInitializeSheet(ref aWorkbook);

            // Headers
            CreateAndInsertHeaders(ref worksheet);

            // Purchaser And Project Info
            CreateAndInsertPurchaserAndProjectInfo(ref worksheet);
            
            // Supplier Info
            CreateAndInsertTenderInfo(ref worksheet, aSupplier);

            // Autosize columns
            int columIndex = 1;

            // Only column 1, which holds every label, is auto-sized, so this must run after all
            // label rows exist; the configured width for that column is passed as the base, with
            // aMaxWidthMultiplier set to 1.5.
            NpoiExcelHelper.AutoResizeColumnWithConstraints(ref worksheet, columIndex, ContactInfoTendersConstants.GetColumnWidthByColumnIndex(columIndex), aMaxWidthMultiplier: 1.5);

            // Create a disclaimer box
            CreateAndInsertDisclaimerInfoBox(ref worksheet);

            // Powered by DrabeTia
            CreateAndInsertPoweredByDrabeTiaRow(ref aWorkbook, ref worksheet);
        }

        /// <summary>
        /// The sheet is named after the localized contact-info title and gets fixed widths for
        /// columns 1 to 5 from ContactInfoTendersConstants; column 0 keeps the default width.
        /// </summary>
        private ISheet CreateAndInitializeSheet(ref IWorkbook aWorkbook)
        {
            ISheet worksheet = aWorkbook.CreateSheetSafe(Root.LanguageManager.Resolve(LocStrings.ContactInfo_Header_Title));
            // Once the sheet is protected, Excel lets users edit only cells whose style is
            // unlocked, which is what gives the locked and unlocked styles used below their
            // effect.
            worksheet.ProtectSheet(Root.ApplicationViewModel.AppSettings.ExcelSheetPassword);
            worksheet.DisplayGridlines = false;

            int columIndex = 1;
            SetColumnWidth(ref worksheet, columIndex);

            columIndex = 2;
            SetColumnWidth(ref worksheet, columIndex);

            columIndex = 3;
            SetColumnWidth(ref worksheet, columIndex);

            columIndex = 4;
            SetColumnWidth(ref worksheet, columIndex);

            columIndex = 5;
            SetColumnWidth(ref worksheet, columIndex);

            return worksheet;
        }

        private void SetColumnWidth(ref ISheet aSheet, in int aColumnIndex)
        {
            // NPOI's SetColumnWidth takes widths in 1/256ths of a character, so the constants must
            // be in those units.
            aSheet.SetColumnWidth(aColumnIndex, ContactInfoTendersConstants.GetColumnWidthByColumnIndex(aColumnIndex));
        }

        /// <summary>
        /// Zero-based row 2, column 1 is the cell Excel shows as B3.
        /// </summary>
        private void CreateAndInsertHeaders(ref ISheet aSheet)
        {
            // For some reason, POI starts counting from zero despite Excel starting from 1...
            ICell titleCell = aSheet.CreateRow(2)
                                    .CreateCell(1, CellType.Formula);

            // This is an Excel row number, not a zero-based index: C15 is column 2, zero-based row
            // 14, which CreateAndInsertCompanyInfo fills with the supplier's company name. Moving
            // that row means changing this constant.
            const int companyNameCellEditableIndexInSheet1 = 15;
            string localizedText = Root.LanguageManager.Resolve(LocStrings.RFQ_FirstPage_Header);
            // With a header text of Header, the formula reads CONCATENATE("Header ",C15), so Excel
            // shows the header, one space and whatever company name is in C15, and updates it when
            // the supplier edits that cell.
            string concatFormula = $"CONCATENATE(\"{localizedText} \",C{companyNameCellEditableIndexInSheet1})";
            titleCell.SetCellFormula(concatFormula);

            titleCell.CellStyle = _excelStyles.ProcurementTitleCellStyle;
        }

        /// <summary>
        /// Rows 3–11: purchaser labels and values in columns 1–2, and project labels and values in
        /// columns 4–5 on rows 3–6 only. A null PurchaserProfile or Address only makes the values
        /// null.
        /// </summary>
        private void CreateAndInsertPurchaserAndProjectInfo(ref ISheet aSheet)
        {
            PTPurchaserContactModel purchaser = _project.PurchaserProfile;

            // Title
            IRow titleRow = aSheet.CreateRow(3);
            // The purchaser heading uses the tender title helper because it writes to column 1,
            // the same column as the purchaser labels.
            CreateTenderTitleCell(titleRow, LocStrings.TenderImport_PurchaserInfo, _excelStyles.BigTopHeaderCellStyle);
            CreateProjectTitleCell(titleRow, LocStrings.ProjectProfile_Label_ProjectInfo, _excelStyles.BigTopHeaderCellStyle);

            // Data
            IRow purchaserNameRow = aSheet.CreateRow(4);
            CreatePurchaserTitleCell(purchaserNameRow, LocStrings.TenderImport_PurchaserName, _excelStyles.LockedCellStyle);
            // Purchaser values use PurchaserInfoCellStyle rather than the unlocked style that the
            // supplier's answers get.
            CreatePurchaserDataCell(purchaserNameRow, purchaser?.FullName, _excelStyles.PurchaserInfoCellStyle);

            CreateProjectTitleCell(purchaserNameRow, LocStrings.ProjectProfile_Label_ProjectName, _excelStyles.LockedCellStyle);
            CreateProjectDataCell(purchaserNameRow, _project.ProjectName, _excelStyles.PurchaserInfoCellStyle);

            IRow purchaserPhoneNrRow = aSheet.CreateRow(5);
            CreatePurchaserTitleCell(purchaserPhoneNrRow, LocStrings.ContactInfo_Label_PhoneNr, _excelStyles.LockedCellStyle);
            CreatePurchaserDataCell(purchaserPhoneNrRow, purchaser?.PhoneNumber, _excelStyles.PurchaserInfoCellStyle);

            CreateProjectTitleCell(purchaserPhoneNrRow, LocStrings.TenderImport_AnswerDate, _excelStyles.LockedCellStyle);
            // A missing AnswerDate stays null; otherwise the date is written as a yyyy-MM-dd
            // string, not as an Excel date value.
            string answerDate = _project.AnswerDate?.ToString("yyyy-MM-dd");
            CreateProjectDataCell(purchaserPhoneNrRow, answerDate, _excelStyles.PurchaserInfoCellStyle);

            IRow purchaserEmailRow = aSheet.CreateRow(6);
            CreatePurchaserTitleCell(purchaserEmailRow, LocStrings.ContactInfo_Label_Email, _excelStyles.LockedCellStyle);
            CreatePurchaserDataCell(purchaserEmailRow, purchaser?.Email, _excelStyles.PurchaserInfoCellStyle);

            CreateProjectTitleCell(purchaserEmailRow, LocStrings.ProjectProfile_Label_Currency, _excelStyles.LockedCellStyle);
            CreateProjectDataCell(purchaserEmailRow, _project.Currency, _excelStyles.PurchaserInfoCellStyle);

            IRow address1Row = aSheet.CreateRow(7);
            // Address_Set takes the line number as a format argument, so one localized string
            // yields both the "1" and "2" address labels.
            CreatePurchaserTitleCell(address1Row, LocStrings.ContactInfo_Label_Address_Set, _excelStyles.LockedCellStyle, "1");
            CreatePurchaserDataCell(address1Row, purchaser?.Address?.Address1, _excelStyles.PurchaserInfoCellStyle);

            IRow address2Row = aSheet.CreateRow(8);
            CreatePurchaserTitleCell(address2Row, LocStrings.ContactInfo_Label_Address_Set, _excelStyles.LockedCellStyle, "2");
            CreatePurchaserDataCell(address2Row, purchaser?.Address?.Address2, _excelStyles.PurchaserInfoCellStyle);
                           
            IRow zipCodeRow = aSheet.CreateRow(9);
            CreatePurchaserTitleCell(zipCodeRow, LocStrings.CommonLabel_ZipCode, _excelStyles.LockedCellStyle);
            CreatePurchaserDataCell(zipCodeRow, purchaser?.Address?.ZipCode, _excelStyles.PurchaserInfoCellStyle);

            IRow cityRow = aSheet.CreateRow(10);
            CreatePurchaserTitleCell(cityRow, LocStrings.ContactInfo_Label_City, _excelStyles.LockedCellStyle);
            CreatePurchaserDataCell(cityRow, purchaser?.Address?.City, _excelStyles.PurchaserInfoCellStyle);

            IRow countryRow = aSheet.CreateRow(11);
            CreatePurchaserTitleCell(countryRow, LocStrings.ContactInfo_Label_Country, _excelStyles.LockedCellStyle);
            CreatePurchaserDataCell(countryRow, purchaser?.Address?.Country, _excelStyles.PurchaserInfoCellStyle);
        }

        /// <summary>
        /// Supplier block: heading at row 13, company rows 14–18, contact headings at rows 20 and
        /// 31 with contact rows placed by SupplierPositionContactInfoInstructionRows, then rows
        /// 42–43 when additional info is requested.
        /// </summary>
        private void CreateAndInsertTenderInfo(ref ISheet aSheet, in PTRespondingCompanyViewModel aSupplier)
        {
            // Title
            IRow titleRow = aSheet.CreateRow(13);
            CreateTenderTitleCell(titleRow, LocStrings.TenderImport_TenderInfo, _excelStyles.BigTopHeaderCellStyle);

            // Supplier Company Info
            CreateAndInsertCompanyInfo(ref aSheet, aSupplier);

            // Supplier Contact Info
            CreateAndInsertSupplierContacts(ref aSheet, aSupplier);

            // Additional Info
            if (!string.IsNullOrWhiteSpace(_project.AdditionalInfoField1.Value))
            {
                // Label
                IRow additionalInfo1Row = aSheet.CreateRow(42);
                // Written only when the project's AdditionalInfoField1 has non-blank text; the
                // field object itself is read without a null check.
                CreateTenderTitleCell(additionalInfo1Row, LocStrings.ContactInfo_Label_AdditionalRequestedInformation, _excelStyles.LockedCellStyle);

                // Additional info field value
                IRow additionalInfo2Row = aSheet.CreateRow(43);
                // The project's own question text is written as given, unlocalized, as the label
                // next to the supplier's editable answer in column 2.
                CreateTenderTitleCell(additionalInfo2Row, _project.AdditionalInfoField1.Value, _excelStyles.LockedCellStyle);
                CreateTenderDataCell(additionalInfo2Row, aSupplier?.AdditionalInfo, _excelStyles.UnlockedContactInfoCellStyle);
            }
        }

        /// <summary>
        /// Fills column 4 from row 8 downward, beside the purchaser block, which uses only columns
        /// 1–2 below row 6, so the two do not collide.
        /// </summary>
        private void CreateAndInsertDisclaimerInfoBox(ref ISheet aSheet)
        {
            // Disclaimer Title
            IRow titleRow = aSheet.GetOrCreateRow(8);
            CreateDisclaimerTitleCell(titleRow, LocStrings.Disclaimer_Title, _excelStyles.BigTopWarningHeaderCellStyle);

            // Disclaimer Text
            IRow infoBoxRow = aSheet.GetOrCreateRow(9);
            // The order of this list is the order of the bullets in the box.
            List<LocString> bulletListRows = new()
            {
                LocStrings.Disclaimer_Label_DigitallyProcessed,
                LocStrings.Disclaimer_Label_NoChanges,
                LocStrings.Disclaimer_Label_KeepTabsIntact,
                LocStrings.Disclaimer_Label_KeepColumnsIntact,
                LocStrings.Disclaimer_Label_KeepRowsIntact,
                LocStrings.Disclaimer_Label_OnlyChangeYellowCells,
                LocStrings.Disclaimer_Label_OnlyAnswersInYellowCells,
                LocStrings.Disclaimer_Label_DropdownInstruction,
                LocStrings.Disclaimer_Label_UnauthorizedChanges,
                LocStrings.Disclaimer_Label_ExcelCompatibility,
                LocStrings.Disclaimer_Label_SheetsAreProtected
            };
            // All eleven lines are joined into one bullet-marked string because the whole box is a
            // single cell.
            string infoBoxLines = _stringHelpers.CreateBulletList("•", bulletListRows);

            CreateDisclaimerInfoBoxCell(infoBoxRow, infoBoxLines, _excelStyles.LockedInfoBoxCellStyle);

            // Create a merged region for the disclaimer box
            CellRangeAddress mergedRegion = new(9, 60, 4, 5);
            // Zero-based rows 9–60 and columns 4–5 are Excel E10:F61; the merged area shows the
            // text written to its top-left cell E10. Project cells end at row 6, so no earlier
            // cell in columns 4–5 falls inside it.
            aSheet.AddMergedRegion(mergedRegion);
        }

        /// <summary>
        /// Row 14 holds the company name that the title formula reads as C15. Row 15 is a
        /// sub-heading with no answer cell, and rows 16–18 take the three company identifiers.
        /// </summary>
        private void CreateAndInsertCompanyInfo(ref ISheet aSheet, in PTRespondingCompanyViewModel aSupplier)
        {
            // Company Name
            IRow companyNameRow = aSheet.CreateRow(14);
            CreateTenderTitleCell(companyNameRow, LocStrings.ContactInfo_Label_CompanyName, _excelStyles.LockedCellStyle);
            CreateTenderDataCell(companyNameRow, aSupplier?.CompanyName, _excelStyles.UnlockedContactInfoCellStyle);

            // Company informative header
            IRow companyInformativeHeader = aSheet.CreateRow(15);
            CreateTenderTitleCell(companyInformativeHeader, LocStrings.ContactInfo_Label_CompanyID_Min1, _excelStyles.ContactInfoHeaderCellStyle);

            // Supplier VATNr
            IRow supplierVATRow = aSheet.CreateRow(16);
            CreateTenderTitleCell(supplierVATRow, LocStrings.ContactInfo_Label_VATNr, _excelStyles.LockedCellStyle);
            CreateTenderDataCell(supplierVATRow, aSupplier?.VATNumber, _excelStyles.UnlockedContactInfoCellStyle);

            // Supplier company reg number
            IRow supplierCompanyRegNumber = aSheet.CreateRow(17);
            CreateTenderTitleCell(supplierCompanyRegNumber, LocStrings.ContactInfo_Label_CompanyRegNr, _excelStyles.LockedCellStyle);
            CreateTenderDataCell(supplierCompanyRegNumber, aSupplier?.CompanyRegNumber, _excelStyles.UnlockedContactInfoCellStyle);

            // Supplier DUNS number
            IRow supplierDUNSNumber = aSheet.CreateRow(18);
            CreateTenderTitleCell(supplierDUNSNumber, LocStrings.ContactInfo_Label_DUNSNr, _excelStyles.LockedCellStyle);
            CreateTenderDataCell(supplierDUNSNumber, aSupplier?.DUNSNumber, _excelStyles.UnlockedContactInfoCellStyle);
        }

        /// <summary>
        /// The headings at rows 20 and 31 are fixed; the rows beneath each come from the
        /// SupplierPositionContactInfoInstructionRows value passed, so those values must not land
        /// on either heading row.
        /// </summary>
        private void CreateAndInsertSupplierContacts(ref ISheet aSheet, in PTRespondingCompanyViewModel aSupplier)
        {
            //Supplier contact header information
            IRow supplierContactHeaderInformation = aSheet.CreateRow(20);
            CreateTenderTitleCell(supplierContactHeaderInformation, LocStrings.ContactInfo_Label_BidResponsible, _excelStyles.ContactInfoHeaderCellStyle);

            // Supplier Bid Responsible Contact
            CreateAndInsertSupplierContact(ref aSheet, SupplierPositionContactInfoInstructionRows.SupplierContact, aSupplier?.BidManager);

            // Supplier signee information Header
            IRow signeeInfoHeaderInformation = aSheet.CreateRow(31);
            CreateTenderTitleCell(signeeInfoHeaderInformation, LocStrings.ContactInfo_Label_SigneeInfo, _excelStyles.ContactInfoHeaderCellStyle);

            // Supplier Signee Contact
            CreateAndInsertSupplierContact(ref aSheet, SupplierPositionContactInfoInstructionRows.AuthorizedSupplier, aSupplier?.ContractSignee);

        }

        /// <summary>
        /// Writes the same nine label-and-answer pairs for any contact, each row index being the
        /// matching member of someInstructionRows cast to int, so the two calls differ only in that
        /// argument. A null contact or address gives null answers.
        /// </summary>
        private void CreateAndInsertSupplierContact(ref ISheet aSheet, in SupplierPositionContactInfoInstructionRows someInstructionRows, 
                                                            in PTSupplierContactViewModel aContact)
        {
            // Name
            IRow nameRow = aSheet.CreateRow((int)someInstructionRows.FullName);
            CreateTenderTitleCell(nameRow, LocStrings.ContactInfo_Label_FullName, _excelStyles.LockedCellStyle);
            CreateTenderDataCell(nameRow, aContact?.FullName, _excelStyles.UnlockedContactInfoCellStyle);

            // Position
            IRow titleRow = aSheet.CreateRow((int)someInstructionRows.TitleOrPosition);
            CreateTenderTitleCell(titleRow, LocStrings.ContactInfo_Label_TitlePosition, _excelStyles.LockedCellStyle);
            CreateTenderDataCell(titleRow, aContact?.TitleOrPosition, _excelStyles.UnlockedContactInfoCellStyle);

            // Phone nr
            IRow phoneRow = aSheet.CreateRow((int)someInstructionRows.PhoneNumber);
            CreateTenderTitleCell(phoneRow, LocStrings.ContactInfo_Label_PhoneNr, _excelStyles.LockedCellStyle);
            CreateTenderDataCell(phoneRow, aContact?.PhoneNumber, _excelStyles.UnlockedContactInfoCellStyle);

            // Email
            IRow emailRow = aSheet.CreateRow((int)someInstructionRows.Email);
            CreateTenderTitleCell(emailRow, LocStrings.ContactInfo_Label_Email, _excelStyles.LockedCellStyle);
            CreateTenderDataCell(emailRow, aContact?.Email, _excelStyles.UnlockedContactInfoCellStyle);

            // Address 1
            IRow address1Row = aSheet.CreateRow((int)someInstructionRows.Address1);
            CreateTenderTitleCell(address1Row, LocStrings.ContactInfo_Label_Address_Set, _excelStyles.LockedCellStyle, "1");
            CreateTenderDataCell(address1Row, aContact?.Address?.Address1, _excelStyles.UnlockedContactInfoCellStyle);

            // Address 2
            IRow address2Row = aSheet.CreateRow((int)someInstructionRows.Address2);
            CreateTenderTitleCell(address2Row, LocStrings.ContactInfo_Label_Address_Set, _excelStyles.LockedCellStyle, "2");
            CreateTenderDataCell(address2Row, aContact?.Address?.Address2, _excelStyles.UnlockedContactInfoCellStyle);
                       
            // Zipcode
            IRow zipCodeRow = aSheet.CreateRow((int)someInstructionRows.ZipCode);
            CreateTenderTitleCell(zipCodeRow, LocStrings.CommonLabel_ZipCode, _excelStyles.LockedCellStyle);
            CreateTenderDataCell(zipCodeRow, aContact?.Address?.ZipCode, _excelStyles.UnlockedContactInfoCellStyle);

            // City
            IRow cityRow = aSheet.CreateRow((int)someInstructionRows.City);
            CreateTenderTitleCell(cityRow, LocStrings.ContactInfo_Label_City, _excelStyles.LockedCellStyle);
            CreateTenderDataCell(cityRow, aContact?.Address?.City, _excelStyles.UnlockedContactInfoCellStyle);

            // Country
            IRow countryRow = aSheet.CreateRow((int)someInstructionRows.Country);
            CreateTenderTitleCell(countryRow, LocStrings.ContactInfo_Label_Country, _excelStyles.LockedCellStyle);
            CreateTenderDataCell(countryRow, aContact?.Address?.Country, _excelStyles.UnlockedContactInfoCellStyle);
        }
        

        /// <summary>
        /// Finds the right-most column used anywhere on the sheet and starts the branded row there,
        /// at row 0.
        /// </summary>
        private void CreateAndInsertPoweredByDrabeTiaRow(ref IWorkbook aWorkbook, ref ISheet aSheet)
        {
            short maxColumnIndex = 0;
            // Starting at row 1 leaves row 0, where the branded row goes, out of the scan; rows
            // that were never created come back null and are skipped.
            for (int rowIndex = 1; rowIndex <= aSheet.LastRowNum; rowIndex++)
            {
                IRow row = aSheet.GetRow(rowIndex);
                if (row != null && row.LastCellNum > maxColumnIndex)
                {
                    // NPOI's LastCellNum is one past the last cell index. If the widest row has
                    // cells up to column 5, it returns 6 and the branded row starts at column 5,
                    // the last used column.
                    maxColumnIndex = row.LastCellNum;
                }
            }

            // Select the desired starting column index 
            int startingColumnIndex = maxColumnIndex - 1;

            // Create the "Powered by DrabeTia" row
            CreatePoweredByDrabeTiaRow(ref aWorkbook, ref aSheet, startingColumnIndex, 0);
        }

        #region Create Excel cell styls and values

        /// <summary>
        /// Project values go in column 5 (Excel F), next to the project labels in column 4. This
        /// overload resolves a LocString with someLocStringArgs as format arguments; the string
        /// overload below writes the value as given.
        /// </summary>
        private ICell CreateProjectDataCell(in IRow aRow, in LocString aCellValue, in ICellStyle aCellStyle, params object[] someLocStringArgs)
        {
            int columnFrofProject = 5;
            return aRow.CreateCell(columnFrofProject,
                                Root.LanguageManager.Resolve(aCellValue, someLocStringArgs), aCellStyle);
        }
        private ICell CreateProjectDataCell(in IRow aRow, in string aCellValue, in ICellStyle aCellStyle)
        {
            int columnFrofProject = 5;
            return aRow.CreateCell(columnFrofProject, aCellValue, aCellStyle);
        }

        /// <summary>
        /// Column 4 (Excel E) holds the project headings and labels, the same column the disclaimer
        /// box uses further down.
        /// </summary>
        private ICell CreateProjectTitleCell(in IRow aRow, in LocString aCellValue, in ICellStyle aCellStyle, params object[] someLocStringArgs)
        {
            int columnFrofProjectTitle = 4;
            return aRow.CreateCell(columnFrofProjectTitle,
                                                Root.LanguageManager.Resolve(aCellValue, someLocStringArgs), aCellStyle);
        }

        /// <summary>
        /// Purchaser and supplier answers share column 2 (Excel C), which is why the title
        /// formula's C15 reference lands on the company name.
        /// </summary>
        private ICell CreatePurchaserDataCell(in IRow aRow, in LocString aCellValue, in ICellStyle aCellStyle, params object[] someLocStringArgs)
        {
            int columnFrofPurchaser = 2;
            return aRow.CreateCell(columnFrofPurchaser, Root.LanguageManager.Resolve(aCellValue, someLocStringArgs),
                                    aCellStyle);
        }
        private ICell CreatePurchaserDataCell(in IRow aRow, in string aCellValue, in ICellStyle aCellStyle)
        {
            int columnFrofPurchaser = 2;
            return aRow.CreateCell(columnFrofPurchaser, aCellValue, aCellStyle);
        }

        /// <summary>
        /// Column 1 (Excel B) is shared with the tender labels and is the column auto-sized at the
        /// end of the build.
        /// </summary>
        private ICell CreatePurchaserTitleCell(in IRow aRow, in LocString aCellValue, in ICellStyle aCellStyle,  params object[] someLocStringArgs)
        {
            int columnFrofPurchaserTitle = 1;
            return aRow.CreateCell(columnFrofPurchaserTitle,
                                Root.LanguageManager.Resolve(aCellValue, someLocStringArgs), aCellStyle);
        }

        private ICell CreateTenderDataCell(in IRow aRow, in string aCellValue, in ICellStyle aCellStyle)
        {
            int columnFrofSupplier = 2;
            return aRow.CreateCell(columnFrofSupplier, aCellValue, aCellStyle);
        }

        /// <summary>
        /// Both CreateTenderTitleCell overloads write column 1; this one localizes through
        /// LanguageManager, while the string overload writes the project's additional-info text
        /// unchanged.
        /// </summary>
        private ICell CreateTenderTitleCell(in IRow aRow, in LocString aCellValue, in ICellStyle aCellStyle, params object[] someLocStringArgs)
        {
            int columnFrofSupplierTitle = 1;
            return aRow.CreateCell(columnFrofSupplierTitle,
                                Root.LanguageManager.Resolve(aCellValue, someLocStringArgs), aCellStyle);
        }

        private ICell CreateTenderTitleCell(in IRow aRow, in string aCellValue, in ICellStyle aCellStyle)
        {
            int columnFrofSupplierTitle = 1;
            return aRow.CreateCell(columnFrofSupplierTitle, aCellValue, aCellStyle);
        }
        
        /// <summary>
        /// Disclaimer cells use column 4, so the title lands in E9 and the box text in E10, the
        /// top-left cell of the merged region.
        /// </summary>
        private ICell CreateDisclaimerTitleCell(in IRow aRow, in LocString aCellValue, in ICellStyle aCellStyle, params object[] someLocStringArgs)
        {
            int columnFrofSupplierTitle = 4;
            return aRow.CreateCell(columnFrofSupplierTitle, 
                                Root.LanguageManager.Resolve(aCellValue, someLocStringArgs), aCellStyle);
        }

        private ICell CreateDisclaimerInfoBoxCell(in IRow aRow, in string aCellValue, in ICellStyle aCellStyle)
        {
            int columnFrofSupplierTitle = 4;
            return aRow.CreateCell(columnFrofSupplierTitle, aCellValue, aCellStyle);
        }
        #endregion

        #endregion
    }
}
