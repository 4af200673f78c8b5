using NPOI.SS.Formula.Functions;
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels.Proxies;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DrabeTia.Core.DocumentHandling.Common
{
    /// <summary>
    /// Bit flags: options can be combined with |, for example Demands | PriceLists is 5.
    /// </summary>
    [Flags]
    public enum ResultsIOOptions
    {
        Demands = 1,
        FunctionalDemands = 2,
        PriceLists = 4,
        RawPriceLists = 8,
    }

    /// <summary>
    /// Bit flags; an ITendersIO export is given one import or export option at a time.
    /// </summary>
    [Flags]
    public enum TendersIOOptions
    {
        TenderImport = 1,
        RevisionImport = 2,
        TenderExport = 4,
        RevisionExport = 8,
    }

    /// <summary>
    /// Results of validating a tender file; AddTenderToProject takes the project by ref and may
    /// modify it.
    /// </summary>
    public interface ITenderImporter
    {
        bool HasValidationErrors { get; }
        bool HasValidationWarnings { get; }
        bool HasValidationInformation { get; }
        List<ValidationObjectTendersImport> ImportValidationObjects { get; }
        /// <summary>
        /// When aCompanyInfo is null, the company is taken from the importer's own data.
        /// </summary>
        void AddTenderToProject(ref PTProcurementProject aProject, PTCompanyInfoModel aCompanyInfo = null);
    }

    interface IResultsIO
    {
        void Export(in ResultsIOOptions someOptions,
            in List<IPTDocumentViewModel> someDocuments,
            in List<PTRespondingCompanyViewModel> someSuppliers,
            in string aFilePath,
            in PTProcurementProjectViewModel aProject = null);
    }

    interface ITendersIO
    {
        /// <summary>
        /// Exports mainly one supplier's replies to a DrabeTia document
        /// </summary>
        /// <param name="anOption">Revision export or tender export</param>
        /// <param name="aProject">Procurement project from which to pick the demands and supplier's replies</param>
        /// <param name="aPath">Export file path</param>
        /// <param name="aRespondingCompany">Company from which to pick the supplier replies</param>
        void Export(TendersIOOptions anOption, PTProcurementProjectViewModel aProject, string aPath, PTRespondingCompanyViewModel aRespondingCompany = null);

        /// <param name="aProject">Used to check compatibility of the supplier tenders and project details such as invitation id's</param>
        /// <param name="aFilePath">Import DrabeTia document that contains one suppliers response to all project demands</param>
        /// <returns><seealso cref="ITenderImporter"/></returns>
        ITenderImporter ValidateTenderImport(ref PTProcurementProject aProject, in string aFilePath, in PTCompanyInfoModel aRespondingCompany);
    }

    interface IDocumentsIO
    {
        void Export(in string aFilePath, 
            in DocumentsIOOptions anOption,
            in IPTDocumentViewModel aDocument,
            in CultureInfo aDocumentLanguage,
            in PTContainerViewModel aContainer = null);
        void ExportTemplate(
            in PTProcurementProjectViewModel aProject,
            in string aFilePath,
            in DocumentsIOOptions anOption,
            in CultureInfo aDocumentLanguage);
        void Import(ref PTProcurementProjectViewModel aProject,
            in string aFilePath,
            in DocumentsIOOptions anOption);
        void ImportNewVersion(in string aFilePath,
            in PTContainerViewModel aDocument);
        PTDocumentModel ReadWordDocument(ref PTProcurementProjectViewModel aProject,
            in string aFilePath,
            in EPTTypes aDocumentType,
            CultureInfo aCultureInfo,
            List<PTSelectablePhraseProxy> someSearchPhrases, bool isCheckOfWholeWordsOnly = true);
    }

    /// <summary>
    /// Each document kind has a data flag and a template flag, kept as separate bits so both can be
    /// combined.
    /// </summary>
    [Flags]
    public enum DocumentsIOOptions
    {
        Demands = 1,
        DemandsTemplate = 2,
        FunctionalDemands = 4,
        FunctionalDemandsTemplate = 8,
        Policy = 16,
        PolicyTemplate = 32,
        PriceLists = 64,
        PriceListTemplate = 128,
        Chapters = 256,
    }
}
