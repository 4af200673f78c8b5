/*
 * Chooses the row view for search phrase lists by the item's exact runtime type. Phrase group
 * proxies get SearchPhraseGroupListItem, phrase proxies get SearchPhraseListItem, null gets a
 * Separator and any other type gets TempListNode. Each call builds a fresh one-element
 * DataTemplate.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using DrabeTia.Core.ViewModels.Proxies;
using DrabeTia.Wpf.UserControls.Main.DebugControls;

namespace DrabeTia.Wpf.UserControls.Main.SearchPhrase
{

    class SearchPhraseListItemSelector : DataTemplateSelector
    {

        /// <summary>
        /// Matching uses GetType, so subclasses of these proxies are not found here.
        /// </summary>
        private static readonly Dictionary<Type, Type> templateLookup = new()
        {
            {typeof(PTSelectablePhraseGroupProxy), typeof(SearchPhraseGroupListItem)},
            {typeof(PTSelectablePhraseProxy),      typeof(SearchPhraseListItem)},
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
            var type = GetLayoutType(anItem);

            if (type == null)
                return null;

            var template = new DataTemplate();
            // The element is built through its parameterless constructor.
            template.VisualTree = new(type);
            return template;
        }

    }
}
