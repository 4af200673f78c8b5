/*
 * A TabControl with its own XAML that adds a ToolbarContent dependency property able to hold any
 * object.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls.Main.Results
{
    /// <summary>
    /// Interaction logic for ResultsTabControl.xaml
    /// </summary>
    public partial class ResultsTabControl : TabControl
    {

        public object ToolbarContent
        {
            get { return (object)GetValue(ToolbarContentProperty); }
            set { SetValue(ToolbarContentProperty, value); }
        }

        /// <summary>
        /// Null metadata gives the property a default value of null and no change callback.
        /// </summary>
        public static readonly DependencyProperty ToolbarContentProperty = DependencyProperty.Register("ToolbarContent", typeof(object), typeof(ResultsTabControl), null);

        public ResultsTabControl()
        {
            InitializeComponent();
        }

    }
}
