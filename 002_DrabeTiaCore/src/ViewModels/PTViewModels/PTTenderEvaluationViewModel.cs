/*
 * Backs the tender evaluation screen for one procurement project. It shows the project's
 * responding companies through a filtered view, tracks the selected company and presents the
 * project hierarchy as a flat, filtered list. The constructor wires up these views and their
 * default filters, and listens to the project through WPF weak event managers. Changes to the
 * company collection or to its filters refresh the company view. The filter command builds a tree
 * of toggle filters on first use, registers them with the hierarchy view and opens a form. The
 * export command writes a revision form for the selected company to an Excel file.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;
using DrabeTia.Core.Data;
using DrabeTia.Core.Data.Filters;
using DrabeTia.Core.DocumentHandling;
using DrabeTia.Core.DocumentHandling.Common;
using DrabeTia.Core.Factories;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.Types;
using DrabeTia.Core.ViewModels.Proxies;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public class PTTenderEvaluationViewModel : ViewModelBase
    {
        private readonly PTProcurementProjectViewModel _project;

        private PTRespondingCompanyViewModel _selectedCompany;

        /// <summary>
        /// Built by the first FilterItemsAction call and reused after that; null until then.
        /// </summary>
        private FilterHierarchyContainer _flatHierarchyProxyVisibilityFilters;

        public ICommand ExportRevisionFormCommand { get; }

        public ICommand FilterItemsCommand { get; }

        public ListCollectionView FilteredRespondingCompanies { get; }

        public PTRespondingCompanyViewModel SelectedCompany
        {
            get => _selectedCompany;
            set => SetProperty(ref _selectedCompany, value);
        }

        public PTFlatHierarchyProxy<ProjectHierarchyExpandedFlags, PTViewModelBase, PTContainerViewModel>
            FlatHierarchyProxy { get; } = new();

        public FilterCollection RespondingCompanyFilters { get; } = new();

        public PTTenderEvaluationViewModel(PTProcurementProjectViewModel aProject)
        {
            _project = aProject;

            ExportRevisionFormCommand = new AsyncRelayCommand(ExportRevisionFormActionAsync);
            FilterItemsCommand = new RelayCommand(FilterItemsAction);

            // The weak event managers keep the project from holding this view model alive through
            // its handlers. The view wraps the project's collection directly, so companies that
            // are added or removed appear in it, and the filter decides which of them show.
            CollectionChangedEventManager.AddHandler(_project.RespondingCompanies, OnRespondingCompaniesChanged);
            FilteredRespondingCompanies = new ListCollectionView(_project.RespondingCompanies);

            // The view must exist before its filter is set up; the flat hierarchy does not depend
            // on it.
            InitializeFilteredRespondingCompanies();

            InitializeFlatHierarchyProxy();

            // Taken from the unfiltered collection, so the first company is chosen even if the
            // default filter hides it; null when there are no companies.
            SelectedCompany = _project.RespondingCompanies.FirstOrDefault();

            // Only notices for the RespondingCompanies property reach
            // OnRelatedPropertyChangedListener, which refreshes the company view.
            PropertyChangedEventManager.AddHandler(_project, OnRelatedPropertyChangedListener, nameof(_project.RespondingCompanies));
        }

        private void InitializeFilteredRespondingCompanies()
        {
            // Setting the filter and adding the default filter inside DeferRefresh leads to a
            // single refresh when the block ends rather than one per change.
            using (FilteredRespondingCompanies.DeferRefresh())
            {
                FilteredRespondingCompanies.Filter = anObject => RespondingCompanyFilters.ShouldInclude(anObject);
                // The empty property name subscribes to every property change of the filter
                // collection, so any change there runs the filter again.
                PropertyChangedEventManager.AddHandler(RespondingCompanyFilters, OnRespondingCompanyFiltersChanged, string.Empty);

                // The view therefore starts out filtered by ExcludeNonApplicableFilter rather than
                // showing every company.
                RespondingCompanyFilters.Add(new ExcludeNonApplicableFilter());
            }
        }

        private void InitializeFlatHierarchyProxy()
        {
            using (FlatHierarchyProxy.FilteredView.DeferRefresh())
            {
                // All of the project's containers are added first. Three standing filters follow:
                // one for null entries, one for the project view model type and one for collapsed
                // branches under the TenderEvaluation expansion flag. They share the single
                // refresh at the end of the block.
                FlatHierarchyProxy.AddContainers(_project);

                FlatHierarchyProxy.ViewFilter.AddRange(new Filter[]
                {
                    new IncludeNullFilter(),
                    new ExcludeTypeFilter<PTProcurementProjectViewModel>(),
                    new ExcludeInsideCollapsedHierarchyFilter<ProjectHierarchyExpandedFlags>(ProjectHierarchyExpandedFlags.TenderEvaluation)
                });
            }
        }

        private void InitializeFlatHierarchyProxyVisibilityFilters()
        {
            // The language manager turns localized keys into the strings used below to look up
            // compliance types in the project.
            var languageManager = GetRoot().LanguageManager;

            _flatHierarchyProxyVisibilityFilters = new FilterHierarchyContainer
            {
                Title = LocStrings.CommonLabel_Filter
            };

            // Every filter in the tree is created with IsEnabled false, so the tree starts with
            // all toggles off.
            var demandFilters = new PTFilterToggleViewModel(LocStrings.DocumentType_DemandDocument_Multi,
                                                            new ExcludeTypeAndDescendantsOfType<PTDemandDocumentViewModel>
                                                            { IsEnabled = false });

            var policyFilters = new PTFilterToggleViewModel(LocStrings.DocumentType_PolicyRegulatory_Multi_Full,
                                                            new ExcludeTypeAndDescendantsOfType<PTPolicyRegulatoryDocumentViewModel>
                                                            { IsEnabled = false });

            // Each call adds a child toggle for one compliance type under both the demand group
            // and the policy group, so the two groups list the same compliance types in the same
            // order.
            var addDemandComplianceType = new Action<LocString, PTDemandAndComplianceType>((aTitle, aComplianceType)
                                                                                               =>
                                                                                           {
                                                                                               demandFilters.Items.Add(
                                                                                                   new PTFilterToggleViewModel(
                                                                                                       aTitle,
                                                                                                       new ExcludeDemandsByComplianceTypeAndIsDescendantOfType
                                                                                                           <PTDemandDocumentViewModel>(aComplianceType)
                                                                                                       {
                                                                                                           IsEnabled = false
                                                                                                       }));

                                                                                               policyFilters.Items.Add(
                                                                                                   new PTFilterToggleViewModel(
                                                                                                       aTitle,
                                                                                                       new ExcludeDemandsByComplianceTypeAndIsDescendantOfType<
                                                                                                           PTPolicyRegulatoryDocumentViewModel>(aComplianceType)
                                                                                                       {
                                                                                                           IsEnabled = false
                                                                                                       }));
                                                                                           });

            // Each compliance type is looked up by the resolved text of a localized key and
            // skipped when the project has no such entry. The four should-demand lookups use the
            // 4options keys, while their toggles take their titles from the shorter keys. The
            // shall-demand case uses one key for both.
            if (_project.DemandAndComplianceTypes.TryGetValue(
                    languageManager.Resolve(LocStrings.DemandComplianceType_ShallDemand),
                    out var shallDemandType))
            {
                addDemandComplianceType(LocStrings.DemandComplianceType_ShallDemand, shallDemandType);
            }

            if (_project.DemandAndComplianceTypes.TryGetValue(
                    languageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_Critical_4options),
                    out var shouldDemandCritical))
            {
                addDemandComplianceType(LocStrings.DemandComplianceType_ShouldDemand_Critical, shouldDemandCritical);
            }

            if (_project.DemandAndComplianceTypes.TryGetValue(
                    languageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_VeryImportant_4options),
                    out var shouldDemandVeryImportant))
            {
                addDemandComplianceType(LocStrings.DemandComplianceType_ShouldDemand_VeryImportant,
                                        shouldDemandVeryImportant);
            }

            if (_project.DemandAndComplianceTypes.TryGetValue(
                    languageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_Important_4options),
                    out var shouldDemandImportant))
            {
                addDemandComplianceType(LocStrings.DemandComplianceType_ShouldDemand_Important, shouldDemandImportant);
            }

            if (_project.DemandAndComplianceTypes.TryGetValue(
                    languageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_LessImportant_4options),
                    out var shouldDemandLessImportant))
            {
                addDemandComplianceType(LocStrings.DemandComplianceType_ShouldDemand_LessImportant,
                                        shouldDemandLessImportant);
            }

            // The top-level order is demand, functional demand, price list and then policy;
            // policyFilters is filled above but added last.
            _flatHierarchyProxyVisibilityFilters.Items.Add(demandFilters);

            // The functional demand group has two fixed importance children rather than
            // compliance-type children.
            _flatHierarchyProxyVisibilityFilters.Items.Add(
                new PTFilterToggleViewModel(LocStrings.DocumentType_FunctionalDemandDocument_Multi_Full,
                                            new ExcludeTypeAndDescendantsOfType<PTFunctionalDemandDocumentViewModel>
                                            { IsEnabled = false },
                                            someChildren:
                                            new[]
                                            {
                                                new PTFilterToggleViewModel(LocStrings.DemandTable_TableOption_VeryImportant,
                                                                            new ExcludeFunctionalDemandsByImportance(
                                                                                LocStrings.DemandTable_TableOption_VeryImportant)
                                                                            { IsEnabled = false }),
                                                new PTFilterToggleViewModel(LocStrings.DemandTable_TableOption_LessImportant,
                                                                            new ExcludeFunctionalDemandsByImportance(
                                                                                LocStrings.DemandTable_TableOption_LessImportant)
                                                                            { IsEnabled = false }),
                                            }));

            _flatHierarchyProxyVisibilityFilters.Items.Add(new PTFilterToggleViewModel(LocStrings.DocumentType_PriceList_Multi,
                                                                                       new ExcludeTypeAndDescendantsOfType<PTPriceListViewModel>
                                                                                           { IsEnabled = false }));

            _flatHierarchyProxyVisibilityFilters.Items.Add(policyFilters);
        }

        private void OnRespondingCompaniesChanged(object aSender, NotifyCollectionChangedEventArgs someEventArgs)
        {
            // Only removal of the selected company resets the choice, to the first remaining
            // company or to null; other changes leave the selection as it is.
            if (someEventArgs.Action == NotifyCollectionChangedAction.Remove && someEventArgs.OldItems.Contains(SelectedCompany))
            {
                SelectedCompany = _project.RespondingCompanies.FirstOrDefault();
            }
        }

        private void OnRespondingCompanyFiltersChanged(object aSender, PropertyChangedEventArgs someEventArgs)
        {
            // Runs the company filter again after any change to the filter collection or to the
            // project's company property.
            FilteredRespondingCompanies.SafeRefresh();
        }

        private void OnRelatedPropertyChangedListener(object aSender, PropertyChangedEventArgs someEventArgs)
        {
            // The subscription is already limited to this name; the check repeats it before
            // refreshing.
            if (someEventArgs.PropertyName == nameof(_project.RespondingCompanies))
            {
                OnRespondingCompanyFiltersChanged(aSender, someEventArgs);
            }
        }

        private Task ExportRevisionFormActionAsync()
        {
            var root = GetRoot();
            var windowViewModel = _project.CurrentWindow;

            // The license check comes first and may prompt the user. Without a valid license, or
            // without a selected company, the command ends at once with a completed task.
            if (!root.LicenseHelper.HasValidLicenseWithPrompt(GetWindowViewModel(), FeatureType.Basic))
            {
                return Task.CompletedTask;
            }

            if (SelectedCompany == null)
            {
                root.DialogHelper.ShowError(windowViewModel, LocStrings.Error_Export_RevisionForm_Title,
                                            LocStrings.Error_Export_RevisionForm_NoSelectedCompany_Message);
                return Task.CompletedTask;
            }

            // The export runs in the dialog callback with the chosen path, and SelectedCompany is
            // read when the callback runs. Any exception from the export is caught and shown as an
            // error dialog instead of escaping the command.
            return root.DialogHelper.ShowSaveFileDialogAsync(async aFilePath =>
            {
                try
                {
                    await new IOHandler(root).ExportTenderAsync(TendersIOOptions.RevisionExport, _project, aFilePath,
                                                                SelectedCompany);

                    root.DialogHelper.ShowSuccessfulFileSaveDialog(windowViewModel, aFilePath,
                                                                   LocStrings.Message_Export_Common_Complete_Title,
                                                                   LocStrings.Message_Export_RevisionForm_Message,
                                                                   LocStrings.CommonButton_OpenDocument);
                }
                catch (Exception anException)
                {
                    root.DialogHelper.ShowError(windowViewModel, LocStrings.Error_Export_RevisionForm_Title,
                                                LocStrings.Error_Export_RevisionForm_Message,
                                                anException);
                }
            }, aFilter: "Excel Workbook|*.xlsx|All Files|*.*", aDefaultExtension: ".xlsx");
        }

        /// <summary>
        /// Walks the toggle tree depth first and registers every non-null filter at each level with
        /// the flat hierarchy view. Example: the demand group with two compliance children adds
        /// three filters.
        /// </summary>
        private void AddToggleFiltersToFlatHierarchyProxy(PTObservableCollection<PTFilterToggleViewModel> someFilterItems)
        {
            foreach (var filterItem in someFilterItems)
            {
                if (filterItem.Filter != null)
                {
                    FlatHierarchyProxy.ViewFilter.Add(filterItem.Filter);
                }

                AddToggleFiltersToFlatHierarchyProxy(filterItem.Items);
            }
        }

        private void FilterItemsAction()
        {
            // The null check means the tree is built and its filters registered only once; later
            // calls reuse the same tree and the filters already registered.
            if (_flatHierarchyProxyVisibilityFilters == null)
            {
                InitializeFlatHierarchyProxyVisibilityFilters();
                AddToggleFiltersToFlatHierarchyProxy(_flatHierarchyProxyVisibilityFilters.Items);
            }

            var flatHierarchyProxyFilteredView = FlatHierarchyProxy.FilteredView;
            // The field is passed by ref, so the form builder can replace the tree that this view
            // model keeps.
            FormBuilder.CreateHierarchicalFilterForm(GetWindowViewModel(), ref _flatHierarchyProxyVisibilityFilters,
                                                     flatHierarchyProxyFilteredView);
        }
    }
}
