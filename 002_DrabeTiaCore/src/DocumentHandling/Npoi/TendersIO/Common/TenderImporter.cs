/*
 * Reads a tender from an Excel workbook in two passes: ValidateTenderImport checks the sheets and
 * collects validation results, then AddTenderToProject writes the same sheets into the project.
 * The first pass stores the workbook in a field that the second pass reads, so validation must run
 * first on the same instance. In both passes sheet 0 goes to the contact info importer, and each
 * later sheet n is matched to project item n - 1, whose type picks the demand, functional demand
 * or price list importer. The Has properties summarise the results of the last validation.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.Common
{
    using NPOI.SS.UserModel;
    using DrabeTia.Core.DocumentHandling.Common;
    using DrabeTia.Core.DocumentHandling.Npoi.Common;
    using DrabeTia.Core.DocumentHandling.Npoi.TendersIO.ContactInfo;
    using DrabeTia.Core.DocumentHandling.Npoi.TendersIO.Demands;
    using DrabeTia.Core.DocumentHandling.Npoi.TendersIO.FunctionalDemands;
    using DrabeTia.Core.DocumentHandling.Npoi.TendersIO.PriceLists;
    using DrabeTia.Core.Helpers;
    using DrabeTia.Core.Localization;
    using DrabeTia.Core.Models;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Validates and imports tenders from Excel spreadsheets.
    /// </summary>
    internal class TenderImporter : NpoiExcelIO, ITenderImporter
    {
        #region PRIVATE FIELDS

        private ContactInfoTendersImporter _contactInfoTendersImporter;
        private DemandTendersImporter _demandDocumentTendersImporter;
        private FunctionalDemandTendersImporter _functionalDemandTendersImporter;
        private PriceListTendersImporter _priceListTendersImporter;
        private IWorkbook _workbook;
        /// <summary>
        /// Replaced with a new list on every validation. It holds one entry for the contact sheet
        /// followed by one per sheet whose document type has an importer, so its positions need not
        /// match sheet indexes.
        /// </summary>
        private List<ValidationObjectTendersImport> _importValidationObjects;

        #endregion PRIVATE FIELDS

        #region PROPERTIES

        /// <summary>
        /// Only read by AddTenderToProject, which hands it to the contact info importer, so it
        /// should be set before that call.
        /// </summary>
        internal string FilePath { get; set; }

        public List<ValidationObjectTendersImport> ImportValidationObjects => _importValidationObjects;

        /// <summary>
        /// Before any validation the list is null, so this and the two properties below return
        /// false rather than throwing.
        /// </summary>
        public bool HasValidationErrors =>
            _importValidationObjects?.FirstOrDefault(aValidationObject => aValidationObject.HasErrors) != null;

        public bool HasValidationWarnings =>
            _importValidationObjects?.FirstOrDefault(aValidationObject => aValidationObject.HasWarnings) != null;

        public bool HasValidationInformation =>
            _importValidationObjects?.FirstOrDefault(aValidationObject => aValidationObject.HasInformation) != null;

        #endregion PROPERTIES

        #region CONSTRUCTORS

        public TenderImporter(IRoot aRoot) : base(aRoot)
        {
            _contactInfoTendersImporter = new ContactInfoTendersImporter(aRoot);
            _demandDocumentTendersImporter = new DemandTendersImporter(aRoot);
            _functionalDemandTendersImporter = new FunctionalDemandTendersImporter(aRoot);
            _priceListTendersImporter = new PriceListTendersImporter(aRoot);
        }

        #endregion CONSTRUCTORS

        #region PUBLIC METHODS

        public void ValidateTenderImport(ref PTProcurementProject aProject, ref IWorkbook aWorkbook,
            PTCompanyInfoModel aCompanyInfo = null)
        {
            if (aWorkbook == null)
                throw Root.ExceptionFactory.CreateException<NullReferenceException>(LocStrings.Exception_NullReference);

            // Kept so that AddTenderToProject imports from the same workbook that was validated
            // here.
            _workbook = aWorkbook;
            bool hasCompanyInfo = aCompanyInfo != null;
            _importValidationObjects = new List<ValidationObjectTendersImport>();

            for (int sheetIndex = 0; sheetIndex < aWorkbook.NumberOfSheets; sheetIndex++)
            {
                ISheet sheet = aWorkbook.GetSheetAt(sheetIndex);
                // Sheets are offset by one from project items because sheet 0 holds contact info.
                // With three sheets, sheets 1 and 2 map to items 0 and 1.
                int documentIndex = sheetIndex - 1;
                ValidationObjectTendersImport validationObject;

                if (sheetIndex == 0)
                {
                    validationObject = _contactInfoTendersImporter.Validate(ref aProject, sheet, hasCompanyInfo);
                    _importValidationObjects.Add(validationObject);
                    continue;
                }

                PTDocumentModel document = ModelMethods.GetProjectItem(aProject, documentIndex);
                // When no project item is found for a sheet, validation stops with an exception
                // that names the missing index.
                if (document == null)
                    throw Root.ExceptionFactory.CreateException<NullReferenceException>(
                        LocStrings.Exception_MissingDocumentIndex, documentIndex);

                // Demand and policy documents share one importer. A document of any other type
                // gets no validation object, and its sheet is skipped.
                if (document.Type == EPTTypes.DemandDocument || document.Type == EPTTypes.PolicyDocument)
                {
                    validationObject = _demandDocumentTendersImporter.Validate(ref aProject, document, sheet, aCompanyInfo);
                    _importValidationObjects.Add(validationObject);
                }
                else if (document.Type == EPTTypes.FunctionalDemandDocument)
                {
                    validationObject = _functionalDemandTendersImporter.Validate(ref aProject, document, sheet, aCompanyInfo);
                    _importValidationObjects.Add(validationObject);
                }
                else if (document.Type == EPTTypes.PriceList)
                {
                    validationObject = _priceListTendersImporter.Validate(ref aProject, document, sheet, aCompanyInfo);
                    _importValidationObjects.Add(validationObject);
                }
            }
        }

        public void AddTenderToProject(ref PTProcurementProject aProject, PTCompanyInfoModel aCompanyInfo = null)
        {
            // Throws when ValidateTenderImport has not run on this instance, since the workbook is
            // only set there.
            if (_workbook == null)
                throw Root.ExceptionFactory.CreateException<NullReferenceException>(LocStrings.Exception_NullReference);

            // Computed once before the loop, so it reflects the caller's argument even if an
            // importer assigns aCompanyInfo through the ref parameter.
            bool hasCompanyInfo = aCompanyInfo != null;

            for (int sheetIndex = 0; sheetIndex < _workbook.NumberOfSheets; sheetIndex++)
            {
                ISheet sheet = _workbook.GetSheetAt(sheetIndex);
                int documentIndex = sheetIndex - 1;

                if (sheetIndex == 0)
                {
                    string filePath = FilePath;
                    _contactInfoTendersImporter.Import(ref aProject, sheet, ref aCompanyInfo, hasCompanyInfo, in filePath);
                    continue;
                }

                // Uses the same sheet-to-item mapping as validation, so each sheet reaches the
                // document it was validated against as long as the project's items are unchanged
                // between the two calls.
                PTDocumentModel document = ModelMethods.GetProjectItem(aProject, documentIndex);
                if (document == null)
                    throw Root.ExceptionFactory.CreateException<NullReferenceException>(
                        LocStrings.Exception_MissingDocumentIndex, documentIndex);

                if (document.Type == EPTTypes.DemandDocument || document.Type == EPTTypes.PolicyDocument)
                {
                    _demandDocumentTendersImporter.Import(ref aProject, document, sheet, ref aCompanyInfo, hasCompanyInfo);
                }
                else if (document.Type == EPTTypes.FunctionalDemandDocument)
                {
                    _functionalDemandTendersImporter.Import(ref aProject, document, sheet, ref aCompanyInfo, hasCompanyInfo);
                }
                else if (document.Type == EPTTypes.PriceList)
                {
                    _priceListTendersImporter.Import(ref aProject, document, sheet, ref aCompanyInfo, hasCompanyInfo);
                }
            }
        }

        #endregion PUBLIC METHODS
    }
}
