/*
 * Backs a tab where a procurement project's attached documents are imported, created, edited and
 * exported as Excel templates. The constructor turns each action into a command: create commands
 * open a naming form and then call a Project factory, and add/edit commands open forms whose
 * callbacks either insert a new child node into a container or copy edited values onto the
 * existing item. Imports go either through the shared open-file helper or through dialogs that
 * receive the project field by reference. Template exports go through a save-file dialog, an
 * IOHandler configured per document kind and the user's locale, and end in a success or error
 * dialog.
 */
using DrabeTia.Core.MVVM;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DrabeTia.Core.Factories;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using System.IO;
using NPOI.SS.UserModel;
using DrabeTia.Core.ViewModels.PTViewModels;
using System.Runtime.CompilerServices;
using DrabeTia.Core.DocumentHandling;
using DrabeTia.Core.DocumentHandling.Common;

namespace DrabeTia.Core.ViewModels
{
    public class AttachmentPriceListTabViewModel : ViewModelBase
    {
        /// <summary>
        /// Source of the dialog helper and the application settings; every IOHandler created here
        /// is built from it.
        /// </summary>
        private readonly IRoot _root;

        /// <summary>
        /// Passed by ref to the import dialogs and to IOHandler.ImportDocument, so those callees
        /// may reassign it; such writes go straight to the field rather than through the Project
        /// setter.
        /// </summary>
        private PTProcurementProjectViewModel _project;
        public PTProcurementProjectViewModel Project
        {
            get => _project;
            set => SetProperty(ref _project, value);
        }

        /// <summary>
        /// Starts at one star, so the demand description column takes a proportional share of the
        /// remaining width until the view sets another GridLength.
        /// </summary>
        private GridLength _demandColumnDemandDescription = new GridLength(1, GridUnitType.Star);
        public GridLength DemandColumnDemandDescription
        {
            get => _demandColumnDemandDescription;
            set => SetProperty(ref _demandColumnDemandDescription, value);
        }

        /// <summary>
        /// Not cached: each read returns the Items of whatever Project currently holds, and a null
        /// Project makes the read throw NullReferenceException.
        /// </summary>
        public ObservableCollection<PTViewModelBase> Books => Project.Items;

        public ICommand ImportDemandDocumentCommand { get; }
        public ICommand ImportFunctionalDemandDocumentCommand { get; }
        public ICommand ImportPriceListCommand { get; }
        public ICommand ImportPolicyRegulatoryDocumentCommand { get; }
        public ICommand CreateDemandDocumentCommand { get; }
        public ICommand CreateFunctionalDemandDocumentCommand { get; }
        public ICommand CreatePriceListCommand { get; }
        public ICommand CreatePolicyRegulatoryDocumentCommand { get; }
        public ICommand AddDemandCommand { get; }
        public ICommand EditDemandCommand { get; }
        public ICommand AddFunctionalDemandCommand { get; }
        public ICommand EditFunctionalDemandCommand { get; }
        public ICommand AddChapterToContainerCommand { get; }
        public ICommand EditChapterCommand { get; }
        public ICommand TreeviewSelectedItemChanged { get; }
        public ICommand ExportDemandTemplateCommand { get; }
        public ICommand ExportPolicyTemplateCommand { get; }
        public ICommand ExportFunctionalDemandTemplateCommand { get; }
        public ICommand ExportPriceListTemplateCommand { get; }

