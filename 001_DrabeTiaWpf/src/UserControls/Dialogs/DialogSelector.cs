/*
 * Picks the view for a dialog view model by looking up its exact runtime type in a static table.
 * It then builds a data template on the fly whose root is a new instance of the mapped view. A
 * fresh DataTemplate is made on each call rather than cached, and several view models share one
 * view, so that view must handle each of them as its data.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DrabeTia.Core.ViewModels.Dialogs;
using DrabeTia.Wpf.UserControls.Dialogs.CustomDialogs;

namespace DrabeTia.Wpf.UserControls.Dialogs {
    public class DialogSelector : DataTemplateSelector {
        /// <summary>
        /// Keyed by concrete view model type, so a subclass of a listed type finds no entry,
        /// because the lookup uses GetType and does not walk base types.
        /// </summary>
        private static readonly Dictionary<Type, Type> templateLookup = new Dictionary<Type, Type>() {
            { typeof(AlertDialogViewModel), typeof(MessageDialog) },
            { typeof(ConfirmDialogViewModel), typeof(MessageDialog) },
            { typeof(ErrorDialogViewModel), typeof(ErrorDialog) },
            { typeof(FormDialogViewModel), typeof(FormDialog) },
            { typeof(MessageDialogViewModel), typeof(MessageDialog) },
            { typeof(WarningDialogViewModel), typeof(ErrorDialog) },
            { typeof(EvaluateDemandFormDialogViewModel), typeof(EvaluateDemandDialog) },
            { typeof(FilterSuppliersDialogViewModel), typeof(FilterSuppliersDialog) },
            { typeof(EvaluateFunctionalDemandFormDialogViewModel), typeof(EvaluateFunctionalDemandDialog) },
            { typeof(EvaluatePriceArticleItemFormDialogViewModel), typeof(EvaluatePriceArticleDialog) },
            { typeof(EditRespondingCompanyInfoDialogViewModel), typeof(EditRespondingCompanyInfoDialog) },
            { typeof(HierarchicalFilterDialogViewModel), typeof(HierarchicalFilterDialog) },
            { typeof(AboutDialogViewModel), typeof(Dialogs.CustomDialogs.AboutDialog) },
            { typeof(ImportDemandDocumentsDialogViewModel), typeof(ImportTextDocumentsDialog) },
            { typeof(ImportPolicyDocumentsDialogViewModel), typeof(ImportTextDocumentsDialog) },
            { typeof(ActivateLicenseDialogViewModel), typeof(ActivateLicenseDialog) }
        };

        private static Type GetLayoutType(DialogViewModel viewModel) {
            return !templateLookup.TryGetValue(viewModel.GetType(), out Type templateType)
                ? null
                : templateType;
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container) {
            // Anything that is not a dialog view model, null included, gets no template from this
            // selector.
            if(item is not DialogViewModel dialog) {
                return null;
            }

            Type templateType = GetLayoutType(dialog);
            // A dialog view model with no entry in the table also gets no template.
            if(templateType == null) {
                return null;
            }

            // The template's data type is the item's own type, and the factory makes the mapped
            // view the single root element, which takes the view model as its data context.
            DataTemplate template = new DataTemplate(item.GetType());
            template.VisualTree = new FrameworkElementFactory(templateType);

            return template;
        }
    }
}
