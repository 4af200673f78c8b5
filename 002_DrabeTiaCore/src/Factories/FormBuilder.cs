/*
 * Opens modal forms by building a form view model, wrapping it in a dialog view model and adding
 * that to the window's Dialogs collection, where it stays until one of its commands or callbacks
 * removes it. Each method creates the dialog object before the closures that refer to it, so every
 * button or callback can remove exactly that dialog. Save commands read the form's bound values,
 * build new model objects through Root.Instance.PTBuilder or helpers, and pass wrapped view models
 * to the caller's callback. Some forms get ready-made buttons here, while others receive callbacks
 * and manage their own buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.Dialogs;
using DrabeTia.Core.ViewModels.Forms;
using DrabeTia.Core.ViewModels.Forms.Commands;
using DrabeTia.Core.ViewModels.Forms.CustomForms;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.Factories
{
    /// <summary>
    /// Stateless: every member is static and nothing is stored between calls, so each call creates
    /// its own independent dialog.
    /// </summary>
    public class FormBuilder
    {
        /// <summary>
        /// Opens a dialog with Add and Cancel buttons. Add hands the entered name to anOnOkAction
        /// and closes the dialog, while Cancel only closes it.
        /// </summary>
        public static void CreateCreateNewDocumentForm(WindowViewModel aWindowVM, LocString aHeading, Action<string> anOnOkAction)
        {
            var newDocumentFormViewModel = new NewDocumentFormViewModel(aHeading);
            var dialogViewModel = new FormDialogViewModel(newDocumentFormViewModel);

            newDocumentFormViewModel.AddButtons(new ButtonCommandModel[]
            {
                new ButtonCommandModel(LocStrings.CommonButton_Add, new RelayCommand(() =>
                {
                    // The name is read before the dialog is removed, so the value still comes from
                    // the live form when the callback runs.
                    var documentName = newDocumentFormViewModel.DocumentName.Value;
                    aWindowVM.Dialogs.Remove(dialogViewModel);
                    anOnOkAction(documentName);
                })),
                new ButtonCommandModel(LocStrings.CommonButton_Cancel, new RelayCommand(() =>
                {
                    aWindowVM.Dialogs.Remove(dialogViewModel);
                }))
            });

            aWindowVM.Dialogs.Add(dialogViewModel);
        }

        /// <summary>
        /// The first button is labelled Save when an existing demand is passed and Add when it is
        /// null. In both cases the command builds a fresh functional demand with
        /// CreateFunctionalDemand and passes its view model to anOnOkAction.
        /// </summary>
        public static void CreateEditFunctionalDemandForm(WindowViewModel aWindowVM, ref PTProcurementProject aProject, LocString aHeading, PTFunctionalDemandViewModel aFunctionalDemandViewModel, Action<PTFunctionalDemandViewModel> anOnOkAction)
        {
            var formViewModel = new EditFunctionalDemandFormViewModel(aHeading, aFunctionalDemandViewModel, aWindowVM.GetRoot());
            var dialogViewModel = new FormDialogViewModel(formViewModel);

            // A ref parameter cannot be used inside a lambda, so the project is copied into a
            // local that the button command can capture and pass by ref.
            var capturedProject = aProject;
            formViewModel.AddButtons(new ButtonCommandModel[]
            {
                new ButtonCommandModel(aFunctionalDemandViewModel != null ? LocStrings.CommonButton_Save : LocStrings.CommonButton_Add, new RelayCommand(() =>
                {
                    var demandStatement = formViewModel.DemandStatement.Value;
                    // The checkbox maps to one of two weights: checked gives 1.0 and unchecked
                    // gives 0.5.
                    var importance = formViewModel.ImportanceVeryImportant.Value ? 1.0 : 0.5;
                    var functionalDemand = Root.Instance.PTBuilder.CreateFunctionalDemand(ref capturedProject, demandStatement, formViewModel.EvaluationMethod.Value, false, 6, formViewModel.Description.Value, "", -1, formViewModel.PersonResponsible.Value, importance, EWeightType.Automatic);

                    functionalDemand.CommentDescription = formViewModel.CommentInstruction.Value;
                    functionalDemand.AttachmentDescription = formViewModel.AttachmentInstruction.Value;

                    // Each slot index equals its Points value, so RequirementLevels[5] holds the
                    // 5-point text and RequirementLevels[0] the 0-point text. All six slots, 0
                    // through 5, are overwritten on every save.
                    functionalDemand.RequirementLevels[5] = new RequirementLevel() { RequirementDescription = formViewModel.RequirementFor5Points.Value, Points = 5 };
                    functionalDemand.RequirementLevels[4] = new RequirementLevel() { RequirementDescription = formViewModel.RequirementFor4Points.Value, Points = 4 };
                    functionalDemand.RequirementLevels[3] = new RequirementLevel() { RequirementDescription = formViewModel.RequirementFor3Points.Value, Points = 3 };
                    functionalDemand.RequirementLevels[2] = new RequirementLevel() { RequirementDescription = formViewModel.RequirementFor2Points.Value, Points = 2 };
                    functionalDemand.RequirementLevels[1] = new RequirementLevel() { RequirementDescription = formViewModel.RequirementFor1Point.Value, Points = 1 };
                    functionalDemand.RequirementLevels[0] = new RequirementLevel() { RequirementDescription = formViewModel.RequirementFor0Points.Value, Points = 0 };

                    // The form keeps attachments as one comma-separated string, and this helper
                    // replaces the demand's attachment files with the entries of that string.
                    PTFunctionalDemandHelper.ReplaceFunctionalDemandAttachmentFilesWithCommaSeparetedString(ref capturedProject, ref functionalDemand, formViewModel.Attachments.Value);

                    // The dialog is closed before the callback runs, so the caller sees no open
                    // form when it handles the new demand.
                    aWindowVM.Dialogs.Remove(dialogViewModel);
                    anOnOkAction(new PTFunctionalDemandViewModel(functionalDemand));
                })),
                new ButtonCommandModel(LocStrings.CommonButton_Cancel, new RelayCommand(() =>
                {
                    aWindowVM.Dialogs.Remove(dialogViewModel);
                }))
            });


            aWindowVM.Dialogs.Add(dialogViewModel);
        }

        /// <summary>
        /// The form view model receives anOnOkAction and a close action and builds its own buttons,
        /// so nothing is added here.
        /// </summary>
        public static void CreateEditChapterForm(WindowViewModel aWindowVM, PTProcurementProjectViewModel aProjectViewModel, LocString aHeading, PTChapterViewModel aChapterViewModel, Action<PTChapterModel> anOnOkAction)
        {
            // The dialog is created empty and its FormViewModel is assigned afterwards, because
            // the close lambda passed to the form's constructor must already refer to
            // dialogViewModel.
            var dialogViewModel = new FormDialogViewModel();

            dialogViewModel.FormViewModel = new EditChapterFormViewModel(aHeading, aProjectViewModel, aChapterViewModel, anOnOkAction,
                () => { aWindowVM.Dialogs.Remove(dialogViewModel); });

            aWindowVM.Dialogs.Add(dialogViewModel);
        }


        /// <summary>
        /// Adds three buttons. Save or Add creates the demand and closes the dialog. Save-and-next
        /// or Add-and-new also creates the demand, then opens another form. Cancel only closes the
        /// dialog.
        /// </summary>
        public static void CreateEditDemandForm(WindowViewModel aWindowVM, PTProcurementProjectViewModel aProjectViewModel, LocString aHeading, PTDemandViewModel aDemandViewModel, PTContainerViewModel aContainerViewModel, Action<PTDemandViewModel> anOnSaveAction)
        {
            var formViewModel = new EditDemandFormViewModel(aHeading, aProjectViewModel, aDemandViewModel);
            var dialogViewModel = new FormDialogViewModel(formViewModel);

            var capturedProject = aProjectViewModel.Project;
            formViewModel.AddButtons(new ButtonCommandModel[]
            {
                new ButtonCommandModel(aDemandViewModel != null ? LocStrings.CommonButton_Save : LocStrings.CommonButton_Add, new RelayCommand(() =>
                {
                    // A local function is used because it can take the project by ref, which the
                    // enclosing lambda cannot. It builds the demand, copies the attachment and
                    // comment settings, and passes the result to anOnSaveAction.
                    void CreateDemand(ref PTProcurementProject aProject)
                    {
                        var demandModel = Root.Instance.PTBuilder.CreateDemand(ref aProject, formViewModel.DemandStatement.Value, formViewModel.GetDemandAndComplianceTypeKey(), formViewModel.Description.Value, formViewModel.Paragraph.Value, -1);
                        demandModel.AttachmentIsMandatory = formViewModel.AttachmentIsMandatory.Value;
                        demandModel.AttachmentDescription = formViewModel.AttachmentDescription.Value;
                        demandModel.CommentIsMandatory = formViewModel.CommentIsMandatory.Value;
                        demandModel.CommentDescription = formViewModel.CommentDescription.Value;
                        Root.Instance.DemandHelper.ReplaceDemandAttachmentFilesWithCommaSeparatedString(ref aProject, ref demandModel, formViewModel.AttachmentsToTenders.Value);

                        // The save callback runs inside CreateDemand, before the dialog is
                        // removed, which is the reverse of the order used in the functional-demand
                        // form.
                        anOnSaveAction(new PTDemandViewModel(demandModel));
                    }
                    
                    // The dialog is removed only after creation and the callback have finished, so
                    // an exception thrown there leaves the form open.
                    CreateDemand(ref capturedProject);
                    aWindowVM.Dialogs.Remove(dialogViewModel);
                })),
                new ButtonCommandModel(aDemandViewModel != null ? LocStrings.CommonButton_SaveAndNext : LocStrings.CommonButton_AddAndNew, new RelayCommand(() =>
                {
                    void CreateDemand(ref PTProcurementProject aProject)
                    {
                        var demandModel = Root.Instance.PTBuilder.CreateDemand(ref aProject, formViewModel.DemandStatement.Value, formViewModel.GetDemandAndComplianceTypeKey(), formViewModel.Description.Value, formViewModel.Paragraph.Value, -1);
                        demandModel.AttachmentIsMandatory = formViewModel.AttachmentIsMandatory.Value;
                        demandModel.AttachmentDescription = formViewModel.AttachmentDescription.Value;
                        demandModel.CommentIsMandatory = formViewModel.CommentIsMandatory.Value;
                        demandModel.CommentDescription = formViewModel.CommentDescription.Value;
                        Root.Instance.DemandHelper.ReplaceDemandAttachmentFilesWithCommaSeparatedString(ref aProject, ref demandModel, formViewModel.AttachmentsToTenders.Value);

                        anOnSaveAction(new PTDemandViewModel(demandModel));
                    }
                    
                    CreateDemand(ref capturedProject);

                    // A null aDemandViewModel means the form was opened to add a new demand. In
                    // that case the next form is a blank one for the same container, opened
                    // through AddDemandCommand.
                    if (aDemandViewModel == null)
                    {
                        aWindowVM.Dialogs.Remove(dialogViewModel);

                        // Add new demand and open
                        ((PTMainWindowViewModel)(object)aWindowVM).AttachmentPriceListTabViewModel.AddDemandCommand.Execute(aContainerViewModel);
                    }
                    else
                    {
                        List<PTViewModelBase> pTViewModels = new List<PTViewModelBase>() { aDemandViewModel };
                        // In edit mode the next demand after the current one is looked up, and its
                        // result replaces the captured parameter. The button labels were chosen
                        // when the buttons were built, so this assignment does not change them.
                        aDemandViewModel = Root.Instance.DemandHelper.GetNextDemandBruteForce(aProjectViewModel, (PTDemandViewModel)(object)pTViewModels[0], null, true);
                        // When there is no next demand, the dialog is simply closed and no new
                        // form is opened.
                        if (aDemandViewModel == null)
                        {
                            aWindowVM.Dialogs.Remove(dialogViewModel);
                            return;
                        }

                        // The current dialog is removed before EditDemandCommand runs, so the next
                        // demand's form replaces this one instead of stacking on top of it.
                        aWindowVM.Dialogs.Remove(dialogViewModel);

                        ((PTMainWindowViewModel)(object)aWindowVM).AttachmentPriceListTabViewModel.EditDemandCommand.Execute(aDemandViewModel);

                    }

                })),

                new ButtonCommandModel(LocStrings.CommonButton_Cancel, new RelayCommand(() =>
                {
                    aWindowVM.Dialogs.Remove(dialogViewModel);
                }))
            });

            aWindowVM.Dialogs.Add(dialogViewModel);
        }
        
        
        /// <summary>
        /// Opens a form with Save or Add and Cancel buttons. Save or Add always builds a new price
        /// article from the form fields and passes its view model to anOnSaveAction.
        /// </summary>
        public static void CreateEditPriceListItemForm(WindowViewModel aWindowVM, ref PTProcurementProject aProject, LocString aHeading, PTPriceArticleInfoViewModel aPriceListItem, Action<PTPriceArticleInfoViewModel> anOnSaveAction)
        {
            var formViewModel = new EditPriceListItemFormViewModel(aHeading, aPriceListItem);
            var dialogViewModel = new FormDialogViewModel(formViewModel);

            // The project is copied into a local for the same reason as above, since the ref
            // parameter cannot be captured by the command lambda.
            var capturedProject = aProject;
            formViewModel.AddButtons(new ButtonCommandModel[]
            {
                new ButtonCommandModel(aPriceListItem != null ? LocStrings.CommonButton_Save : LocStrings.CommonButton_Add, new RelayCommand(() =>
                {
                    var newPriceListItem = Root.Instance.PTBuilder.CreatePriceArticleInfo(ref capturedProject
                        , formViewModel.ArticleNumber.Value
                        , formViewModel.Description.Value
                        , formViewModel.VendorMaterialNumber.Value
                        , formViewModel.TargetShareOfTotalBusiness.Value
                        , formViewModel.TargetQuantity.Value
                        , formViewModel.OrderingPriceUnit.Value
                        , formViewModel.NetPrice.Value
                        , formViewModel.QuantityConversion.Value
                        , formViewModel.OrderingUnit.Value
                        , formViewModel.ProductionUnit.Value
                        , formViewModel.Warehouse.Value
                        , formViewModel.PlannedDelivery.Value
                        , formViewModel.TargetPrice.Value
                        , formViewModel.Text.Value
                        , formViewModel.LineItemText.Value
                        , "");

                    // The title is set from the same Description value that was already passed to
                    // the builder, so both fields hold identical text.
                    newPriceListItem.Title = formViewModel.Description.Value;
                    
                    aWindowVM.Dialogs.Remove(dialogViewModel);
                    anOnSaveAction(new PTPriceArticleInfoViewModel(newPriceListItem));
                })),
                new ButtonCommandModel(LocStrings.CommonButton_Cancel, new RelayCommand(() =>
                {
                    aWindowVM.Dialogs.Remove(dialogViewModel);
                }))
            });

            aWindowVM.Dialogs.Add(dialogViewModel);
        }

        /// <summary>
        /// The form receives three callbacks: save a weight, unlock the weight, and cancel. Each
        /// one closes the dialog after calling the caller's action, if any.
        /// </summary>
        public static void CreateEditDocumentWeightForm(WindowViewModel aWindowVM, string aDocumentName, LocString aHeading, double aCurrentWeight, Action<double> aSaveUnlockedWeightAction, Action anUnlockWeightAction)
        {
            var dialogViewModel = new FormDialogViewModel();

            dialogViewModel.FormViewModel = new EditDocumentWeightFormViewModel(aDocumentName, aHeading, aCurrentWeight
                , (double aWeight) =>
                {
                    // The null-conditional call lets a caller pass null for either action, and the
                    // dialog still closes.
                    aSaveUnlockedWeightAction?.Invoke(aWeight);
                    aWindowVM.Dialogs.Remove(dialogViewModel);
                },
                () =>
                {
                    anUnlockWeightAction?.Invoke();
                    aWindowVM.Dialogs.Remove(dialogViewModel);
                },
                () =>
                {
                    aWindowVM.Dialogs.Remove(dialogViewModel);
                }
            );

            aWindowVM.Dialogs.Add(dialogViewModel);
        }

        /// <summary>
        /// Passes a save callback and a cancel callback to the form. Saving forwards the updated
        /// name, if aSaveAction is not null, and then closes the dialog.
        /// </summary>
        public static void CreateEditDocumentNameForm(WindowViewModel aWindowVM, IPTDocumentViewModel aDocument, Action<string> aSaveAction)
        {
            var dialogViewModel = new FormDialogViewModel();

            dialogViewModel.FormViewModel = new EditDocumentNameFormViewModel(aDocument
                , (string anUpdatedDocumentName) =>
                {
                    aSaveAction?.Invoke(anUpdatedDocumentName);
                    aWindowVM.Dialogs.Remove(dialogViewModel);
                },
                () =>
                {
                    aWindowVM.Dialogs.Remove(dialogViewModel);
                }
            );

            aWindowVM.Dialogs.Add(dialogViewModel);
        }

        /// <summary>
        /// The evaluation form receives the window, the project by ref, the demand and the chosen
        /// company id, together with a close action. Its buttons and saving logic belong to the
        /// form view model.
        /// </summary>
        public static void CreateEvaluateDemandForm(WindowViewModel aWindowVM, ref PTProcurementProjectViewModel aProject, PTDemandViewModel aDemand, int aSelectedCompanyId)
        {
            var dialogViewModel = new EvaluateDemandFormDialogViewModel();
            dialogViewModel.FormViewModel = new EvaluateDemandFormViewModel(aWindowVM, ref aProject, aDemand, aSelectedCompanyId,
                () => { aWindowVM.Dialogs.Remove(dialogViewModel); });

            aWindowVM.Dialogs.Add(dialogViewModel);
        }

        /// <summary>
        /// No window parameter is passed here, so the Dialogs collection is taken from the
        /// project's window view model. It is stored in a local so the close lambda removes the
        /// dialog from the same collection it was added to.
        /// </summary>
        public static void CreateFilterSuppliersForm(PTProcurementProjectViewModel aProject, ICollectionView someRespondingCompanies)
        {
            var dialogs = aProject.GetWindowViewModel().Dialogs;
            var dialogViewModel = new FilterSuppliersDialogViewModel();
            dialogViewModel.FormViewModel = new FilterSuppliersDialogFormViewModel(ref aProject, someRespondingCompanies, () =>
            {
                dialogs.Remove(dialogViewModel);
            });
            dialogs.Add(dialogViewModel);    
        }

        /// <summary>
        /// Follows the same pattern as CreateEvaluateDemandForm, but for a functional demand and
        /// its own dialog and form types.
        /// </summary>
        public static void CreateEvaluateFunctionalDemandForm(WindowViewModel aWindowVM, ref PTProcurementProjectViewModel aProject, PTFunctionalDemandViewModel aDemand, int aSelectedCompanyId)
        {
            var dialogViewModel = new EvaluateFunctionalDemandFormDialogViewModel();
            dialogViewModel.FormViewModel = new EvaluateFunctionalDemandFormViewModel(aWindowVM, ref aProject, aDemand, aSelectedCompanyId,
                () => { aWindowVM.Dialogs.Remove(dialogViewModel); });

            aWindowVM.Dialogs.Add(dialogViewModel);
        }

        /// <summary>
        /// Follows the same pattern as CreateEvaluateDemandForm, but for a price-list article.
        /// </summary>
        public static void CreateEvaluatePriceArticleItemForm(WindowViewModel aWindowVM, ref PTProcurementProjectViewModel aProject, PTPriceArticleInfoViewModel aPriceListArticle, int aSelectedCompanyId)
        {
            var dialogViewModel = new EvaluatePriceArticleItemFormDialogViewModel();
            dialogViewModel.FormViewModel = new EvaluatePriceArticleItemFormViewModel(aWindowVM, ref aProject, aPriceListArticle, aSelectedCompanyId,
                () => { aWindowVM.Dialogs.Remove(dialogViewModel); });

            aWindowVM.Dialogs.Add(dialogViewModel);
        }

        /// <summary>
        /// The form receives the project by ref, the company to edit and a close action, and
        /// handles its own buttons.
        /// </summary>
        public static void CreateEditRespondingCompanyInfoForm(WindowViewModel aWindowVM, ref PTProcurementProjectViewModel aProject, PTRespondingCompanyViewModel aRespondingCompany)
        {
            var dialogViewModel = new EditRespondingCompanyInfoDialogViewModel();
            dialogViewModel.FormViewModel = new EditRespondingCompanyInfoFormViewModel(ref aProject, aRespondingCompany,
                () => { aWindowVM.Dialogs.Remove(dialogViewModel); });

            aWindowVM.Dialogs.Add(dialogViewModel);
        }

        /// <summary>
        /// The filter container is passed by ref into the form view model's constructor, together
        /// with the collection view to filter and the window's root.
        /// </summary>
        public static void CreateHierarchicalFilterForm(WindowViewModel aWindowViewModel, ref FilterHierarchyContainer aFilterHierarchyObject, ICollectionView somePTViewModels)
        {
            var dialogViewModel = new HierarchicalFilterDialogViewModel();
            dialogViewModel.FormViewModel = new HierarchicalFilterDialogFormViewModel(aWindowViewModel.GetRoot(), ref aFilterHierarchyObject, somePTViewModels,
                () => { aWindowViewModel.Dialogs.Remove(dialogViewModel); });
            
            aWindowViewModel.Dialogs.Add(dialogViewModel);
        }
        
        /// <summary>
        /// The dialog view model is its own form and has no separate FormViewModel. Initialize is
        /// called only after the dialog is in Dialogs, so whatever it does runs with the dialog
        /// already in the collection.
        /// </summary>
        public static void CreateImportDemandDocumentsDialog(WindowViewModel aWindowVM, ref PTProcurementProjectViewModel aProject)
        {
            ImportDemandDocumentsDialogViewModel dialogViewModel = new ImportDemandDocumentsDialogViewModel(ref aProject);
            aWindowVM.Dialogs.Add(dialogViewModel);
            dialogViewModel.Initialize();
        }
        
        /// <summary>
        /// Uses the same add-then-Initialize order as CreateImportDemandDocumentsDialog, but for
        /// policy documents.
        /// </summary>
        public static void CreateImportPolicyDocumentsDialog(WindowViewModel aWindowVM, ref PTProcurementProjectViewModel aProject)
        {
            ImportPolicyDocumentsDialogViewModel dialogViewModel = new ImportPolicyDocumentsDialogViewModel(ref aProject);
            aWindowVM.Dialogs.Add(dialogViewModel);
            dialogViewModel.Initialize();
        }
        
        /// <summary>
        /// The save callback always calls anOnSaveAction and closes the dialog only when the form
        /// passes shouldCloseDialog as true, so a value can be saved while the form stays open. The
        /// optional proceed action is wrapped only when it is given.
        /// </summary>
        public static void CreateEditStringFieldForm(WindowViewModel aWindowVM, LocString aFormHeading, LocString aFieldLabel, string aCurrentValue, Action<string> anOnSaveAction, Action aProceedAction = null)
        {
            var dialogViewModel = new FormDialogViewModel();
            var formViewModel = new EditStringFieldFormViewModel(aFormHeading, aFieldLabel, aCurrentValue
                , (string aValue, bool shouldCloseDialog) =>
                {
                    anOnSaveAction(aValue);
                    if (shouldCloseDialog) 
                        aWindowVM.Dialogs.Remove(dialogViewModel);
                }, 
                () => { aWindowVM.Dialogs.Remove(dialogViewModel); },
                aProceedAction == null ? aProceedAction : () =>
                {
                    aProceedAction();
                    aWindowVM.Dialogs.Remove(dialogViewModel);
                });
            dialogViewModel.FormViewModel = formViewModel;

            aWindowVM.Dialogs.Add(dialogViewModel);
        }

        /// <summary>
        /// Unlike the other methods, this one does not add to Dialogs directly. It goes through the
        /// window's ShowDialog, and the completion callback is handed to the dialog view model.
        /// </summary>
        public static void CreateActivateLicenseForm(WindowViewModel aWindowVM, string aLicenseKey, Action anActivationCompletedAction)
        {
            var dialogViewModel = new ActivateLicenseDialogViewModel(aLicenseKey, anActivationCompletedAction);
            aWindowVM.ShowDialog(dialogViewModel);
        }
    }
}