        public AttachmentPriceListTabViewModel(IRoot aRoot, PTProcurementProjectViewModel aProject)
        {
            _root = aRoot;
            Project = aProject;

            ImportDemandDocumentCommand = new RelayCommand(ImportDemandDocumentAction);
            ImportFunctionalDemandDocumentCommand = new RelayCommand(ImportFunctionalDemandDocumentAction);
            ImportPriceListCommand = new RelayCommand(ImportPriceListAction);
            ImportPolicyRegulatoryDocumentCommand = new RelayCommand(ImportPolicyRegulatoryDocumentAction);

            // The form collects a document name and passes it to the matching Create...Action,
            // which makes the empty document and titles it.
            CreateDemandDocumentCommand = new RelayCommand(() => FormBuilder.CreateCreateNewDocumentForm(GetWindowViewModel(), LocStrings.CreateDocumentDialogBox_Header_CreateDemandDocument, CreateDemandDocumentAction));
            CreateFunctionalDemandDocumentCommand = new RelayCommand(() => FormBuilder.CreateCreateNewDocumentForm(GetWindowViewModel(), LocStrings.CreateDocumentDialogBox_Header_CreateFunctionalDemandDocument, CreateFunctionalDemandDocumentAction));
            CreatePriceListCommand = new RelayCommand(() => FormBuilder.CreateCreateNewDocumentForm(GetWindowViewModel(), LocStrings.CreateDocumentDialogBox_Header_CreatePriceList, CreatePriceListAction));
            CreatePolicyRegulatoryDocumentCommand = new RelayCommand(() => FormBuilder.CreateCreateNewDocumentForm(GetWindowViewModel(), LocStrings.CreateDocumentDialogBox_Header_CreatePolicyRegulatoryDocument, CreatePolicyRegulatoryDocumentAction));

            // Adding passes no existing demand plus the target container, and the callback appends
            // the new demand under that container; editing passes the demand and no container, and
            // the callback copies the returned Demand model onto the existing view model.
            AddDemandCommand = new RelayCommand<PTContainerViewModel>((PTContainerViewModel aContainerViewModel) => FormBuilder.CreateEditDemandForm(GetWindowViewModel(), Project, LocStrings.DemandDialogBox_Header_Add, null, aContainerViewModel, (PTDemandViewModel aNewDemandViewModel) => aContainerViewModel.AddChildNode(aNewDemandViewModel)));
            EditDemandCommand = new RelayCommand<PTDemandViewModel>((PTDemandViewModel aDemandToEdit) => FormBuilder.CreateEditDemandForm(GetWindowViewModel(), Project, LocStrings.DemandDialogBox_Header_Edit, aDemandToEdit, null, (PTDemandViewModel aNewDemandViewModel) => aDemandToEdit.SetAllProperties(aNewDemandViewModel.Demand)));
            AddFunctionalDemandCommand = new RelayCommand<PTContainerViewModel>((PTContainerViewModel aContainerViewModel) =>
            {
                // A property cannot be passed by ref, so Project.Project is copied into a local
                // first; if the form reassigns that local, the new reference is not written back
                // to Project.
                var ptProject = Project.Project;
                FormBuilder.CreateEditFunctionalDemandForm(GetWindowViewModel(), ref ptProject, LocStrings.FunctionalDemandDialogBox_Header_Add, null, (PTFunctionalDemandViewModel aNewFunctionalDemandViewModel) => aContainerViewModel.AddChildNode(aNewFunctionalDemandViewModel));
            });
            EditFunctionalDemandCommand = new RelayCommand<PTFunctionalDemandViewModel>((PTFunctionalDemandViewModel aFunctionalDemandToEdit) =>
            {
                var ptProject = Project.Project;
                FormBuilder.CreateEditFunctionalDemandForm(GetWindowViewModel(), ref ptProject, LocStrings.FunctionalDemandDialogBox_Header_Edit, aFunctionalDemandToEdit, (PTFunctionalDemandViewModel aNewFunctionalDemandViewModel) =>
                {
                    aFunctionalDemandToEdit.SetAllProperties(aNewFunctionalDemandViewModel.Demand);
                    // Within this file, this callback is the one that explicitly marks the project
                    // as changed after copying edited values.
                    Project.InvalidateSaveState();
                });
            });

            // The form returns a plain chapter model, which is wrapped in a new PTChapterViewModel
            // before being added under the container.
            AddChapterToContainerCommand = new RelayCommand<PTContainerViewModel>((PTContainerViewModel aContainerViewModel) => FormBuilder.CreateEditChapterForm(GetWindowViewModel(), Project, LocStrings.ChapterDialogBox_Header_Add, null, (PTChapterModel aChapter) => aContainerViewModel.AddChildNode(new PTChapterViewModel(aChapter))));
            // The completion callback is empty, so the command adds no step of its own once the
            // form finishes.
            EditChapterCommand = new RelayCommand<PTChapterViewModel>((PTChapterViewModel aChapterViewModel) => FormBuilder.CreateEditChapterForm(GetWindowViewModel(), Project, LocStrings.ChapterDialogBox_Header_Edit, aChapterViewModel, (PTChapterModel aChapter) => { }));

            // Async commands are used because each export awaits the template write before showing
            // its result dialog.
            ExportDemandTemplateCommand = new AsyncRelayCommand(ExportDemandTemplateActionAsync);
            ExportPolicyTemplateCommand = new AsyncRelayCommand(ExportPolicyTemplateActionAsync);
            ExportPriceListTemplateCommand = new AsyncRelayCommand(ExportPriceListTemplateActionAsync);
            ExportFunctionalDemandTemplateCommand = new AsyncRelayCommand(ExportFunctionalDemandTemplateActionAsync);
        }

