namespace DrabeTia.Wpf.UserControls.Common
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// Interaction logic for ValueIndicator.xaml
    /// </summary>
    public partial class ValueIndicator : UserControl
    {
        /// <summary>
        /// The value color property.
        /// </summary>
        public static readonly DependencyProperty ValueColorProperty = DependencyProperty.Register(
            nameof(ValueColor),
            typeof(Brush),
            typeof(ValueIndicator),
            new UIPropertyMetadata(null));

        /// <summary>
        /// The value label property.
        /// </summary>
        public static readonly DependencyProperty ValueLabelProperty = DependencyProperty.Register(
           nameof(ValueLabel),
           typeof(string),
           typeof(ValueIndicator),
           new UIPropertyMetadata(null));

        /// <summary>
        /// Initializes a new instance of the <see cref="ValueIndicator"/> class.
        /// </summary>
        public ValueIndicator()
        {
            // Loads the XAML; named elements are null until this has run.
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the value color.
        /// </summary>
        public Brush ValueColor
        {
            // Returns null until a brush is set, because the property is registered with a null
            // default.
            get { return (Brush)GetValue(ValueColorProperty); }
            // Bindings and XAML set ValueColorProperty directly and skip this setter, so logic
            // added here will not run for them.
            set { SetValue(ValueColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value label.
        /// </summary>
        public string? ValueLabel
        {
            // The property is registered with a null default, so this stays null until a label is
            // set.
            get { return (string)GetValue(ValueLabelProperty); }
            set { SetValue(ValueLabelProperty, value); }
        }
    }
}
