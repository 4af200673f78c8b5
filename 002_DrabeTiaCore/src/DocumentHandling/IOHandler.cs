/*
 * Gives the core one entry point for reading and writing project files. Document exports and
 * imports go to an NPOI-based documents handler, PDF text imports go to a PdfPig reader, and
 * results and tender work goes to their own NPOI-based handlers. All handlers are built once in
 * the constructor from the same root, which is also used to create localized argument exceptions.
 * Export methods push the synchronous handler call onto the thread pool with Task.Run and return
 * that task, so a caller must await it to see any exception. Imports run synchronously and write
 * into the project passed by reference.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.DocumentHandling.Npoi.DocumentsIO;
using DrabeTia.Core.DocumentHandling.PdfPig;
using DrabeTia.Core.DocumentHandling.Npoi.ResultsIO;
using DrabeTia.Core.DocumentHandling.Npoi.TendersIO;
using DrabeTia.Core.Exceptions;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels.PTViewModels.Phrases;
using DrabeTia.Core.ViewModels.Proxies;

namespace DrabeTia.Core.DocumentHandling
{
    public class IOHandler
    {
        /// <summary>
        /// Kept only to reach its ExceptionFactory when an argument is rejected.
        /// </summary>
        private readonly IRoot _root;
        private readonly IDocumentsIO _documentsIO;
        private readonly PdfPigReader _pdfPigReader;
        private readonly IResultsIO _resultsIO;
        private readonly ITendersIO _tendersIO;
        private readonly PhraseHelpers _phraseHelpers;

        public IOHandler(IRoot aRoot)
        {
            _root = aRoot;

            // All handlers share the same root and are created eagerly, so a handler constructor
            // that throws fails the IOHandler constructor itself.
            _documentsIO = new NpoiDocumentsIO(aRoot);
            _pdfPigReader = new PdfPigReader(aRoot);
            _resultsIO = new NpoiResultsIO(aRoot);
            _tendersIO = new NpoiTendersIO(aRoot);

            _phraseHelpers = new PhraseHelpers(aRoot);
        }

        /********************************************************************************************
        * Documents Methods
        * *******************************************************************************************/

        public Task ExportContainerAsync(in string aFilePath, in DocumentsIOOptions anOption, in IPTDocumentViewModel aDocument, in CultureInfo aDocumentLanguage, in PTContainerViewModel aContainer)
        {
            // A lambda cannot capture in parameters, so each one is copied to a local that the
            // Task.Run delegate can capture; for reference types the local holds the same
            // reference, not a clone.
            var aLocalFilePath = aFilePath;
            var aLocalOption = anOption;
            var aLocalDocument = aDocument;
            var aLocalDocumentLanguage = aDocumentLanguage;
            var aLocalContainer = aContainer;
            return Task.Run(() =>
            {
                _documentsIO.Export(in aLocalFilePath, in aLocalOption, in aLocalDocument, in aLocalDocumentLanguage, in aLocalContainer);
            });
        }

        /// <summary>
        /// Same capture pattern as the container export, calling the Export overload that takes no
        /// container.
        /// </summary>
        public Task ExportDocumentAsync(in string aFilePath, in DocumentsIOOptions anOption, in IPTDocumentViewModel aDocument, in CultureInfo aDocumentLanguage)
        {
            var aLocalFilePath = aFilePath;
            var aLocalOption = anOption;
            var aLocalDocument = aDocument;
            var aLocalDocumentLanguage = aDocumentLanguage;
            return Task.Run(() =>
            {
                _documentsIO.Export(in aLocalFilePath, in aLocalOption, in aLocalDocument, in aLocalDocumentLanguage);
            });
        }

        /// <summary>
        /// Same capture pattern; the project comes first here, unlike the other export methods.
        /// </summary>
        public Task ExportDocumentTemplateAsync(in PTProcurementProjectViewModel aProject, in string aFilePath, in DocumentsIOOptions anOption, in CultureInfo aDocumentLanguage)
        {
            var aLocalProject = aProject;
            var aLocalFilePath = aFilePath;
            var aLocalOption = anOption;
            var aLocalDocumentLanguage = aDocumentLanguage;
            return Task.Run(() =>
            {
                _documentsIO.ExportTemplate(in aLocalProject, in aLocalFilePath, in aLocalOption, in aLocalDocumentLanguage);
            });
        }

        public void ImportDocument(ref PTProcurementProjectViewModel aProject, in string aFilePath, in DocumentsIOOptions anOption)
        {
            // Accepts at most one flag: x & (x - 1) clears the lowest set bit. For example, 0b0110
            // & 0b0101 = 0b0100, which is non-zero and throws, while 0b0100 & 0b0011 = 0 passes.
            // Zero also passes, since 0 & -1 = 0.
            if ((anOption & (anOption - 1)) != 0)
                throw _root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
            _documentsIO.Import(ref aProject, in aFilePath, in anOption);
        }

        public void ImportContainerNewVersion(in string aFilePath, in PTContainerViewModel aContainer)
        {
            _documentsIO.ImportNewVersion(in aFilePath, in aContainer);
            // Runs only after ImportNewVersion returns; if the import throws, the save state is
            // left untouched.
            aContainer.InvalidateSaveState();
        }

        public void ImportTextDocument(ref PTProcurementProjectViewModel aProject, in string aFilePath, in DocumentsIOOptions anOption, List<PTSelectablePhraseProxy> someSearchPhrases)
        {
            // Same single-flag check as ImportDocument.
            if ((anOption & (anOption - 1)) != 0)
                throw _root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);

            // Path.GetExtension keeps the leading dot and the file's casing, so only lowercase
            // ".docx", ".pdf" and ".xlsx" match; for example, "Spec.PDF" falls to the default case
            // and throws.
            var aExtension = Path.GetExtension(aFilePath);
            // Any option carrying the Demands flag is read as a demand document; every other
            // option, including none, is read as a policy document.
            var aDocumentTypeFlag = anOption.HasFlag(DocumentsIOOptions.Demands) ? EPTTypes.DemandDocument : EPTTypes.PolicyDocument;

            // The Word and PDF readers both get zh-Hans as the default supplier language and a
            // direct-import flag set to true; neither value comes from the caller.
            CultureInfo aDefaultSupplierLanguage = new CultureInfo("zh-Hans");
            bool anImportDirect = true;
            PTDocumentModel aDocument;
            switch (aExtension)
            {
                case ".docx":
                    aDocument = _documentsIO.ReadWordDocument(ref aProject, in aFilePath, in aDocumentTypeFlag, aDefaultSupplierLanguage, someSearchPhrases, anImportDirect);
                    break;
                case ".pdf":
                    aDocument = _pdfPigReader.ReadPdfToDocumentModel(aFilePath, ref aProject, aDefaultSupplierLanguage, aDocumentTypeFlag, someSearchPhrases, anImportDirect);
                    break;
                case ".xlsx":
                    // Spreadsheets go through the regular import and return early, so no
                    // search-phrase meta info is attached and no view model is appended below.
                    _documentsIO.Import(ref aProject, in aFilePath, in anOption);
                    return;
                default:
                    throw _root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
            }

            // Search-phrase meta info is added to the read model before it is wrapped, so the new
            // view model is built with it.
            aDocument.MetaInfo.AddRange(_phraseHelpers.GetSearchPhraseMetaInfo(someSearchPhrases));
            // The view model class follows the flag chosen from the options, and the result is
            // appended to the project's items.
            switch (aDocumentTypeFlag)
            {
                case EPTTypes.DemandDocument:
                    aProject.Items.Add(new PTDemandDocumentViewModel(in aDocument));
                    break;
                case EPTTypes.PolicyDocument:
                    aProject.Items.Add(new PTPolicyRegulatoryDocumentViewModel(in aDocument));
                    break;
                default:
                    throw _root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);
            }
        }

        /********************************************************************************************
         * Results Methods
         * *******************************************************************************************/

        public Task ExportResultsAsync(in ResultsIOOptions someOptions, in List<IPTDocumentViewModel> someDocuments, in List<PTRespondingCompanyViewModel> someSuppliers, in string aFilePath, in PTProcurementProjectViewModel aProject = null)
        {
            // Same capture pattern; aProject may stay null and is passed on unchanged.
            var someLocalOptions = someOptions;
            var someLocalDocuments = someDocuments;
            var someLocalSuppliers = someSuppliers;
            var aLocalFilePath = aFilePath;
            var aLocalProject = aProject;
            return Task.Run(() =>
            {
                _resultsIO.Export(in someLocalOptions, in someLocalDocuments, in someLocalSuppliers, in aLocalFilePath, in aLocalProject);
            });
        }

        public Task ExportTenderAsync(TendersIOOptions anOption, PTProcurementProjectViewModel aProject, string aPath, PTRespondingCompanyViewModel? aRespondingCompany = null)
        {
            // These parameters are by value, so the lambda captures them directly;
            // aRespondingCompany may be null.
            return Task.Run(() =>
            {
                _tendersIO.Export(anOption, aProject, aPath, aRespondingCompany);
            });
        }

        public ITenderImporter ValidateTenderImport(ref PTProcurementProject aProject, in string aFilePath, in PTCompanyInfoModel aRespondingCompany)
        {
            // Runs synchronously and hands back the importer from the tenders handler; the project
            // is passed by reference, so the handler can replace the caller's instance.
            return _tendersIO.ValidateTenderImport(ref aProject, in aFilePath, in aRespondingCompany);
        }
    }
}