        /// <summary>
        /// Shared import path: shows an open-file dialog with the given filter and default
        /// extension, then runs the action with the chosen path. An IOException is reported as a
        /// file-read error that names the path; any other exception is reported as a general import
        /// error, also with the path. The specific catch has to come first, since C# rejects a
        /// general catch placed before a more specific one.
        /// </summary>
        private void ImportDocument(string aFileFilter, string aDefaultFileExtension, Action<string> anAction) =>
            _root.DialogHelper.ShowOpenFileDialogAsync((string aFilePath) =>
            {
                try
                {
                    anAction(aFilePath);
                }
                catch (IOException ex)
                {
                    _root.DialogHelper.ShowError(GetWindowViewModel(), LocStrings.Error_ReadFile, LocStrings.Exception_CouldNotOpenFileStream, new ObservableCollection<object> { aFilePath }, ex);
                }
                catch (Exception ex)
                {
                    _root.DialogHelper.ShowError(GetWindowViewModel(), LocStrings.Error_Import_Common_Title, LocStrings.Error_Import_Document_Common_Message, new ObservableCollection<object> { aFilePath }, ex);
                }
            }, aFileFilter, aDefaultFileExtension);

        /// <summary>
        /// Demand and policy documents are imported through dedicated dialogs rather than
        /// ImportDocument, and receive the project field by reference.
        /// </summary>
        private void ImportDemandDocumentAction() => FormBuilder.CreateImportDemandDocumentsDialog(GetWindowViewModel(), ref _project);

        /// <summary>
        /// Restricted to .xlsx; a new IOHandler is built per import, and the FunctionalDemands
        /// options tell it which kind of document to read.
        /// </summary>
        private void ImportFunctionalDemandDocumentAction() => ImportDocument("Excel Workbook|*.xlsx", ".xlsx", (string aFilePath) =>
        {
            var ioHandler = new IOHandler(_root);
            var options = DocumentsIOOptions.FunctionalDemands;
            // The path and options are passed as read-only references, while the project is passed
            // by ref so the handler can update or replace it.
            ioHandler.ImportDocument(ref _project, in aFilePath, in options);
        });

        private void ImportPolicyRegulatoryDocumentAction() => FormBuilder.CreateImportPolicyDocumentsDialog(GetWindowViewModel(), ref _project);

        /// <summary>
        /// Same path as the functional demand import; only the PriceLists options differ.
        /// </summary>
        private void ImportPriceListAction() => ImportDocument("Excel Workbook|*.xlsx", ".xlsx", (string aFilePath) =>
        {
            var ioHandler = new IOHandler(_root);
            var options = DocumentsIOOptions.PriceLists;
            ioHandler.ImportDocument(ref _project, in aFilePath, in options);
        });

        /// <summary>
        /// Each factory returns the newly created empty document, and the user-supplied name is
        /// assigned to its Title straight away.
        /// </summary>
        private void CreateFunctionalDemandDocumentAction(string aName) => Project.CreateEmptyFunctionalDemandDocument().Title = aName;
        private void CreateDemandDocumentAction(string aName) => Project.CreateEmptyDemandDocument().Title = aName;
        private void CreatePriceListAction(string aName) => Project.CreateEmptyPriceList().Title = aName;
        private void CreatePolicyRegulatoryDocumentAction(string aName) => Project.CreateEmptyPolicyRegulatoryDocument().Title = aName;


        /// <summary>
        /// Exports a demand template: the save dialog allows .xlsx or any file and defaults to
        /// .xlsx. The export is awaited inside the try, so failures during the write are also
        /// caught and reported, without the path. The success dialog offers a button to open the
        /// saved template.
        /// </summary>
        private Task ExportDemandTemplateActionAsync() => _root.DialogHelper.ShowSaveFileDialogAsync(async (string aFilePath) =>
        {
            try
            {
                var ioHandler = new IOHandler(_root);
                var options = DocumentsIOOptions.DemandsTemplate;
                // Read at export time, so a locale changed in the settings applies to the next
                // export without rebuilding this view model.
                var userLocale = _root.ApplicationViewModel.AppSettings.UserLocale;
                await ioHandler.ExportDocumentTemplateAsync(in _project, in aFilePath, in options, in userLocale);

                _root.DialogHelper.ShowSuccessfulFileSaveDialog(GetWindowViewModel(), aFilePath, LocStrings.Message_Export_Common_Complete_Title, LocStrings.Message_Export_Template_DemandDocument_Message, LocStrings.CommonButton_OpenTemplate);

            }
            catch (Exception ex)
            {
                _root.DialogHelper.ShowError(GetWindowViewModel(), LocStrings.Error_Export_Common_Title, LocStrings.Error_Export_Template_DemandDocument_Message, ex);
            }
        }, "Excel Workbook|*.xlsx|All Files|*.*", ".xlsx");

