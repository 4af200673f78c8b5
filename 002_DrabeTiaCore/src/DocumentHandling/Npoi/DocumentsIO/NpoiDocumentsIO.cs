/*
 * Moves procurement documents between the application's view models and Excel workbooks, and reads
 * Word documents into a document model. Each Excel operation first rejects an option value that
 * has more than one flag set, then picks one type-specific exporter or importer by the document's
 * runtime type or by the option flag. Exports start from the table templates workbook, let the
 * chosen exporter fill a sheet named after the document or file, drop the template sheets and
 * write the evaluated workbook to the target path. Imports read the workbook and hand its sheets
 * to the chosen importer, which may replace the project passed by ref. The explicit interface
 * members only forward to the public methods.
 */
using NPOI.SS.UserModel;
using System;
using System.Globalization;
using System.IO;

using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.Demands;
using DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.FunctionalDemands;
using DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO.PriceLists;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels.Proxies;
using System.Collections.Generic;

namespace DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO
{
    /// <summary>
    /// Holds one exporter and one importer per document kind, plus a Word reader, and reuses them
    /// for every call on this instance.
    /// </summary>
    public class NpoiDocumentsIO : NpoiExcelIO, IDocumentsIO
    {
        #region Fields
        /// <summary>
        /// Demand and policy documents share the generic text exporter and importer types,
        /// differing only in the view model type argument.
        /// </summary>
        private readonly TextDocumentsExporter<PTDemandDocumentViewModel> _demandDocumentsExporter;
        private readonly TextDocumentsImporter<PTDemandDocumentViewModel> _demandDocumentsImporter;

        private readonly TextDocumentsExporter<PTPolicyRegulatoryDocumentViewModel> _policyDocumentsExporter;
        private readonly TextDocumentsImporter<PTPolicyRegulatoryDocumentViewModel> _policyDocumentsImporter;

        /// <summary>
        /// Functional demands have their own exporter and importer types instead of the generic
        /// text ones.
        /// </summary>
        private readonly FunctionalDemandDocumentsExporter _functionalDemandDocumentsExporter;
        private readonly FunctionalDemandDocumentsImporter _functionalDemandDocumentsImporter;

        /// <summary>
        /// Used only by ReadWordDocument.
        /// </summary>
        private readonly NpoiWordReader _wordReader;

        /// <summary>
        /// Price lists also have dedicated exporter and importer types.
        /// </summary>
        private readonly PriceListDocumentsExporter _priceListDocumentsExporter;
        private readonly PriceListDocumentsImporter _priceListDocumentsImporter;
        #endregion

        #region Constructors
        /// <summary>
        /// Every helper is built with the same aRoot that is passed to the base class.
        /// </summary>
        public NpoiDocumentsIO(IRoot aRoot) : base(aRoot)
        {
            _demandDocumentsExporter = new TextDocumentsExporter<PTDemandDocumentViewModel>(aRoot);
            _demandDocumentsImporter = new TextDocumentsImporter<PTDemandDocumentViewModel>(aRoot);

            _policyDocumentsExporter = new TextDocumentsExporter<PTPolicyRegulatoryDocumentViewModel>(aRoot);
            _policyDocumentsImporter = new TextDocumentsImporter<PTPolicyRegulatoryDocumentViewModel>(aRoot);

            _functionalDemandDocumentsExporter = new FunctionalDemandDocumentsExporter(aRoot);
            _functionalDemandDocumentsImporter = new FunctionalDemandDocumentsImporter(aRoot);

            _wordReader = new NpoiWordReader(aRoot);

            _priceListDocumentsExporter = new PriceListDocumentsExporter(aRoot);
            _priceListDocumentsImporter = new PriceListDocumentsImporter(aRoot);
        }
        #endregion

        #region Public Methods & Operators
        /// <summary>
        /// Writes one existing document, or the part given by aContainer, to an Excel file at
        /// aFilePath.
        /// </summary>
        public void Export(in string aFilePath, in DocumentsIOOptions anOption, in IPTDocumentViewModel aDocument, in CultureInfo aDocumentLanguage, in PTContainerViewModel aContainer = null)
        {
            // x & (x - 1) clears the lowest set bit, so the result is zero only when at most one
            // flag is set: 4 & 3 = 0 passes, 6 & 5 = 4 throws, and 0 & -1 = 0 also passes.
            if (((int)anOption & ((int)anOption - 1)) != 0)
                throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);

            var workBook = GetTableTemplatesWorkbook();
            // The sheet is passed by ref so the exporter can replace it.
            ISheet sheet = GetIOTemplateSheet(ref workBook, aDocument.Title);

