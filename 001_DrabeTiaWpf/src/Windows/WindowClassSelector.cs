using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.Start;

namespace DrabeTia.Wpf.Windows
{
    /// <summary>
    /// Maps a window view model's runtime type to the window class that shows it. SelectTemplate
    /// returns a DataTemplate whose VisualTree names that class, and App reads the class from it to
    /// create the window.
    /// </summary>
    internal class WindowClassSelector : DataTemplateSelector
    {
        /// <summary>
        /// Keys are exact types, so a subclass of a listed view model finds no entry.
        /// </summary>
        private static readonly Dictionary<Type, Type> templateLookup = new()
        {
            { typeof(PtStartWindowViewModel), typeof(PtStartWindow) },
            { typeof(PTMainWindowViewModel), typeof(PtMainWindow) }
        };

        private static Type GetLayoutType(object itemModel)
        {
            Type viewType = default;
            
            if (!templateLookup.TryGetValue(itemModel.GetType(), out viewType))
            {
                return null;
            }
            
            return viewType;
        }

        public override DataTemplate SelectTemplate(object anItem, DependencyObject aContainer)
        {
            Type viewType = GetLayoutType(anItem);
            
            // Unmapped view model types give a null template.
            if (viewType == default)
            {
                return null;
            }

            DataTemplate tTemplate = new(anItem.GetType()); 
            tTemplate.VisualTree = new FrameworkElementFactory(viewType);

            return tTemplate;
        }
    }
}
