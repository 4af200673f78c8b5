/*
 * Multi-binding converter that returns the index of an item (second value) among the generated
 * containers of an ItemsControl (first value). If either value is of the wrong kind or null, the
 * binding keeps its value. ConvertBack is not supported.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DrabeTia.Wpf.Converters
{
    public class IndexOfConverter : IMultiValueConverter
    {
        public object Convert(object[] someValues, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            var superior = someValues[0] as System.Windows.Controls.ItemsControl;
            if(superior == null)
            {
                return Binding.DoNothing;
            }

            var viewModel = someValues[1];
            if(viewModel == null)
            {
                return Binding.DoNothing;
            }
            // ContainerFromItem gives null while the item has no generated container, for example
            // under virtualization, so no index is produced until one exists.
            var container = superior.ItemContainerGenerator.ContainerFromItem(viewModel);
            if (container == null)
            {
                return Binding.DoNothing;
            }

            return superior.ItemContainerGenerator.IndexFromContainer(container);
        }

        public object[] ConvertBack(object aValue, Type[] someTargetTypes, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }
    }
}