        /// <summary>
        /// Same flow as the demand template export, using the PolicyTemplate options and the
        /// policy-specific success and error messages.
        /// </summary>
        private Task ExportPolicyTemplateActionAsync() => _root.DialogHelper.ShowSaveFileDialogAsync(async (string aFilePath) =>
        {
            try
            {
                var ioHandler = new IOHandler(_root);
                var options = DocumentsIOOptions.PolicyTemplate;
                var userLocale = _root.ApplicationViewModel.AppSettings.UserLocale;
                await ioHandler.ExportDocumentTemplateAsync(in _project, in aFilePath, in options, in userLocale);

                _root.DialogHelper.ShowSuccessfulFileSaveDialog(GetWindowViewModel(), aFilePath, LocStrings.Message_Export_Common_Complete_Title, LocStrings.Message_Export_Template_PolicyDocument_Message, LocStrings.CommonButton_OpenTemplate);

            }
            catch (Exception ex)
            {
                _root.DialogHelper.ShowError(GetWindowViewModel(), LocStrings.Error_Export_Common_Title, LocStrings.Error_Export_Template_PolicyDocument_Message, ex);
            }
        }, "Excel Workbook|*.xlsx|All Files|*.*", ".xlsx");

        /// <summary>
        /// Same flow as the demand template export, using the FunctionalDemandsTemplate options and
        /// the functional-demand messages.
        /// </summary>
        private Task ExportFunctionalDemandTemplateActionAsync() => _root.DialogHelper.ShowSaveFileDialogAsync(async (string aFilePath) =>
        {
            try
            {
                var ioHandler = new IOHandler(_root);
                var options = DocumentsIOOptions.FunctionalDemandsTemplate;
                var userLocale = _root.ApplicationViewModel.AppSettings.UserLocale;
                await ioHandler.ExportDocumentTemplateAsync(in _project, in aFilePath, in options, in userLocale);

                _root.DialogHelper.ShowSuccessfulFileSaveDialog(GetWindowViewModel(), aFilePath, LocStrings.Message_Export_Common_Complete_Title, LocStrings.Message_Export_Template_FunctionalDemandDocument_Message, LocStrings.CommonButton_OpenTemplate);

            }
            catch (Exception ex)
            {
                _root.DialogHelper.ShowError(GetWindowViewModel(), LocStrings.Error_Export_Common_Title, LocStrings.Error_Export_Template_FunctionalDemandDocument_Message, ex);
            }
        }, "Excel Workbook|*.xlsx|All Files|*.*", ".xlsx");

        /// <summary>
        /// Same flow as the demand template export, using the PriceListTemplate options and the
        /// price-list messages.
        /// </summary>
        private Task ExportPriceListTemplateActionAsync() => _root.DialogHelper.ShowSaveFileDialogAsync(async (string aFilePath) =>
        {
            try
            {
                var ioHandler = new IOHandler(_root);
                var options = DocumentsIOOptions.PriceListTemplate;
                var userLocale = _root.ApplicationViewModel.AppSettings.UserLocale;
                await ioHandler.ExportDocumentTemplateAsync(in _project, in aFilePath, in options, in userLocale);

                _root.DialogHelper.ShowSuccessfulFileSaveDialog(GetWindowViewModel(), aFilePath, LocStrings.Message_Export_Common_Complete_Title, LocStrings.Message_Export_Template_PriceList_Message, LocStrings.CommonButton_OpenTemplate);

            }
            catch (Exception ex)
            {
                _root.DialogHelper.ShowError(GetWindowViewModel(), LocStrings.Error_Export_Common_Title, LocStrings.Error_Export_Template_PriceList_Message, ex);
            }
        }, "Excel Workbook|*.xlsx|All Files|*.*", ".xlsx");

    }
}
