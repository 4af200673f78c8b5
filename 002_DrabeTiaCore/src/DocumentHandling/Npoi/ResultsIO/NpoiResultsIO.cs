/*
 * Writes procurement results to an Excel file by sending one export request to up to four section
 * exporters. The constructor builds one exporter per section from the shared root. Export checks
 * each flag of the options value in a fixed order (demands, functional demands, price lists, raw
 * price lists) and calls the matching exporter with the same file path. The interface method only
 * forwards to the public Export.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.ResultsIO
{
    using NPOI.SS.UserModel;
    using DrabeTia.Core.DocumentHandling.Common;
    using DrabeTia.Core.DocumentHandling.Npoi.Common;
    using DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.Demands;
    using DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.FunctionalDemands;
    using DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.PriceLists;
    using DrabeTia.Core.DocumentHandling.Npoi.ResultsIO.RawPriceLists;
    using DrabeTia.Core.Localization;
    using DrabeTia.Core.ViewModels.PTViewModels;

    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Library for loading and saving results to Excel spreadsheets.
    /// </summary>
    public class NpoiResultsIO : NpoiExcelIO, IResultsIO
    {
        #region PRIVATE FIELDS

        private readonly DemandResultsExporter _demandResultsExporter;
        private readonly FunctionalDemandResultsExporter _functionalDemandResultsExporter;
        private readonly PriceListResultsExporter _priceListResultsExporter;
        private readonly RawPriceListResultsExporter _rawPriceListResultsExporter;

        #endregion PRIVATE FIELDS

        #region CONSTRUCTORS

        /// <summary>
        /// All four exporters are created once here and reused by every Export call on this
        /// instance.
        /// </summary>
        public NpoiResultsIO(IRoot aRoot) : base(aRoot)
        {
            _demandResultsExporter = new DemandResultsExporter(aRoot);
            _functionalDemandResultsExporter = new FunctionalDemandResultsExporter(aRoot);
            _priceListResultsExporter = new PriceListResultsExporter(aRoot);
            _rawPriceListResultsExporter = new RawPriceListResultsExporter(aRoot);
        }

        #endregion CONSTRUCTORS

        #region PUBLIC METHODS

        /// <summary>
        /// Several flags may be set at once. For example, Demands | PriceLists runs the demand
        /// exporter and then the price list exporter, and both are given aFilePath. With no flag
        /// set, no exporter is called.
        /// </summary>
        public void Export(in ResultsIOOptions someOptions, in List<IPTDocumentViewModel> someDocuments,
            in List<PTRespondingCompanyViewModel> someSuppliers, in string aFilePath,
            in PTProcurementProjectViewModel aProject = null)
        {
            if (someOptions.HasFlag(ResultsIOOptions.Demands))
            {
                // Demands is checked first, so a missing project throws before any section has
                // been exported, even when other flags are also set.
                if (aProject == null)
                    throw Root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_InvalidArgument);

                _demandResultsExporter.Export(someDocuments, someSuppliers, aFilePath, aProject);
            }

            if (someOptions.HasFlag(ResultsIOOptions.FunctionalDemands))
            {
                _functionalDemandResultsExporter.Export(someDocuments, someSuppliers, aFilePath);
            }

            if (someOptions.HasFlag(ResultsIOOptions.PriceLists))
            {
                _priceListResultsExporter.Export(someDocuments, someSuppliers, aFilePath);
            }

            if (someOptions.HasFlag(ResultsIOOptions.RawPriceLists))
            {
                _rawPriceListResultsExporter.Export(aProject, someSuppliers, aFilePath);
            }
        }

        /// <summary>
        /// Callers holding the object through IResultsIO reach the same flag dispatch as direct
        /// callers.
        /// </summary>
        void IResultsIO.Export(in ResultsIOOptions someOptions, in List<IPTDocumentViewModel> someDocuments,
            in List<PTRespondingCompanyViewModel> someSuppliers, in string aFilePath,
            in PTProcurementProjectViewModel aProject) => Export(someOptions, someDocuments, someSuppliers, aFilePath,
            aProject);

        #endregion PUBLIC METHODS
    }
}
