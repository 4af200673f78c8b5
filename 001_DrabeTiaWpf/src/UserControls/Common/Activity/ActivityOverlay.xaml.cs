namespace DrabeTia.Wpf.UserControls.Common.Activity
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ActivityOverlay.xaml
    /// </summary>
    public partial class ActivityOverlay : UserControl
    {
        /// <summary>
        /// The activity label property.
        /// </summary>
        public static readonly DependencyProperty ActivityLabelProperty = DependencyProperty.Register(
           nameof(ActivityLabel),
           typeof(string),
           typeof(ActivityOverlay),
           new UIPropertyMetadata(null));

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityOverlay"/> class.
        /// </summary>
        public ActivityOverlay()
        {
            // Loads the overlay's XAML before any named element is touched.
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the activity label.
        /// </summary>
        public string? ActivityLabel
        {
            // Returns null until a label is set, because the property is registered with a null
            // default.
            get { return (string)GetValue(ActivityLabelProperty); }
            // Bindings set the dependency property directly and skip this wrapper.
            set { SetValue(ActivityLabelProperty, value); }
        }
    }
}
