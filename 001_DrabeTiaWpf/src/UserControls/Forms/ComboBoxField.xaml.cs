/*
 * Code-behind for the combo box field, plus a selector that renders each option either as a
 * separator or as a normal entry.
 */
using System.Windows;
using System.Windows.Controls;
using DrabeTia.Core.ViewModels.Forms.Fields;

namespace DrabeTia.Wpf.UserControls.Forms {
    /// <summary>
    /// Interaction logic for ComboBoxField.xaml
    /// </summary>
    public partial class ComboBoxField : UserControl {
        public ComboBoxField() {
            InitializeComponent();
        }
    }

    internal class ComboBoxItemSelector : DataTemplateSelector {
        public override DataTemplate SelectTemplate(object anItem, DependencyObject aContainer) {
            // Templates are found by key, searching from the container's resources outward; a
            // missing key makes FindResource throw, and a resource of another type comes back as
            // null.
            if (aContainer is FrameworkElement element && anItem is ComboBoxItemViewModel model) {
                return model.IsSeparator
                    ? element.FindResource("SeparatorTemplate") as DataTemplate
                    : element.FindResource("OptionTemplate") as DataTemplate
                    ;
            }

            return null;
        }
    }
}
