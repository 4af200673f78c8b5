/*
 * Builds tender spreadsheets from a procurement project and hands filled-in spreadsheets to a
 * validator. Export starts a new XLSX workbook and adds a contact-info sheet. It then adds one
 * sheet per project item, in item order, passing each item to the exporter for its type, and
 * writes the file only at the end. The four exporters are created once per instance and reused for
 * every export. ValidateTenderImport reads a workbook from disk and hands it, with the project, to
 * a new TenderImporter, which it returns.
 */
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.DocumentHandling.Npoi.Common;
using DrabeTia.Core.DocumentHandling.Npoi.TendersIO.Common;
using DrabeTia.Core.DocumentHandling.Npoi.TendersIO.ContactInfo;
using DrabeTia.Core.DocumentHandling.Npoi.TendersIO.Demands;
using DrabeTia.Core.DocumentHandling.Npoi.TendersIO.FunctionalDemands;
using DrabeTia.Core.DocumentHandling.Npoi.TendersIO.PriceLists;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;
using System;

namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO
{
    /// <summary>
    /// The Excel import/export class to export project tenders and import responses for companies
    /// </summary>
    public class NpoiTendersIO : NpoiExcelIO, ITendersIO
    {
        /// <summary>
        /// Each exporter is built with the same Root as this class and keeps per-call state in its
        /// own fields, so exports on one instance should not run at the same time.
        /// </summary>
        private readonly ContactInfoTendersExporter _contactInfoExporter;
        private readonly DemandTendersExporter _demandExporter;
        private readonly FunctionalDemandTendersExporter _functionalDemandExporter;
        private readonly PriceListTendersExporter _priceListExporter;

        public NpoiTendersIO(IRoot aRoot) : base(aRoot)
        {
            _contactInfoExporter = new(Root);
            _demandExporter = new(Root);
            _functionalDemandExporter = new(Root);
            _priceListExporter = new(Root);
        }

        /// <summary>
        /// Exports a procurement project to an Excel-file
        /// </summary>
        /// <param name="anOption"></param>
        /// <param name="aProject"></param>
        /// <param name="aPath"></param>
        /// <param name="aRespondingCompany">Required for a revision export, not used for a tender export</param>
        /// <exception cref="ArgumentException"></exception>
        public void Export(TendersIOOptions anOption, PTProcurementProjectViewModel aProject, string aPath, PTRespondingCompanyViewModel aRespondingCompany = null)
        {
            // A null project or an empty path is rejected before any workbook is created.
            if (aProject == null || string.IsNullOrEmpty(aPath))
            {
                throw Root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
            }

            // TenderExport is checked first, so if both flags are set a tender export is done and
            // aRespondingCompany is ignored. If neither flag is set, nothing is written and no
            // exception is thrown.
            if (anOption.HasFlag(TendersIOOptions.TenderExport))
            {
                ExportRfqForm(aProject, aPath);
            }
            else if (anOption.HasFlag(TendersIOOptions.RevisionExport))
            {
                // A revision export fills cells from the company's latest responses, so it needs a
                // company.
                if (aRespondingCompany == null) 
                {
                    throw Root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
                }
                ExportRfqForm(aProject, aPath, aRespondingCompany);
            }
        }

        /// <summary>
        /// Validates an .xlsx-file against the imported project that is being tendered/evaluated. Sets the proposed answers in the return value. 
        /// </summary>
        /// <param name="aProject"></param>
        /// <param name="aFilePath"></param>
        /// <returns></returns>
        public ITenderImporter ValidateTenderImport(ref PTProcurementProject aProject, in string aFilePath, in PTCompanyInfoModel aRespondingCompany)
        {
            // FilePath is set on the importer so the returned object still carries the source file
            // path.
            TenderImporter tenderImporter = new(Root) { FilePath = aFilePath };
            var workbook = ReadWorkbook(aFilePath);
            // The project is passed by ref, so the importer may change the caller's project as
            // well as its own result.
            tenderImporter.ValidateTenderImport(ref aProject, ref workbook, aRespondingCompany); 
            return tenderImporter;
        }

        #region Excel export
        private void ExportRfqForm(PTProcurementProjectViewModel aProject, string aPath, PTRespondingCompanyViewModel aRespondingCompany = null)
        {
            // Initialize new empty excel document
            NPOI.SS.UserModel.IWorkbook workbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
            // The contact-info sheet is created first, so it is always the first sheet. In a
            // tender export aRespondingCompany is null here.
            _contactInfoExporter.CreateAndInsertContactInfoSheet(ref workbook, aProject, aRespondingCompany);
            ((NPOI.XSSF.UserModel.XSSFWorkbook)workbook).LockStructure();
            int sheetIndex = 0;

            // Any item that is not a text document, functional-demand document or price list
            // aborts the whole export. Nothing reaches disk in that case, because the file is
            // written only after this loop.
            foreach (var document in aProject.Items)
            {
                if (document is PTTextDocumentViewModel demandDocument)
                {
                    _demandExporter.CreateAndInsertTextDocumentSheet(ref workbook, aProject, demandDocument, aRespondingCompany);
                }
                else if (document is PTFunctionalDemandDocumentViewModel functionalDemandDocument)
                {
                     _functionalDemandExporter.CreateAndInsertSheetFromFunctionalDemandDocument(ref workbook, aProject, functionalDemandDocument, aRespondingCompany);
                }
                else if (document is PTPriceListViewModel priceList)
                {
                     _priceListExporter.CreateAndInsertPriceListSheet(ref workbook, priceList, aRespondingCompany);
                }
                else
                {
                    throw Root.ExceptionFactory.CreateException<NotSupportedException>(LocStrings.Exception_ObjectOfWrongType);
                }

                sheetIndex++;
            }

            // Writing happens once, after every sheet exists, so a failure in any exporter leaves
            // no partial file.
            EvaluateAndWriteExcel(aPath, workbook);
        }


        /// <summary>
        /// The explicit interface member forwards to the public method, so both calls behave the
        /// same.
        /// </summary>
        ITenderImporter ITendersIO.ValidateTenderImport(ref PTProcurementProject aProject, in string aFilePath, in PTCompanyInfoModel aRespondingCompany)
        {
            return ValidateTenderImport(ref aProject, in aFilePath, aRespondingCompany);
        }
        #endregion
    }
}
