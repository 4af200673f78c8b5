/*
 * Chooses a row control for each item in a tender evaluation list by the item's runtime type.
 * SelectTemplate asks GetLayoutType for a control type from a fixed lookup table and wraps that
 * type in a new DataTemplate whose visual tree is that single control. Null items get a Separator,
 * and types missing from the table get TempListNode.
 */
using DrabeTia.Core.ViewModels.PTViewModels;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DrabeTia.Wpf.UserControls.Main.DebugControls;

namespace DrabeTia.Wpf.UserControls.Main.TenderEvaluation
{
    internal class TenderEvaluationListItemSelector : DataTemplateSelector
    {
        /// <summary>
        /// Lookup is by exact runtime type, so a subclass of a listed view model is not matched;
        /// PTProcurementProjectViewModel maps to null, which means no template.
        /// </summary>
        private static readonly Dictionary<Type, Type> templateLookup = new Dictionary<Type, Type>
        {
            { typeof(PTProcurementProjectViewModel), null },
            { typeof(PTChapterViewModel), typeof(ChapterListItem) },
            { typeof(PTDemandDocumentViewModel), typeof(TextDocumentListItem) },
            { typeof(PTPolicyRegulatoryDocumentViewModel), typeof(TextDocumentListItem) },
            { typeof(PTDemandViewModel), typeof(DemandListItem) },
            { typeof(PTFunctionalDemandDocumentViewModel), typeof(FunctionalDemandDocumentListItem) },
            { typeof(PTFunctionalDemandViewModel), typeof(FunctionalDemandListItem) },
            { typeof(PTPriceListViewModel), typeof(PriceListListItem) },
            { typeof(PTPriceArticleInfoViewModel), typeof(PriceArticleInfoListItem) }
        };

        private static Type GetLayoutType(object anItemModel)
        {
            if (anItemModel == null)
            {
                return typeof(Separator);
            }

            Type ret;
            if (!templateLookup.TryGetValue(anItemModel?.GetType(), out ret))
            {
                return typeof(TempListNode);
            }

            return ret;
        }

        public override DataTemplate SelectTemplate(object anItem, DependencyObject aContainer)
        {
            Type layoutType = GetLayoutType(anItem);

            // A null layout type comes only from the project entry, and the selector then returns
            // no template for that item.
            if (layoutType == null)
                return null;

            // A fresh template is built on every call rather than cached.
            var dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = new FrameworkElementFactory(layoutType);
            return dataTemplate;
        }
    }




}
