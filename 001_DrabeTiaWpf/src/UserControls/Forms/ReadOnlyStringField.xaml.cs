/*
 * Shows a label and a string value set through two dependency properties, so both can be bound or
 * set from XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Forms {
    /// <summary>
    /// Interaction logic for ReadOnlyStringField.xaml
    /// </summary>
    public partial class ReadOnlyStringField : UserControl {
        /// <summary>
        /// Both properties default to null and have no change callback or validation.
        /// </summary>
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register("Label", typeof(string), typeof(ReadOnlyStringField), new UIPropertyMetadata(null));

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(string), typeof(ReadOnlyStringField), new UIPropertyMetadata(null));

        /// <summary>
        /// Bindings and XAML set the dependency property directly and skip these wrappers, so any
        /// logic added here would not run for them.
        /// </summary>
        public string Label {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public string Value {
            get => (string)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public ReadOnlyStringField() {
            InitializeComponent();
        }
    }
}
