/*
 * Backs the tender results view of a procurement project by building three flattened, filtered
 * hierarchy views over the project, a filtered view of its responding companies and a summary
 * child view model. The constructor wires these in order: commands first, then each hierarchy
 * proxy with its base filters, then the company view and its filter collection, then a listener on
 * the project's company list. A change to the company filters or to that list refreshes the
 * company view, re-evaluates the supplier filter command and raises count notifications. Export
 * commands pick a set of companies, either all applicable ones or those the view shows, and hand
 * them with matching project documents to an IOHandler once a save path is chosen. The extra
 * toggle filters for the demand and functional demand views are only built on the first run of
 * their filter commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using DrabeTia.Core.Data;
using DrabeTia.Core.Data.Filters;
using DrabeTia.Core.DocumentHandling;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.Factories;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Managers;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Proxies;
using DrabeTia.Core.Types;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    /// <summary>
    /// The ViewModel for handling the tender result summary element of the project,
    /// including proxies for containing and selecting of results to be shown/viewed.
    /// </summary>
    public class PTTenderResultsViewModel : ViewModelBase
    {
        /// <summary>
        /// Source of every container, company list and demand type used here; set once in the
        /// constructor and never reassigned.
        /// </summary>
        private readonly PTProcurementProjectViewModel _project;

        /// <summary>
        /// Toggle tree for the demands view; stays null until FilterDemandsCommand first runs,
        /// which builds it and adds its filters to the proxy, and is then passed by ref to the
        /// filter form.
        /// </summary>
        private FilterHierarchyContainer? _flatHierarchyDemandsProxyVisibilityFilters;
        /// <summary>
        /// Same lazy pattern as the demands toggles, but for the functional demands view and
        /// FilterFunctionalDemandsCommand.
        /// </summary>
        private FilterHierarchyContainer? _flatHierarchyFunctionalDemandsProxyVisibilityFilters;


        #region Data Changed Notifiers
        /// <summary>
        /// Expression-bodied, so every read returns DataChangedNotifier.NoValue.
        /// </summary>
        public DataChangedNotifier DCN_Summary => DataChangedNotifier.NoValue;
        #endregion

        #region Commands

        /// <summary>
        /// Takes a ResultExportTypes value and ignores RespondingCompanyFilters: result exports use
        /// all applicable companies, and RawDataPriceLists uses the full list.
        /// </summary>
        public System.Windows.Input.ICommand ExportAllResultsByTypeCommand { get; }

        /// <summary>
        /// Exports only the companies the filtered view currently shows; RawDataPriceLists is not
        /// handled and throws.
        /// </summary>
        public System.Windows.Input.ICommand ExportFilteredCompaniesResultsByTypeCommand { get; }

        /// <summary>
        /// Typed as IPTCommand so InvalidateFilteredRespondingCompanies can call
        /// OnCanExecuteChanged when companies or filters change.
        /// </summary>
        public IPTCommand FilterSuppliersCommand { get; }

        /// <summary>
        /// Opens the hierarchical filter form for the demands view, creating its compliance-type
        /// toggles on the first run.
        /// </summary>
        public System.Windows.Input.ICommand FilterDemandsCommand { get; }

        /// <summary>
        /// Opens the hierarchical filter form for the functional demands view, creating its
        /// importance toggles on the first run.
        /// </summary>
        public System.Windows.Input.ICommand FilterFunctionalDemandsCommand { get; }

        #endregion

        #region Result Visualisations

        /// <summary>
        /// Flattened project hierarchy for demands; base filters come from
        /// InitializeFlatHierarchyDemandsProxy, toggle filters later from FilterDemandsAction.
        /// </summary>
        public PTFlatHierarchyProxy<ProjectHierarchyExpandedFlags, PTViewModelBase, PTContainerViewModel> FlatHierarchyDemandsProxy { get; }

        /// <summary>
        /// Flattened project hierarchy for functional demands; base filters come from
        /// InitializeFlatHierarchyFunctionalDemandsProxy.
        /// </summary>
        public PTFlatHierarchyProxy<ProjectHierarchyExpandedFlags, PTViewModelBase, PTContainerViewModel> FlatHierarchyFunctionalDemandsProxy { get; }

        /// <summary>
        /// Flattened project hierarchy for price lists and their articles; it never gets toggle
        /// filters.
        /// </summary>
        public PTFlatHierarchyProxy<ProjectHierarchyExpandedFlags, PTViewModelBase, PTContainerViewModel> FlatHierarchyPriceListsProxy { get; }

        #endregion

        #region Responding Companies

        /// <summary>
        /// Its Filter delegates to RespondingCompanyFilters, and its Count is what
        /// VisibleRespondingCompanyCount reports.
        /// </summary>
        public PTListCollectionView FilteredRespondingCompanies { get; }

        /// <summary>
        /// Any PropertyChanged raised by this collection refreshes the company view through
        /// InvalidateFilteredRespondingCompanies.
        /// </summary>
        public FilterCollection RespondingCompanyFilters { get; }

        /// <summary>
        /// Counts straight from the project list, independent of RespondingCompanyFilters; e.g. 5
        /// companies with 4 applicable gives 4 whatever the view shows.
        /// </summary>
        public int RespondingCompanyCount => _project.RespondingCompanies.Count(s => s.IsApplicable);

        /// <summary>
        /// Items that currently pass the view's filter, so it can be lower than
        /// RespondingCompanyCount.
        /// </summary>
        public int VisibleRespondingCompanyCount => FilteredRespondingCompanies.Count;

        #endregion

        #region Results Summary

        /// <summary>
        /// Created last, once the proxies and the company view exist, because it receives this
        /// instance.
        /// </summary>
        public PTTenderResultsSummaryViewModel TenderResultsSummary { get; }

        #endregion

        /// <summary>
        /// Order matters: the company view and its filters must exist before the project listener
        /// can refresh them, and all views must exist before the summary is created with this
        /// instance.
        /// </summary>
        public PTTenderResultsViewModel(PTProcurementProjectViewModel aProject)
        {
            _project = aProject;

            ExportAllResultsByTypeCommand = new AsyncRelayCommand<ResultExportTypes>(ExportAllResultsByTypeActionAsync);
            ExportFilteredCompaniesResultsByTypeCommand = new AsyncRelayCommand<ResultExportTypes>(ExportFilteredCompaniesResultsByTypeActionAsync);
            // CanFilterSuppliersAction disables the supplier filter while no applicable company
            // exists.
            FilterSuppliersCommand = new RelayCommand(FilterSuppliersAction, CanFilterSuppliersAction);
            FilterDemandsCommand = new RelayCommand(FilterDemandsAction);
            FilterFunctionalDemandsCommand = new RelayCommand(FilterFunctionalDemandsAction);

            FlatHierarchyDemandsProxy = new();
            FlatHierarchyFunctionalDemandsProxy = new();
            FlatHierarchyPriceListsProxy = new();
            InitializeFlatHierarchyDemandsProxy();
            InitializeFlatHierarchyFunctionalDemandsProxy();
            InitializeFlatHierarchyPriceListsProxy();

            // The view wraps the project's RespondingCompanies collection, which
            // RespondingCompanyCount also reads.
            FilteredRespondingCompanies = new PTListCollectionView(_project.RespondingCompanies);
            RespondingCompanyFilters = new FilterCollection();
            InitializeFilteredRespondingCompanies();
            // PropertyChangedEventManager holds the subscription weakly, so the project's event
            // does not keep this view model alive; only changes to RespondingCompanies reach the
            // handler.
            PropertyChangedEventManager.AddHandler(_project, OnRelatedPropertyChangedListener, nameof(_project.RespondingCompanies));

            // Parent is set to the same instance passed to the constructor.
            TenderResultsSummary = new PTTenderResultsSummaryViewModel(this) { Parent = this };
        }

        #region Flat hierarchy proxies & initialization

        private void InitializeFlatHierarchyDemandsProxy()
        {
            // DeferRefresh postpones re-filtering until the block ends, so the view is filtered
            // once with all six filters rather than after each addition.
            using (FlatHierarchyDemandsProxy.FilteredView.DeferRefresh())
            {
                FlatHierarchyDemandsProxy.AddContainers(_project);

                // The collapsed-hierarchy filter is keyed on ResultSummary_Demands, a flag the
                // other two proxies do not use, so expansion here is tracked apart from them.
                FlatHierarchyDemandsProxy.ViewFilter.AddRange(
                    new IncludeNullFilter(),
                    new ExcludeNotAnyTypeFilter(typeof(PTTextDocumentViewModel), typeof(PTDemandViewModel)),
                    new ExcludeDocumentsWithoutShouldDemandsFilter(),
                    new ExcludeShallDemandsFilter(),
                    new ExcludeInsideCollapsedHierarchyFilter<ProjectHierarchyExpandedFlags>(ProjectHierarchyExpandedFlags.ResultSummary_Demands),
                    new ExcludeNonApplicableFilter());
            }
        }

        private void InitializeFlatHierarchyFunctionalDemandsProxy()
        {
            // Deferred like the demands proxy so the four filters apply in a single refresh.
            using (FlatHierarchyFunctionalDemandsProxy.FilteredView.DeferRefresh())
            {
                FlatHierarchyFunctionalDemandsProxy.AddContainers(_project);

                // Uses the ResultSummary_FunctionalDemands flag for collapse state, separate from
                // the other proxies.
                FlatHierarchyFunctionalDemandsProxy.ViewFilter.AddRange(
                    new IncludeNullFilter(),
                    new ExcludeNotAnyTypeFilter(typeof(PTFunctionalDemandDocumentViewModel), typeof(PTFunctionalDemandViewModel)),
                    new ExcludeInsideCollapsedHierarchyFilter<ProjectHierarchyExpandedFlags>(ProjectHierarchyExpandedFlags.ResultSummary_FunctionalDemands),
                    new ExcludeNonApplicableFilter());
            }
        }

        private void InitializeFlatHierarchyPriceListsProxy()
        {
            // Deferred so the four filters apply in a single refresh.
            using (FlatHierarchyPriceListsProxy.FilteredView.DeferRefresh())
            {
                FlatHierarchyPriceListsProxy.AddContainers(_project);

                // Uses the ResultSummary_PriceLists flag for collapse state, separate from the
                // other proxies.
                FlatHierarchyPriceListsProxy.ViewFilter.AddRange(
                    new IncludeNullFilter(),
                    new ExcludeNotAnyTypeFilter(typeof(PTPriceListViewModel), typeof(PTPriceArticleInfoViewModel)),
                    new ExcludeInsideCollapsedHierarchyFilter<ProjectHierarchyExpandedFlags>(ProjectHierarchyExpandedFlags.ResultSummary_PriceLists),
                    new ExcludeNonApplicableFilter());
            }
        }

        #endregion

        #region Responding Companies initialization
        /// <summary>
        /// The filter delegate and the PropertyChanged handler are set before the two default
        /// filters are added, inside DeferRefresh, so those additions yield one refresh, and the
        /// invalidation handler skips count notifications while deferred.
        /// </summary>
        private void InitializeFilteredRespondingCompanies()
        {
            using (FilteredRespondingCompanies.DeferRefresh())
            {
                FilteredRespondingCompanies.Filter = RespondingCompaniesFilterMethod;
                RespondingCompanyFilters.PropertyChanged += InvalidateFilteredRespondingCompanies;
                RespondingCompanyFilters.Add(new ExcludeNonApplicableFilter());
                RespondingCompanyFilters.Add(new ExcludeHiddenInResultsFilter());
            }

            // Attached after the deferred block; each CurrentChanged re-announces the view and
            // both counts.
            FilteredRespondingCompanies.CurrentChanged += FilteredRespondingCompaniesCurrentChangedListener;
        }
        #endregion

        /// <summary>
        /// Builds up to four compliance-type toggles, each starting with IsEnabled false. A project
        /// type is found by the language manager's resolved text of a four-option label; a type the
        /// project lacks gets no toggle, so the container can hold zero to four items.
        /// </summary>
        private void InitializeFlatHierarchyDemandsProxyVisibilityFilters()
        {
            // Needs the view model to reach its root; it runs only from FilterDemandsAction, not
            // from the constructor.
            ILanguageManager language = GetRoot().LanguageManager;

            _flatHierarchyDemandsProxyVisibilityFilters = new FilterHierarchyContainer
            {
                Title = LocStrings.CommonLabel_Filter
            };

            // Local function that reads the field assigned just above, so it must only run after
            // that assignment.
            void AddDemandTypeToContainer(LocString aTitle, PTDemandAndComplianceType aComplianceType)
            {
                _flatHierarchyDemandsProxyVisibilityFilters.Items.Add(new PTFilterToggleViewModel(
                    aTitle: aTitle,
                    aFilter: new ExcludeDemandsByComplianceType(aComplianceType) { IsEnabled = false }));
            }

            // The lookup key is the resolved four-option label, while the toggle title is the
            // plain label without that suffix.
            if (_project.DemandAndComplianceTypes.TryGetValue(
                language.Resolve(LocStrings.DemandComplianceType_ShouldDemand_Critical_4options),
                out PTDemandAndComplianceType? shouldDemand_Critical))
            {
                AddDemandTypeToContainer(LocStrings.DemandComplianceType_ShouldDemand_Critical, shouldDemand_Critical);
            }

            if (_project.DemandAndComplianceTypes.TryGetValue(
                language.Resolve(LocStrings.DemandComplianceType_ShouldDemand_VeryImportant_4options),
                out PTDemandAndComplianceType? shouldDemand_VeryImportant))
            {
                AddDemandTypeToContainer(LocStrings.DemandComplianceType_ShouldDemand_VeryImportant, shouldDemand_VeryImportant);
            }

            if (_project.DemandAndComplianceTypes.TryGetValue(
                language.Resolve(LocStrings.DemandComplianceType_ShouldDemand_Important_4options),
                out PTDemandAndComplianceType? shouldDemand_Important))
            {
                AddDemandTypeToContainer(LocStrings.DemandComplianceType_ShouldDemand_Important, shouldDemand_Important);
            }

            if (_project.DemandAndComplianceTypes.TryGetValue(
                language.Resolve(LocStrings.DemandComplianceType_ShouldDemand_LessImportant_4options),
                out PTDemandAndComplianceType? shouldDemand_LessImportant))
            {
                AddDemandTypeToContainer(LocStrings.DemandComplianceType_ShouldDemand_LessImportant, shouldDemand_LessImportant);
            }
        }

        /// <summary>
        /// Adds two fixed toggles, both starting disabled, built from importance labels directly
        /// rather than a project lookup, so both always appear even if no functional demand uses
        /// that importance.
        /// </summary>
        private void InitializeFlatHierarchyFunctionalDemandsProxyVisibilityFilters()
        {
            _flatHierarchyFunctionalDemandsProxyVisibilityFilters = new FilterHierarchyContainer
            {
                Title = LocStrings.CommonLabel_Filter
            };

            _flatHierarchyFunctionalDemandsProxyVisibilityFilters.Items.Add(new PTFilterToggleViewModel(
                aTitle: LocStrings.DemandTable_TableOption_VeryImportant,
                aFilter: new ExcludeFunctionalDemandsByImportance(LocStrings.DemandTable_TableOption_VeryImportant) { IsEnabled = false }));

            _flatHierarchyFunctionalDemandsProxyVisibilityFilters.Items.Add(new PTFilterToggleViewModel(
                aTitle: LocStrings.DemandTable_TableOption_LessImportant,
                aFilter: new ExcludeFunctionalDemandsByImportance(LocStrings.DemandTable_TableOption_LessImportant) { IsEnabled = false }));
        }

        /// <summary>
        /// Called by the view for each company; inclusion is decided entirely by the filter
        /// collection.
        /// </summary>
        private bool RespondingCompaniesFilterMethod(object anObject) => RespondingCompanyFilters.ShouldInclude(anObject);

        /// <summary>
        /// Checks the property name again and ignores any other property.
        /// </summary>
        private void OnRelatedPropertyChangedListener(object aSender, PropertyChangedEventArgs someEventArgs)
        {
            switch (someEventArgs.PropertyName)
            {
                case nameof(PTProcurementProjectViewModel.RespondingCompanies):
                    InvalidateFilteredRespondingCompanies(aSender, someEventArgs);
                    break;
            }
        }

        /// <summary>
        /// Re-raising these three names makes bindings read the view and both counts again after
        /// the current item moves.
        /// </summary>
        private void FilteredRespondingCompaniesCurrentChangedListener(object? aSender, EventArgs someEventArgs)
        {
            NotifyPropertyChanged(nameof(FilteredRespondingCompanies));
            NotifyPropertyChanged(nameof(RespondingCompanyCount));
            NotifyPropertyChanged(nameof(VisibleRespondingCompanyCount));
        }

        /// <summary>
        /// Generic so the same method serves the FilterCollection PropertyChanged event and the
        /// project listener; both arguments are unused. It refreshes the view first, then
        /// re-evaluates the supplier command.
        /// </summary>
        private void InvalidateFilteredRespondingCompanies<T1, T2>(T1 aSender, T2 someEventArgs)
        {
            FilteredRespondingCompanies.SafeRefresh();
            FilterSuppliersCommand.OnCanExecuteChanged();

            // If not already refreshing, notify the count also.
            if (!FilteredRespondingCompanies.IsRefreshDeferred)
            {
                NotifyPropertyChanged(nameof(RespondingCompanyCount));
                NotifyPropertyChanged(nameof(VisibleRespondingCompanyCount));
            }
        }

        #region Action methods
        /// <summary>
        /// Not async, so an unknown type throws directly to the caller instead of returning a
        /// faulted Task. The applicable list is built before the switch, even for
        /// RawDataPriceLists, which ignores it.
        /// </summary>
        private Task ExportAllResultsByTypeActionAsync(ResultExportTypes aType)
        {
            // Get supplier data
            List<PTRespondingCompanyViewModel> respondingCompanies = _project.RespondingCompanies
                .Where(c => c.IsApplicable)
                .ToList();

            switch (aType)
            {
                case ResultExportTypes.Demands:
                {
                    return ExportDemandResultsAsync(respondingCompanies);
                }
                case ResultExportTypes.FunctionalDemands:
                {
                    return ExportFunctionalDemandResultsAsync(respondingCompanies);
                }
                case ResultExportTypes.PriceLists:
                {
                    return ExportPriceListResultsAsync(respondingCompanies);
                }
                case ResultExportTypes.RawDataPriceLists:
                {
                    // Built separately because the list above drops non-applicable companies and
                    // the raw export needs all of them.
                    List<PTRespondingCompanyViewModel> respondingCompaniesUnfiltered = _project.RespondingCompanies.ToList();
                    return ExportPriceListsRawDataAsync(respondingCompaniesUnfiltered);
                }
                default:
                    throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
            }
        }

        /// <summary>
        /// Snapshots the companies the view shows at call time; filter changes during a running
        /// export do not alter it.
        /// </summary>
        private Task ExportFilteredCompaniesResultsByTypeActionAsync(ResultExportTypes aType)
        {
            List<PTRespondingCompanyViewModel> respondingCompanies = FilteredRespondingCompanies
                .Cast<PTRespondingCompanyViewModel>()
                .ToList();

            switch (aType)
            {
                case ResultExportTypes.Demands:
                {
                    return ExportDemandResultsAsync(respondingCompanies);
                }
                case ResultExportTypes.FunctionalDemands:
                {
                    return ExportFunctionalDemandResultsAsync(respondingCompanies);
                }
                case ResultExportTypes.PriceLists:
                {
                    return ExportPriceListResultsAsync(respondingCompanies);
                }
                // RawDataPriceLists lands here, so raw data export is reachable only through
                // ExportAllResultsByTypeCommand.
                default:
                    throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
            }
        }

        /// <summary>
        /// Root and window are read before the save dialog opens, and the success or error message
        /// goes to that window. The callback runs with the chosen path.
        /// </summary>
        private Task ExportDemandResultsAsync(List<PTRespondingCompanyViewModel> someRespondingCompanies)
        {
            var root = GetRoot();
            var windowViewModel = _project.CurrentWindow;

            return root.DialogHelper.ShowSaveFileDialogAsync(
                async aFilePath =>
                {
                    // Collected inside the callback, so documents reflect the project when the
                    // path is chosen; demand and policy/regulatory documents go into one export.
                    var docs = _project.Items
                        .Where(doc => doc is PTDemandDocumentViewModel || doc is PTPolicyRegulatoryDocumentViewModel)
                        .Cast<IPTDocumentViewModel>()
                        .ToList();

                    try
                    {
                        var handler = new IOHandler(root);
                        // Only this result export also passes the project to the handler.
                        await handler.ExportResultsAsync(ResultsIOOptions.Demands, docs,
                            someRespondingCompanies,
                            aFilePath,
                            _project);

                        root.DialogHelper.ShowSuccessfulFileSaveDialog(
                            aWindowVM: windowViewModel,
                            aFilePath: aFilePath,
                            aTitle: LocStrings.Message_Export_Common_Complete_Title,
                            aMessage: LocStrings.Message_Export_Results_Demands_Message,
                            anOpenFileButtonText: LocStrings.ResultSummary_Button_OpenResultsFile);

                    }
                    catch (System.IO.IOException exception)
                    {
                        // This catch handles IOException only; other exception types leave the
                        // callback.
                        root.DialogHelper.ShowError(
                            aWindowVM: windowViewModel,
                            aTitle: LocStrings.Error_Export_Common_Title,
                            aMessage: LocStrings.Error_Export_Results_Demands_Message,
                            anException: exception);
                    }
                },
                "Excel Workbook|*.xlsx|All Files|*.*",
                ".xlsx");
        }

        /// <summary>
        /// Same save, export and message flow as the demand export, limited to functional demand
        /// documents and without passing the project.
        /// </summary>
        private Task ExportFunctionalDemandResultsAsync(List<PTRespondingCompanyViewModel> someRespondingCompanies)
        {
            var root = GetRoot();
            var windowViewModel = _project.CurrentWindow;

            return root.DialogHelper.ShowSaveFileDialogAsync(
                async aFilePath =>
                {
                    // Only functional demand documents are selected here.
                    var docs = _project.Items
                        .Where(doc => doc is PTFunctionalDemandDocumentViewModel)
                        .Cast<IPTDocumentViewModel>()
                        .ToList();

                    try
                    {
                        var handler = new IOHandler(root);
                        await handler.ExportResultsAsync(ResultsIOOptions.FunctionalDemands, docs,
                            someRespondingCompanies,
                            aFilePath);

                        root.DialogHelper.ShowSuccessfulFileSaveDialog(
                            aWindowVM: windowViewModel,
                            aFilePath: aFilePath,
                            aTitle: LocStrings.Message_Export_Common_Complete_Title,
                            aMessage: LocStrings.Message_Export_Results_FunctionalDemands_Message,
                            anOpenFileButtonText: LocStrings.ResultSummary_Button_OpenResultsFile);
                    }
                    catch (System.IO.IOException exception)
                    {
                        root.DialogHelper.ShowError(
                            aWindowVM: windowViewModel,
                            aTitle: LocStrings.Error_Export_Common_Title,
                            aMessage: LocStrings.Error_Export_Results_FunctionalDemands_Message,
                            anException: exception);
                    }
                },
                "Excel Workbook|*.xlsx|All Files|*.*",
                ".xlsx");
        }

        /// <summary>
        /// Same flow for price lists, but document collection sits inside the try and any exception
        /// type is reported.
        /// </summary>
        private Task ExportPriceListResultsAsync(List<PTRespondingCompanyViewModel> someRespondingCompanies)
        {
            var root = GetRoot();
            var windowViewModel = _project.CurrentWindow;

            return root.DialogHelper.ShowSaveFileDialogAsync(
                async aFilePath =>
                {
                    try
                    {
                        // Gathered inside the try, so a failure while collecting documents is also
                        // shown as an export error.
                        var docs = _project.Items
                            .Where(document => document is PTPriceListViewModel)
                            .Cast<IPTDocumentViewModel>()
                            .ToList();

                        var handler = new IOHandler(root);
                        await handler.ExportResultsAsync(ResultsIOOptions.PriceLists, docs,
                            someRespondingCompanies,
                            aFilePath);

                        root.DialogHelper.ShowSuccessfulFileSaveDialog(
                            aWindowVM: windowViewModel,
                            aFilePath: aFilePath,
                            aTitle: LocStrings.Message_Export_Common_Complete_Title,
                            aMessage: LocStrings.Message_Export_Results_PriceLists_Message,
                            anOpenFileButtonText: LocStrings.ResultSummary_Button_OpenResultsFile);
                    }
                    catch (Exception exception)
                    {
                        root.DialogHelper.ShowError(
                            aWindowVM: windowViewModel,
                            aTitle: LocStrings.Error_Export_Common_Title,
                            aMessage: LocStrings.Error_Export_Results_PriceLists_Message,
                            anException: exception);
                    }
                },
                "Excel Workbook|*.xlsx|All Files|*.*",
                ".xlsx");
        }

        /// <summary>
        /// Raw export over whatever list it is given; from the command path that is every company,
        /// applicable or not.
        /// </summary>
        private Task ExportPriceListsRawDataAsync(List<PTRespondingCompanyViewModel> someRespondingCompanies)
        {
            var root = GetRoot();
            var windowViewModel = _project.CurrentWindow;

            return root.DialogHelper.ShowSaveFileDialogAsync(
                async aFilePath =>
                {
                    try
                    {
                        var handler = new IOHandler(root);
                        // Passes no document list: the raw price list export works from the
                        // project and the companies alone.
                        await handler.ExportResultsAsync(ResultsIOOptions.RawPriceLists,
                            someDocuments: null,
                            someSuppliers: someRespondingCompanies,
                            aFilePath: aFilePath,
                            aProject: _project);

                        root.DialogHelper.ShowSuccessfulFileSaveDialog(
                            aWindowVM: windowViewModel,
                            aFilePath: aFilePath,
                            aTitle: LocStrings.Message_ExportPriceLists_Ok_Title,
                            aMessage: LocStrings.Message_ExportPriceLists_Ok_Message,
                            anOpenFileButtonText: LocStrings.ExportPriceLists_Button_OpenPriceLists);
                    }
                    catch (Exception exception)
                    {
                        // The chosen path is passed as a message argument for the error text.
                        root.DialogHelper.ShowError(
                            aWindowVM: windowViewModel,
                            aTitle: LocStrings.Error_Export_Results_RawPriceLists_Title,
                            aMessage: LocStrings.Error_Export_Results_RawPriceLists_Message,
                            someMessageArgs: new System.Collections.ObjectModel.ObservableCollection<object> { aFilePath },
                            anException: exception);
                    }
                },
                "Excel Workbook|*.xlsx|All Files|*.*",
                ".xlsx");
        }

        #endregion

        /// <summary>
        /// Passes the company view itself, the same one the results page shows, along with the
        /// project.
        /// </summary>
        private void FilterSuppliersAction() => FormBuilder.CreateFilterSuppliersForm(_project, FilteredRespondingCompanies);

        /// <summary>
        /// Depth-first walk over the toggle tree: each toggle's own filter, if it has one, goes
        /// into the proxy's ViewFilter, then its children are walked the same way. Calling it twice
        /// for the same tree would add every filter again.
        /// </summary>
        private void AddToggleFiltersToFlatHierarchyProxy(PTFlatHierarchyProxy<ProjectHierarchyExpandedFlags, PTViewModelBase, PTContainerViewModel> aFlatHierarchy, PTObservableCollection<PTFilterToggleViewModel> someFilterItems)
        {
            foreach (var toggle in someFilterItems)
            {
                if (toggle.Filter != null)
                {
                    aFlatHierarchy.ViewFilter.Add(toggle.Filter);
                }

                AddToggleFiltersToFlatHierarchyProxy(aFlatHierarchy, toggle.Items);
            }
        }

        /// <summary>
        /// The null check means toggles are built and added once per instance, inside DeferRefresh
        /// so the view refreshes once. Later calls skip straight to the form with the existing
        /// container.
        /// </summary>
        private void FilterDemandsAction()
        {
            var view = FlatHierarchyDemandsProxy.FilteredView;
            if (_flatHierarchyDemandsProxyVisibilityFilters == null)
            {
                InitializeFlatHierarchyDemandsProxyVisibilityFilters();
                using (view.DeferRefresh())
                {
                    AddToggleFiltersToFlatHierarchyProxy(FlatHierarchyDemandsProxy, _flatHierarchyDemandsProxyVisibilityFilters.Items);
                }
            }
            // The field is passed by ref so the form can replace the stored container.
            FormBuilder.CreateHierarchicalFilterForm(GetWindowViewModel(), ref _flatHierarchyDemandsProxyVisibilityFilters, view);
        }

        /// <summary>
        /// Mirrors FilterDemandsAction for the functional demands view and its two importance
        /// toggles.
        /// </summary>
        private void FilterFunctionalDemandsAction()
        {
            var view = FlatHierarchyFunctionalDemandsProxy.FilteredView;
            if (_flatHierarchyFunctionalDemandsProxyVisibilityFilters == null)
            {
                InitializeFlatHierarchyFunctionalDemandsProxyVisibilityFilters();
                using (view.DeferRefresh())
                {
                    AddToggleFiltersToFlatHierarchyProxy(FlatHierarchyFunctionalDemandsProxy, _flatHierarchyFunctionalDemandsProxyVisibilityFilters.Items);
                }
            }
            // The field is passed by ref so the form can replace the stored container.
            FormBuilder.CreateHierarchicalFilterForm(GetWindowViewModel(), ref _flatHierarchyFunctionalDemandsProxyVisibilityFilters, view);
        }

        /// <summary>
        /// The null-conditional plus '== true' turns a null project into false; otherwise true only
        /// when at least one applicable company exists.
        /// </summary>
        private bool CanFilterSuppliersAction() => _project?.RespondingCompanies.Any(s => s.IsApplicable) == true;
    }
}
