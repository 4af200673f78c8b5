/*
 * Reads a supplier's filled-in contact-information sheet from a tender response workbook and
 * either checks it or copies it into a procurement project. Validate compares read-only cells with
 * project data, checks the disclaimer text and gathers messages about missing fields into a
 * ValidationObjectTendersImport. It throws when a first import matches the business ID of a
 * company that is already responding. Import writes the company name, business IDs, additional
 * info and two supplier contacts into a company info model, creating that model and adding it to
 * the project's responding companies when the import is not a revision. Before reading cells,
 * Validate, Import and UpdateSupplierContact each replace the inherited NpoiExcelHelper with one
 * built on the sheet's workbook.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.NpoiHelpers;
using DrabeTia.Core.Exceptions;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.ContactInfo
{
    /// <summary>
    /// Derives from NpoiExcelIO, which supplies Root and the NpoiExcelHelper property that the
    /// methods here reassign for each sheet.
    /// </summary>
    internal class ContactInfoTendersImporter : NpoiExcelIO
    {
        /// <summary>
        /// Built once in the constructor from the same root and used only to split the disclaimer
        /// bullet text.
        /// </summary>
        private readonly StringHelpers _stringHelpers;

        public ContactInfoTendersImporter(IRoot aRoot) : base(aRoot)
        {
            _stringHelpers = new StringHelpers(aRoot);
        }

        #region Public
        /// <summary>
        /// Collects findings instead of stopping at the first. Errors cover the company name and
        /// the business IDs, Warnings cover changed read-only data, the disclaimer and contact
        /// fields, and Information covers additional info. The only early exit is
        /// PTExistingTenderException, raised when aRevision is false. aProject is passed by ref but
        /// never reassigned here.
        /// </summary>
        public ValidationObjectTendersImport Validate(ref PTProcurementProject aProject, ISheet aSheet, bool aRevision)
        {
            IWorkbook workbook = aSheet.Workbook;
            // Rebuilt on every call so that cell reads go through a helper bound to this sheet's
            // workbook rather than one left over from an earlier call.
            NpoiExcelHelper = new NpoiExcelHelper(ref workbook, Root);

            ValidationObjectTendersImport tenderImportValidation = new ValidationObjectTendersImport(aSheet.SheetName);

            // Local function that captures aSheet and tenderImportValidation. It compares the
            // expected project value with the cell using IsTantamount and, when they differ, adds
            // a ModifiedReadonlyData warning that names the field. A null expected value is still
            // compared, for example the project name when aProject is null.
            void ValidateReadOnlyCellValue(Int32 aRow, Int32 aColumn, String? aValue, LocString aFieldName)
            {
                String cellValue = NpoiExcelHelper.GetCellValueString(ref aSheet, aRow, aColumn);
                if (!aValue.IsTantamount(cellValue))
                {
                    tenderImportValidation.Warnings.Add(new PTMessage(LocStrings.TenderImport_Validation_ModifiedReadonlyData, aFieldName));
                }
            }

            // Adds to whichever list the caller passes, so the same check can raise an error, a
            // warning or an information message. A cell counts as blank when it is null, empty or
            // whitespace only.
            void ValidateMissingInformationCellValue(Int32 aRow, Int32 aColumn, LocString aFieldName, List<PTMessage> someMessages)
            {
                if (NpoiExcelHelper.GetCellValueString(ref aSheet, aRow, aColumn).IsNullOrWhiteSpace())
                {
                    someMessages.Add(new PTMessage(LocStrings.TenderImport_Validation_MissingInformation_Single, aFieldName));
                }
            }

            {
                ValidateReadOnlyCellValue(4, 5, aProject?.ProjectName, LocStrings.ProjectProfile_Label_ProjectName);

                String disclaimerTitle = NpoiExcelHelper.GetCellValueString(ref aSheet, 8, 4);
                // An empty title cell gets the MissingInformation_Or_OldTenderForm warning rather
                // than ModifiedReadonlyData, so an absent disclaimer is reported differently from
                // an edited one.
                if (disclaimerTitle.IsNullOrWhiteSpace())
                {
                    tenderImportValidation.Warnings.Add(new PTMessage(LocStrings.TenderImport_Validation_MissingInformation_Or_OldTenderForm, LocStrings.Disclaimer_Description_Title));
                }
                else if (!Root.LanguageManager.StringContainsLocStringInAnyLanguage(LocStrings.Disclaimer_Title, disclaimerTitle))
                {
                    // Reached when the title cell has text but LanguageManager does not find the
                    // disclaimer title in it in any language, so a form written in any supported
                    // language passes.
                    tenderImportValidation.Warnings.Add(new PTMessage(LocStrings.TenderImport_Validation_ModifiedReadonlyData, LocStrings.Disclaimer_Title));
                }

                String disclaimerRules = NpoiExcelHelper.GetCellValueString(ref aSheet, 9, 4);
                if (disclaimerRules.IsNullOrWhiteSpace())
                {
                    tenderImportValidation.Warnings.Add(new PTMessage(LocStrings.TenderImport_Validation_MissingInformation_Or_OldTenderForm, LocStrings.Disclaimer_Description_Info));
                }
                else
                {
                    // Expected disclaimer bullets in order. An entry's position here must match
                    // the bullet's position in the cell, because the comparison below pairs items
                    // by index.
                    List<LocString> v1_1_5_Disclaimer_Label = new List<LocString>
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

                    // Splits the rules text on the "•" bullet. The number of pieces decides
                    // whether an item-by-item comparison is attempted.
                    List<String> disclaimerRulesDissassemled = _stringHelpers.DissassembleBulletList("•", disclaimerRules);

                    // Items are paired by index only when the counts are equal. For example, 11
                    // labels against 10 bullets gives one NumberOfDisclaimerElementsMismatch
                    // warning and no per-item warnings. Two swapped bullets give a warning for
                    // each position whose text does not contain the expected label.
                    if (v1_1_5_Disclaimer_Label.Count == disclaimerRulesDissassemled.Count)
                    {
                        for (int i = 0; i < disclaimerRulesDissassemled.Count; i++)
                        {
                            if (!Root.LanguageManager.StringContainsLocStringInAnyLanguage(v1_1_5_Disclaimer_Label[i], disclaimerRulesDissassemled[i]))
                            {
                                tenderImportValidation.Warnings.Add(new PTMessage(LocStrings.TenderImport_Validation_ModifiedReadonlyData, v1_1_5_Disclaimer_Label[i]));
                            }
                        }
                    }
                    else
                    {
                        tenderImportValidation.Warnings.Add(new PTMessage(LocStrings.TenderImport_Validation_ModifiedReadonlyData, LocStrings.TenderImport_Validation_NumberOfDisclaimerElementsMismatch));
                    }
                }
            }

            {
                // Purchaser contact cells in column 2, rows 4 to 11, must match the project's
                // purchaser data. A null anywhere in the null-conditional chain makes the expected
                // value null.
                ValidateReadOnlyCellValue(4, 2, aProject?.PurchaserContact?.FullName, LocStrings.TenderImport_PurchaserName);
                ValidateReadOnlyCellValue(5, 2, aProject?.PurchaserContact?.PhoneNumber, LocStrings.TenderImport_PurchaserPhoneNumber);
                ValidateReadOnlyCellValue(6, 2, aProject?.PurchaserContact?.Email, LocStrings.TenderImport_PurchaserEmail);
                ValidateReadOnlyCellValue(7, 2, aProject?.PurchaserContact?.Address?.Address1, LocStrings.TenderImport_PurchaserAddress1);
                ValidateReadOnlyCellValue(8, 2, aProject?.PurchaserContact?.Address?.Address2, LocStrings.TenderImport_PurchaserAddress2);
                ValidateReadOnlyCellValue(9, 2, aProject?.PurchaserContact?.Address?.ZipCode, LocStrings.TenderImport_PurchaserZipCode);
                ValidateReadOnlyCellValue(10, 2, aProject?.PurchaserContact?.Address?.City, LocStrings.TenderImport_PurchaserCity);
                ValidateReadOnlyCellValue(11, 2, aProject?.PurchaserContact?.Address?.Country, LocStrings.TenderImport_PurchaserCountry);
            }

            {
                // Taken from the first referral round's DateClosed, formatted yyyy-MM-dd. With no
                // rounds it stays null, and the cell is then compared against null.
                String? answerDate = null;
                if (aProject.ReferralRounds?.Count > 0)
                {
                    answerDate = aProject.ReferralRounds[0].DateClosed.ConvertDateTimeToString("yyyy-MM-dd");
                }

                ValidateReadOnlyCellValue(5, 5, answerDate, LocStrings.TenderImport_AnswerDate);
                ValidateReadOnlyCellValue(6, 5, aProject.Currency, LocStrings.ProjectProfile_Label_Currency);
            }

            // Business IDs found in the sheet. Only the count is used afterwards, to require at
            // least one of the three.
            List<PTOrgNumModel> collectOrgNumbers = new List<PTOrgNumModel>();

            {
                // A missing company name is an error, unlike the contact fields below, which only
                // produce warnings.
                ValidateMissingInformationCellValue(14, 2, LocStrings.ContactInfo_Label_CompanyName, tenderImportValidation.Errors);

                // Trimmed so that surrounding spaces do not count as content. The trimmed values
                // are also what IsExistingCompany compares.
                String? vatNumber = NpoiExcelHelper.GetCellValueString(ref aSheet, 16, 2)?.Trim();
                if (!vatNumber.IsNullOrEmpty())
                {
                    PTOrgNumModel orgNumberModel = new PTOrgNumModel
                    {
                        CompanyID = vatNumber,
                        Type = EOrgNumType.VATIN
                    };
                    collectOrgNumbers.Add(orgNumberModel);
                }

                String? companyReg = NpoiExcelHelper.GetCellValueString(ref aSheet, 17, 2)?.Trim();
                if (!companyReg.IsNullOrEmpty())
                {
                    PTOrgNumModel orgNumberModel = new PTOrgNumModel
                    {
                        CompanyID = companyReg,
                        Type = EOrgNumType.CompanyRegNumber
                    };
                    collectOrgNumbers.Add(orgNumberModel);
                }

                String? duns = NpoiExcelHelper.GetCellValueString(ref aSheet, 18, 2)?.Trim();
                if (!duns.IsNullOrEmpty())
                {
                    PTOrgNumModel orgNumberModel = new PTOrgNumModel
                    {
                        CompanyID = duns,
                        Type = EOrgNumType.DUNS
                    };
                    collectOrgNumbers.Add(orgNumberModel);
                }

                // When all three are empty, a single MissingInformation_Multi error lists the VAT,
                // company registration and DUNS labels as bullets.
                if (collectOrgNumbers.Count < 1)
                {
                    List<Object> Strings = new List<Object> { LocStrings.ContactInfo_Label_VATNr, LocStrings.ContactInfo_Label_CompanyRegNr, LocStrings.ContactInfo_Label_DUNSNr };
                    tenderImportValidation.Errors.Add(new PTMessage(LocStrings.TenderImport_Validation_MissingInformation_Multi,
                        new LocStringListObject { Prefix = LocStrings.LocString_Format_ListBullet, VarArgs = Strings }
                    ));
                }

                // On a first import, any business ID equal to one held by a responding company
                // aborts validation with PTExistingTenderException. Revisions skip this check.
                if (!aRevision)
                {
                    if (IsExistingCompany(aProject, vatNumber, companyReg, duns))
                    {
                        // Exists as is.
                        throw Root.ExceptionFactory.CreateException<PTExistingTenderException>(LocStrings.Error_ImportTender_Title);
                    }
                }
            }

            {
                // Bid manager block: every finding here is a warning rather than an error.
                ValidateMissingInformationCellValue(21, 2, LocStrings.TenderImport_BidManagerContactFullName, tenderImportValidation.Warnings);
                ValidateMissingInformationCellValue(23, 2, LocStrings.TenderImport_BidManagerContactPhoneNumber, tenderImportValidation.Warnings);
                ValidateMissingInformationCellValue(24, 2, LocStrings.TenderImport_BidManagerContactEmail, tenderImportValidation.Warnings);

                String? address1 = NpoiExcelHelper.GetCellValueString(ref aSheet, 25, 2);
                String? address2 = NpoiExcelHelper.GetCellValueString(ref aSheet, 26, 2);

                // The address counts as present if either line has text. This block uses
                // IsNullOrEmpty, so a line holding only spaces counts as filled.
                if (address1.IsNullOrEmpty() && address2.IsNullOrEmpty())
                {
                    tenderImportValidation.Warnings.Add(new PTMessage(LocStrings.TenderImport_Validation_MissingInformation_Single, LocStrings.TenderImport_BidManagerContactAddress));
                }

                ValidateMissingInformationCellValue(27, 2, LocStrings.TenderImport_BidManagerContactZipCode, tenderImportValidation.Warnings);
                ValidateMissingInformationCellValue(28, 2, LocStrings.TenderImport_BidManagerContactCity, tenderImportValidation.Warnings);
                ValidateMissingInformationCellValue(29, 2, LocStrings.TenderImport_BidManagerContactCountry, tenderImportValidation.Warnings);
            }

            {
                ValidateMissingInformationCellValue(32, 2, LocStrings.TenderImport_ContractSigneeContactFullName, tenderImportValidation.Warnings);
                ValidateMissingInformationCellValue(34, 2, LocStrings.TenderImport_ContractSigneeContactPhoneNumber, tenderImportValidation.Warnings);
                ValidateMissingInformationCellValue(35, 2, LocStrings.TenderImport_ContractSigneeContactEmail, tenderImportValidation.Warnings);

                String? address1 = NpoiExcelHelper.GetCellValueString(ref aSheet, 36, 2);
                String? address2 = NpoiExcelHelper.GetCellValueString(ref aSheet, 37, 2);

                // The same either-line rule applies to the contract signee, but with
                // IsNullOrWhiteSpace, so lines holding only whitespace count as empty.
                if (address1.IsNullOrWhiteSpace() && address2.IsNullOrWhiteSpace())
                {
                    tenderImportValidation.Warnings.Add(new PTMessage(LocStrings.TenderImport_Validation_MissingInformation_Single, LocStrings.TenderImport_ContractSigneeContactAddress));
                }

                ValidateMissingInformationCellValue(38, 2, LocStrings.TenderImport_ContractSigneeContactZipCode, tenderImportValidation.Warnings);
                ValidateMissingInformationCellValue(39, 2, LocStrings.TenderImport_ContractSigneeContactCity, tenderImportValidation.Warnings);
                ValidateMissingInformationCellValue(40, 2, LocStrings.TenderImport_ContractSigneeContactCountry, tenderImportValidation.Warnings);
            }
            {
                // Row 43 is expected only when the project has at least one additional info field
                // with a non-blank value. A blank answer then adds an Information message, not a
                // warning.
                if (aProject.AdditionalInfoFields.Any(aPair => !aPair.Value.IsNullOrWhiteSpace()))
                {
                    // Checking for requirement by the fact there exists input fields
                    ValidateMissingInformationCellValue(43, 2, 
                        LocStrings.ContactInfo_Label_AdditionalRequestedInformation, tenderImportValidation.Information);
                }
            }

            return tenderImportValidation;
        }

        /// <summary>
        /// For a revision, aCompanyInfo must be supplied and is updated in place. For a first
        /// import it must be null, and it is created here and handed back through ref. Any other
        /// combination throws ArgumentException. This method does no duplicate-company check of its
        /// own, and every call appends the file at aFilePath to ImportedTenders.
        /// </summary>
        public void Import(ref PTProcurementProject aProject, ISheet aSheet, ref PTCompanyInfoModel aCompanyInfo, bool aRevision, in String aFilePath)
        {
            IWorkbook workbook = aSheet.Workbook;
            NpoiExcelHelper = new NpoiExcelHelper(ref workbook, Root);

            if (aSheet == null ||
                (aRevision && aCompanyInfo == null) ||
                (!aRevision && aCompanyInfo != null)) { throw Root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument); }

            if (!aRevision)
            {
                // Created through PTBuilder from the project. It is added to RespondingCompanies
                // only at the end, after all fields are filled.
                aCompanyInfo = Root.PTBuilder.CreateCompanyInfoModel(ref aProject);
            }

            // Reads the same rows that Validate checks: row 14 for the name and rows 16 to 18 for
            // the business IDs.
            aCompanyInfo.CompanyName = NpoiExcelHelper.GetCellValueString(ref aSheet, 14, 2);

            // ImportBusinessId adds, removes and edits entries in this list and never reassigns
            // the local variable.
            List<PTOrgNumModel> businessIDs = aCompanyInfo.BusinessIDs;

            String? vatNumber = NpoiExcelHelper.GetCellValueString(ref aSheet, 16, 2)?.Trim();
            ImportBusinessId(ref businessIDs, vatNumber, EOrgNumType.VATIN);

            String? companyReg = NpoiExcelHelper.GetCellValueString(ref aSheet, 17, 2)?.Trim();
            ImportBusinessId(ref businessIDs, companyReg, EOrgNumType.CompanyRegNumber);

            String? duns = NpoiExcelHelper.GetCellValueString(ref aSheet, 18, 2)?.Trim();
            ImportBusinessId(ref businessIDs, duns, EOrgNumType.DUNS);

            // Only the first additional info field's value decides whether row 43 is read. When
            // that value is blank, or there are no fields, AdditionalInfo keeps its previous
            // value.
            String additionalInfoFieldTitle = String.Empty;
            if (aProject.AdditionalInfoFields?.Count > 0) { additionalInfoFieldTitle = aProject.AdditionalInfoFields[0].Value; }
            if (!additionalInfoFieldTitle.IsNullOrWhiteSpace())
            {
                String additionalInfoString = NpoiExcelHelper.GetCellValueString(ref aSheet, 43, 2);
                aCompanyInfo.AdditionalInfo = additionalInfoString;
            }

            // Contacts are matched by SupplierPosition. The first existing match is overwritten
            // from the sheet; otherwise a new contact is built and added. A revision therefore
            // updates the stored contact instead of appending a second one for the same position.
            PTSupplierContactModel? supplierContact = aCompanyInfo.SupplierContact.FirstOrDefault(sc => sc.SupplierPosition == SupplierPosition.SupplierContact);
            if (supplierContact != null)
            {
                UpdateSupplierContact(ref supplierContact, SupplierPositionContactInfoInstructionRows.SupplierContact, aSheet);
            }
            else
            {
                aCompanyInfo.SupplierContact.Add(GetSupplierContact(ref aProject, SupplierPositionContactInfoInstructionRows.SupplierContact, aSheet));
            }
            PTSupplierContactModel? authorizedSupplier = aCompanyInfo.SupplierContact.FirstOrDefault(sc => sc.SupplierPosition == SupplierPosition.AuthorizedSupplier);
            if (authorizedSupplier != null)
            {
                UpdateSupplierContact(ref authorizedSupplier, SupplierPositionContactInfoInstructionRows.AuthorizedSupplier, aSheet);
            }
            else
            {
                aCompanyInfo.SupplierContact.Add(GetSupplierContact(ref aProject, SupplierPositionContactInfoInstructionRows.AuthorizedSupplier, aSheet));
            }

            // Every import, revision or not, records its source file, so a company gains one
            // attachment per imported tender file.
            PTFileAttachmentModel importedFile = Root.PTBuilder.CreateFileAttachment(ref aProject, aFilePath);
            aCompanyInfo.ImportedTenders.Add(importedFile);

            // A revision updates a model the caller passed in and does not add it to the list
            // again.
            if (!aRevision)
            {
                aProject.RespondingCompanies.Add(aCompanyInfo);
            }
        }
        #endregion

        #region Private
        /// <summary>
        /// Checks every business ID of every responding company against the presented value of the
        /// same type, using exact ordinal string equality. A blank presented value never matches.
        /// For example, an existing DUNS "123" and a presented DUNS "123" return true even if the
        /// VAT numbers differ. A stored ID of any other type throws NotImplementedException.
        /// </summary>
        private Boolean IsExistingCompany(PTProcurementProject aProject, String? aVatNumber, String? aCompanyRegNumber, String? aDunsNumber)
        {
            // Returns false without examining any IDs when the project is null or has no
            // responding companies.
            if (aProject != null && aProject.RespondingCompanies.Count > 0)
            {
                foreach (PTOrgNumModel existingOrgNumber in aProject.RespondingCompanies.SelectMany(rc => rc.BusinessIDs).ToList())
                {
                    String? presentedBusinessId = existingOrgNumber.Type switch
                    {
                        EOrgNumType.VATIN => aVatNumber,
                        EOrgNumType.CompanyRegNumber => aCompanyRegNumber,
                        EOrgNumType.DUNS => aDunsNumber,
                        _ => throw Root.ExceptionFactory.CreateException<NotImplementedException>(LocStrings.Exception_InvalidArgument)
                    };

                    if (!presentedBusinessId.IsNullOrWhiteSpace() && String.Equals(presentedBusinessId, existingOrgNumber.CompanyID))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// actual is true when the sheet value is blank, and expected is true when the list has no
        /// entry of this type. The three branches add, remove or overwrite that entry. For example,
        /// a stored VAT "A" with "B" in the sheet becomes "B"; a blank cell removes the entry; a
        /// blank cell with no stored entry changes nothing.
        /// </summary>
        private void ImportBusinessId(ref List<PTOrgNumModel> someOrgNumbers, String? aBusinessId, EOrgNumType aOrgNumType)
        {
            Boolean actual = aBusinessId.IsNullOrWhiteSpace();
            PTOrgNumModel? found = someOrgNumbers.Find(o => o.Type == aOrgNumType);
            Boolean expected = found == null;

            if (!actual && expected)
            {
                someOrgNumbers.Add(new PTOrgNumModel { CompanyID = aBusinessId, Type = aOrgNumType });
            }
            else if (actual && !expected)
            {
                someOrgNumbers.Remove(found);
            }
            else if (!actual && !expected && found.CompanyID != aBusinessId)
            {
                found.CompanyID = aBusinessId;
            }
        }

        /// <summary>
        /// Creates a contact for the position through PTBuilder and fills it with the same routine
        /// used for updates, so new and existing contacts are read the same way.
        /// </summary>
        private PTSupplierContactModel GetSupplierContact(ref PTProcurementProject aProject, SupplierPositionContactInfoInstructionRows someInstructionRows, ISheet aSheet)
        {
            PTSupplierContactModel supplierContact = Root.PTBuilder.CreateSupplierContactModel(ref aProject, someInstructionRows.SupplierPosition);

            UpdateSupplierContact(ref supplierContact, someInstructionRows, aSheet);

            return supplierContact;
        }
        private void UpdateSupplierContact(ref PTSupplierContactModel aSupplierContact, SupplierPositionContactInfoInstructionRows someInstructionRows, ISheet aSheet)
        {
            IWorkbook workbook = aSheet.Workbook;
            // Rebuilt here too, so the reads below use this sheet's workbook whatever state the
            // helper was left in.
            NpoiExcelHelper = new NpoiExcelHelper(ref workbook, Root);

            // Only the two positions used by Import are accepted. Any other position, or a null
            // contact, throws ArgumentException before any field is written.
            Boolean supportedSupplierPosition = someInstructionRows.SupplierPosition switch
            {
                SupplierPosition.SupplierContact => true,
                SupplierPosition.AuthorizedSupplier => true,
                _ => false
            };

            if (aSupplierContact == null || !supportedSupplierPosition) { throw Root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument); }

            // Each field's row comes from the instruction rows object, cast to Int32. Every field
            // is read from column 2.
            aSupplierContact.FullName = NpoiExcelHelper.GetCellValueString(ref aSheet, (Int32)someInstructionRows.FullName, 2);
            aSupplierContact.TitleOrPosition = NpoiExcelHelper.GetCellValueString(ref aSheet, (Int32)someInstructionRows.TitleOrPosition, 2);
            aSupplierContact.PhoneNumber = NpoiExcelHelper.GetCellValueString(ref aSheet, (Int32)someInstructionRows.PhoneNumber, 2);
            aSupplierContact.Email = NpoiExcelHelper.GetCellValueString(ref aSheet, (Int32)someInstructionRows.Email, 2);

            // An address object is created only when none exists, so an existing address is
            // overwritten field by field rather than replaced.
            if (aSupplierContact.Address == null) { aSupplierContact.Address = new PTAddressModel(); }
            aSupplierContact.Address.Address1 = NpoiExcelHelper.GetCellValueString(ref aSheet, (Int32)someInstructionRows.Address1, 2);
            aSupplierContact.Address.Address2 = NpoiExcelHelper.GetCellValueString(ref aSheet, (Int32)someInstructionRows.Address2, 2);
            aSupplierContact.Address.ZipCode = NpoiExcelHelper.GetCellValueString(ref aSheet, (Int32)someInstructionRows.ZipCode, 2);
            aSupplierContact.Address.City = NpoiExcelHelper.GetCellValueString(ref aSheet, (Int32)someInstructionRows.City, 2);
            aSupplierContact.Address.Country = NpoiExcelHelper.GetCellValueString(ref aSheet, (Int32)someInstructionRows.Country, 2);
        }
        #endregion
    }
}
