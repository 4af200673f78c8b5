/*
 * Hosts a price list layout that can bind to two dependency properties, an Items collection of
 * view models and a TestString string. The code-behind adds no logic beyond them.
 */
using DrabeTia.Core.ViewModels.PTViewModels;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.UserControls
{
    /// <summary>
    /// Interaction logic for PriceList.xaml
    /// </summary>
    public partial class PriceList : UserControl
    {
        public PriceList()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Items keeps its value in the dependency property store, so bindings and styles can set
		/// it. The getter casts the stored value back.
		/// </summary>
		public static readonly DependencyProperty ItemsProperty =
						DependencyProperty.Register("Items", typeof(ObservableCollection<PTViewModelBase>),
						typeof(PriceList), new PropertyMetadata(new ObservableCollection<PTViewModelBase> { }));
        
        public ObservableCollection<PTViewModelBase> Items
		{
			get { return (ObservableCollection<PTViewModelBase>)GetValue(ItemsProperty); }
			set { SetValue(ItemsProperty, value); }
		}

        /// <summary>
        /// Until something sets or binds TestString, it reads the default given here.
        /// </summary>
        public static readonly DependencyProperty TestStringProperty =
                    DependencyProperty.Register("TestString", typeof(string),
                    typeof(PriceList), new PropertyMetadata("empty test string"));
        public string TestString
        {
            get { return (string)GetValue(TestStringProperty); }
            set { SetValue(TestStringProperty, value); }
        }
    }
}
