using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Globalization;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Wpf.Styles;
using System.Windows.Media;
using DrabeTia.Core.ViewModels.PTViewModels;
using System.Windows.Controls;
using System.Windows;
using System.Reflection;
using LiveCharts.Wpf;

namespace DrabeTia.Wpf.Converters
{
    /// <summary>
    /// Colours a ListViewItem by its position among items of the same kind, so each document kind
    /// cycles through its own palette.
    /// </summary>
    public class ColorByDocumentTypeConverter : IValueConverter
    {
        /// <summary>
        /// Expects the ListViewItem container itself as the value, not its data item. Any other
        /// value throws.
        /// </summary>
        public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture)
        {
            if (aValue == null || aValue == DependencyProperty.UnsetValue)
            {
                return Binding.DoNothing;
            }

            if (aValue is ListViewItem myListViewItem)
            {
                // Get the ListView.
                ListView? myListView = ItemsControl.ItemsControlFromItemContainer(myListViewItem) as ListView;

                // Get the index of ListViewItem
                int index = myListView.ItemContainerGenerator.IndexFromContainer(myListViewItem);
                var dataContext = myListViewItem.DataContext;
                var dataContextType = dataContext.GetType();

                // For these 3 types, we use the same color index -> PTTextDocumentViewModel
                if (dataContext is PTDemandDocumentViewModel || 
                    dataContext is PTPolicyRegulatoryDocumentViewModel)
                {
                    dataContextType = typeof(PTTextDocumentViewModel);
                }

                
                // Iterate through all the items of IList until we find out which ListViewItem it is. This is the items iteration index
                // but we only count those items of the same type as location. The result is the color index that we need to pick from the palette.
                int colorIndex = -1;
                // The loop includes the item's own index, so the first matching item gets
                // colorIndex 0. For example, items [price, demand, price] give the second price
                // list index 1.
                for (int i = 0; i <= index; i++)
                {
                    if (dataContextType.IsInstanceOfType(myListView.Items[i]))
                    {
                        colorIndex++;
                    }
                }

                // Figure out which palette to use by reasoning off data context type
                IList<System.Windows.Media.Color> colors;
                // Cases are matched in order, so a type derived from one of these cases takes the
                // first case it matches.
                switch (dataContext)
                {
                    case PTDemandDocumentViewModel:
                        colors = WpfColorSeries.DemandAndPolicyDocumentsSeries;
                        break;
                    case PTFunctionalDemandDocumentViewModel:
                        colors = WpfColorSeries.FunctionalDemandDocumentsSeries;
                        break;
                    case PTPriceListViewModel:
                        colors = WpfColorSeries.PriceListsSeries;
                        break;
                    case PTPolicyRegulatoryDocumentViewModel:
                        colors = WpfColorSeries.DemandAndPolicyDocumentsSeries;
                        break;
                    default:
                        throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_UnhandledCase);
                }

                // Return the color, wrap around if out of bounds
                return new SolidColorBrush(colors.AtWrappedIndex(colorIndex));
            }
            throw AssertHelpers.CreateException<ArgumentException>(this, LocStrings.Exception_InvalidArgument);
        }//Cvt

        public object ConvertBack(object aValue, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }//Cls
}//Ns
