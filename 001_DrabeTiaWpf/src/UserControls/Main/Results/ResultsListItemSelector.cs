/*
 * Picks the view for each entry of a result list by the item's exact runtime type. A null item
 * gets a Separator, and a type missing from the table gets TempListNode.
 * PTProcurementProjectViewModel maps to null, so the selector returns no template for it. Every
 * other match builds a new DataTemplate whose visual tree is one element of the mapped type.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Wpf.UserControls.Main.DebugControls;

namespace DrabeTia.Wpf.UserControls.Main.Results
{
    class ResultsListItemSelector : DataTemplateSelector
    {
        /// <summary>
        /// Keys are matched exactly, so a class derived from a listed view model falls through to
        /// TempListNode.
        /// </summary>
        private static readonly Dictionary<Type, Type> templateLookup = new()
        {
            {typeof(PTProcurementProjectViewModel),            null},
            {typeof(PTDemandDocumentViewModel),                typeof(TextDocumentListItem)},
            {typeof(PTPolicyRegulatoryDocumentViewModel),      typeof(TextDocumentListItem)},
            {typeof(PTDemandViewModel),                        typeof(DemandListItem)},
            {typeof(PTFunctionalDemandDocumentViewModel),      typeof(FunctionalDemandDocumentListItem)},
            {typeof(PTFunctionalDemandViewModel),              typeof(FunctionalDemandListItem)},
            {typeof(PTPriceListViewModel),                     typeof(PriceListListItem)},
            {typeof(PTPriceArticleInfoViewModel),              typeof(PriceArticleInfoListItem)},
        };

        private static Type? GetLayoutType(object? anItemModel)
        {
            if (anItemModel == null)
                return typeof(Separator);

            if (!templateLookup.TryGetValue(anItemModel?.GetType(), out var type))
                return typeof(TempListNode);

            return type;
        }

        public override DataTemplate? SelectTemplate(object? anItem, DependencyObject? aContainer)
        {
            Type type = GetLayoutType(anItem);

            // Only the null entry for PTProcurementProjectViewModel reaches this branch.
            if (type == null)
                return null;

            DataTemplate template = new();
            // The factory creates the element through its parameterless constructor, and the
            // element takes the item as its DataContext inside the template.
            template.VisualTree = new(type);
            return template;
        }
    }
}
