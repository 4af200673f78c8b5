using DrabeTia.Core.ViewModels.Start;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Start
{
    /// <summary>
    /// Picks a start-page view by the item's view model type. Unlisted types get no template.
    /// </summary>
    internal class StartContentSelector : DataTemplateSelector
    {
        /// <summary>View template look-up list</summary>
        private static readonly Dictionary<Type, Type> templateLookup = new Dictionary<Type, Type>
        {
            { typeof(MyProfilesViewModel), typeof(MyProfiles) },
            { typeof(OpenRecentViewModel), typeof(OpenRecent) },
            { typeof(SettingsViewModel), typeof(Settings) },
            { typeof(SendFeedbackViewModel), typeof(SendFeedback) }
        };

        #region Template selectors

        /// <summary>Gets view template Type from the look-up list</summary>
        /// <param name="itemModel">ViewModel type</param>
        /// <returns>View template Type</returns>
        private static Type GetLayoutType(object itemModel)
        {
            Type layoutType;
            // Matches the exact runtime type only. A subclass of a listed view model finds no
            // entry.
            if (!templateLookup.TryGetValue(itemModel.GetType(), out layoutType))
            {
                return null;
            }

            return layoutType;
        }

        /// <summary>Select a view template for the given ViewModel type Note: UserControls created for View's do not act this way</summary>
        /// <param name="anItem">Item to display</param>
        /// <param name="aContainer">Host Container</param>
        /// <returns>Desired Item template</returns>
        public override DataTemplate SelectTemplate(object anItem, DependencyObject aContainer)
        {
            // A null result leaves the host to its default presentation.
            if (anItem == null)
            {
                return null;
            }

            // Lookup corresponding View type from item's type
            Type layoutType = GetLayoutType(anItem);
            if (layoutType == null)
            {
                return null;
            }

            // Set the view type to content presenter
            DataTemplate template = new DataTemplate(anItem.GetType());
            template.VisualTree = new FrameworkElementFactory(layoutType);
            return template;
        }

        #endregion Template selectors
    }
}