            // Only demand and policy exports take aContainer, which may be null by default;
            // functional demand and price list exports always write the whole document.
            if (aDocument is PTDemandDocumentViewModel demandDocument)
                _demandDocumentsExporter.ExportContainer(in aDocumentLanguage, ref sheet, in anOption, in demandDocument, aContainer);
            else if (aDocument is PTPolicyRegulatoryDocumentViewModel policyDocument)
                _policyDocumentsExporter.ExportContainer(in aDocumentLanguage, ref sheet, in anOption, in policyDocument, aContainer);
            else if (aDocument is PTFunctionalDemandDocumentViewModel functionalDemandDocument)
                _functionalDemandDocumentsExporter.ExportDocument(in aDocumentLanguage, ref sheet, in anOption, in functionalDemandDocument);
            else if (aDocument is PTPriceListViewModel priceListDocument)
                _priceListDocumentsExporter.ExportDocument(in aDocumentLanguage, ref sheet, in anOption, in priceListDocument);
            else throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);

            // Template sheets are removed only after the exporter has finished with its sheet, and
            // the workbook is evaluated and written last.
            RemoveTemplateSheetsFromTableTemplateWorkbook(ref workBook);
            EvaluateAndWriteExcel(aFilePath, workBook);
        }

        public void ExportTemplate(in PTProcurementProjectViewModel aProject, in string aFilePath, in DocumentsIOOptions anOption, in CultureInfo aDocumentLanguage)
        {
            // Uses the same single-flag check as Export.
            if (((int)anOption & ((int)anOption - 1)) != 0)
                throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);

            var workBook = GetTableTemplatesWorkbook();
            // The file name without its extension becomes the table title, so "out\Demands.xlsx"
            // yields "Demands".
            string tableTitle = Path.GetFileNameWithoutExtension(aFilePath);
            ISheet templateSheet = GetIOTemplateSheet(ref workBook, in tableTitle);

            // Because only one flag can be set, at most one branch applies; the functional demand
            // template also gets the project's preset actor companies, and the price list template
            // gets nothing from the project.
            if (anOption.HasFlag(DocumentsIOOptions.DemandsTemplate))
                _demandDocumentsExporter.ExportTemplate(in aProject, in aDocumentLanguage, ref templateSheet, in anOption, in tableTitle);
            else if (anOption.HasFlag(DocumentsIOOptions.PolicyTemplate))
                _policyDocumentsExporter.ExportTemplate(in aProject, in aDocumentLanguage, ref templateSheet, in anOption, in tableTitle);
            else if (anOption.HasFlag(DocumentsIOOptions.FunctionalDemandsTemplate))
                _functionalDemandDocumentsExporter.ExportTemplate(in aDocumentLanguage, ref templateSheet, in anOption, in tableTitle, aProject.PresetActorCompanies);
            else if (anOption.HasFlag(DocumentsIOOptions.PriceListTemplate))
                _priceListDocumentsExporter.ExportTemplate(in aDocumentLanguage, ref templateSheet, in anOption, in tableTitle);
            else
                throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_UnhandledCase, anOption);

            RemoveTemplateSheetsFromTableTemplateWorkbook(ref workBook);
            EvaluateAndWriteExcel(aFilePath, workBook);
        }

        /// <summary>
        /// Fills aProject from the sheets of an Excel file; the importers receive the project by
        /// ref and may replace the caller's reference.
        /// </summary>
        public void Import(ref PTProcurementProjectViewModel aProject, in string aFilePath, in DocumentsIOOptions anOption)
        {
            if (((int)anOption & ((int)anOption - 1)) != 0)
                throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);

            // Each branch reads the workbook and passes every sheet in index order to the same
            // importer, so a workbook with no sheets imports nothing.
            if (anOption.HasFlag(DocumentsIOOptions.Demands))
            {
                var workBook = ReadWorkbook(in aFilePath);
                for (int i = 0; i < workBook.NumberOfSheets; i++)
                {
                    var sheet = workBook.GetSheetAt(i);
                    // Demand and policy importers also receive the file path; the functional
                    // demand and price list importers do not.
                    _demandDocumentsImporter.ImportContainer(in aFilePath, ref aProject, in sheet);
                }
            }
            else if (anOption.HasFlag(DocumentsIOOptions.Policy))
            {
                var workBook = ReadWorkbook(in aFilePath);
                for (int i = 0; i < workBook.NumberOfSheets; i++)
                {
                    var sheet = workBook.GetSheetAt(i);
                    _policyDocumentsImporter.ImportContainer(in aFilePath, ref aProject, in sheet);
                }
            }
            else if (anOption.HasFlag(DocumentsIOOptions.FunctionalDemands))
            {
                var workBook = ReadWorkbook(in aFilePath);
                for (int i = 0; i < workBook.NumberOfSheets; i++)
                {
                    var sheet = workBook.GetSheetAt(i);
                    _functionalDemandDocumentsImporter.ImportDocument(ref aProject, in sheet);
                }
            }
            else if (anOption.HasFlag(DocumentsIOOptions.PriceLists))
            {
                var workBook = ReadWorkbook(in aFilePath);
                for (int i = 0; i < workBook.NumberOfSheets; i++)
                {
                    var sheet = workBook.GetSheetAt(i);
                    _priceListDocumentsImporter.ImportPriceList(ref aProject, in sheet);
                }
            }
            else
                throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_UnhandledCase, anOption);
        }

        /// <summary>
        /// Imports a new version into an existing container; there is no option check, and only the
        /// first sheet of the file is read.
        /// </summary>
        public void ImportNewVersion(in string aFilePath, in PTContainerViewModel aContainer)
        {
            var workBook = ReadWorkbook(in aFilePath);
            var sheet = workBook.GetSheetAt(0);
            // The project is looked up from the container's ancestors rather than supplied by the
            // caller.
            var project = aContainer.FindAncestor<PTProcurementProjectViewModel>();
            // shouldEvaluateSelf lets aContainer itself count as the document when it already is
            // one, rather than only searching its ancestors.
            var parentDocument = aContainer.FindAncestor<IPTDocumentViewModel>(shouldEvaluateSelf: true);

            // The enclosing document's type selects the importer, and the target container or
            // document is passed on, unlike in Import, so that the import goes into it.
            if (parentDocument is PTDemandDocumentViewModel)
                _demandDocumentsImporter.ImportContainer(in aFilePath, ref project, in sheet, aContainer);
            else if (parentDocument is PTPolicyRegulatoryDocumentViewModel)
                _policyDocumentsImporter.ImportContainer(in aFilePath, ref project, in sheet, aContainer);
            else if (parentDocument is PTFunctionalDemandDocumentViewModel functionalDemand)
                _functionalDemandDocumentsImporter.ImportDocument(ref project, in sheet, functionalDemand);
            else if (parentDocument is PTPriceListViewModel priceListDocument)
                _priceListDocumentsImporter.ImportPriceList(ref project, in sheet, priceListDocument);
            else throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
        }

        /// <summary>
        /// Delegates to the Word reader, which takes the file path first and the culture before the
        /// document type.
        /// </summary>
        public PTDocumentModel ReadWordDocument(ref PTProcurementProjectViewModel aProject, in string aFilePath, in EPTTypes aDocumentType, CultureInfo aCultureInfo, List<PTSelectablePhraseProxy> someSearchPhrases, bool isCheckOfWholeWordsOnly = true)
        {
            return _wordReader.ReadWordDocumentToDocumentModel(aFilePath, ref aProject, aCultureInfo, aDocumentType, someSearchPhrases, isCheckOfWholeWordsOnly);
        }
        #endregion

        #region Explicit Interface Implementations
        /// <summary>
        /// Interface callers reach the same public implementation as direct callers.
        /// </summary>
        void IDocumentsIO.Export(in string aFilePath, in DocumentsIOOptions anOption, in IPTDocumentViewModel aDocument, in CultureInfo aDocumentLanguage, in PTContainerViewModel aContainer)
        {
            Export(in aFilePath, in anOption, in aDocument, in aDocumentLanguage, in aContainer);
        }

        /// <summary>
        /// Forwards unchanged to the public ExportTemplate.
        /// </summary>
        void IDocumentsIO.ExportTemplate(in PTProcurementProjectViewModel aProject, in string aFilePath, in DocumentsIOOptions anOption, in CultureInfo aDocumentLanguage)
        {
            ExportTemplate(in aProject, in aFilePath, in anOption, in aDocumentLanguage);
        }

        /// <summary>
        /// The project stays passed by ref, so a replacement made by an importer reaches the
        /// interface caller.
        /// </summary>
        void IDocumentsIO.Import(ref PTProcurementProjectViewModel aProject, in string aFilePath, in DocumentsIOOptions anOption)
        {
            Import(ref aProject, in aFilePath, in anOption);
        }

        /// <summary>
        /// The interface names this parameter aDocument, but it is passed on as the container.
        /// </summary>
        void IDocumentsIO.ImportNewVersion(in string aFilePath, in PTContainerViewModel aDocument)
        {
            ImportNewVersion(in aFilePath, in aDocument);
        }

        /// <summary>
        /// Forwards every argument, including the whole-word search flag, to the public
        /// ReadWordDocument.
        /// </summary>
        PTDocumentModel IDocumentsIO.ReadWordDocument(ref PTProcurementProjectViewModel aProject, in string aFilePath, in EPTTypes aDocumentType, CultureInfo aCultureInfo, List<PTSelectablePhraseProxy> someSearchPhrases, bool isCheckOfWholeWordsOnly = true)
        {
            return ReadWordDocument(ref aProject, in aFilePath, in aDocumentType, aCultureInfo, someSearchPhrases, isCheckOfWholeWordsOnly);
        }
        #endregion
    }
}
