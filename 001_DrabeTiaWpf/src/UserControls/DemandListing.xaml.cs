/*
 * Code-behind for a listing of demands, chapters, functional demands and price articles. It
 * exposes an Items collection and bindable column widths, and turns double-clicks and the Delete
 * key into commands on the main window view model. That view model sits in a static field, taken
 * from the window's DataContext when any instance loads, so all instances share the last value
 * set. A RequestBringIntoView handler stops the view from jumping sideways when tree items scroll
 * into view.
 */
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Wpf.Windows;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace DrabeTia.Wpf.UserControls
{
    /// <summary>
    /// Interaction logic for DemandListing.xaml
    /// </summary>
    public partial class DemandListing : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Static, so it is shared by every DemandListing. It is written by each instance's Loaded
        /// handler and by the static MainWindowViewModel setter.
        /// </summary>
        private static PTMainWindowViewModel _mainWindowViewModel = null;
        /// <summary>
        /// Being a dependency property, Items can be set from XAML or through a binding.
        /// </summary>
        public static readonly DependencyProperty ItemsProperty =
                        DependencyProperty.Register("Items", typeof(ObservableCollection<PTViewModelBase>),
                        typeof(DemandListing), new PropertyMetadata(new ObservableCollection<PTViewModelBase>{}));
        public static readonly DependencyProperty MainWindowViewModelProperty =
                       DependencyProperty.Register("MainWindowViewModel", typeof(PTMainWindowViewModel),
                       typeof(DemandListing), new UIPropertyMetadata(MainWindowViewModel));
        /// <summary>
        /// Raised for the plain CLR width properties below, which are not dependency properties.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private double _demandColumnSectionWidth;

        public double DemandColumnSectionWidth
        {
            get { return _demandColumnSectionWidth; }
            set { SetValue(ref _demandColumnSectionWidth, value); }
        }
        /// <summary>
        /// Star widths divide their shared space in proportion. 500* against 75* gives the
        /// statement column 500/575, about 87%, and the attachment column about 13%.
        /// </summary>
        private GridLength _demandColumnDemandStatementWidth = new GridLength(500, GridUnitType.Star);
        private GridLength _demandColumnDemandAttachmentWidth = new GridLength(75, GridUnitType.Star);

        public GridLength DemandColumnDemandStatementWidth
        {
            get { return _demandColumnDemandStatementWidth; }
            set { SetValue(ref _demandColumnDemandStatementWidth, value); }
        }
        public GridLength DemandColumnDemandAttachmentWidth
        {
            get { return _demandColumnDemandAttachmentWidth; }
            set { SetValue(ref _demandColumnDemandAttachmentWidth,value);}
        }
        /// <summary>
        /// True only while the handler's own BringIntoView call runs, so the nested request that
        /// call raises is ignored.
        /// </summary>
        private bool _suppressRequestBringIntoView;

        public static PTMainWindowViewModel MainWindowViewModel
        {
            get { return _mainWindowViewModel; }
            set { _mainWindowViewModel = value; }
        }
        public ObservableCollection<PTViewModelBase> Items
        {
            get { return (ObservableCollection<PTViewModelBase>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }
        public DemandListing()
        {
            this.InitializeComponent();
            // Window.GetWindow only finds a window once the control is in the visual tree, which
            // is why this runs on Loaded. In any window other than PtMainWindow the shared view
            // model is left unchanged.
            this.Loaded += (s, e) =>
            {
                var window = Window.GetWindow(this);
                if (window is PtMainWindow mainWindow)
                {
                    _mainWindowViewModel = mainWindow.DataContext as PTMainWindowViewModel;
                }
            };
        }
        /// <summary>
        /// Writes the backing field and raises PropertyChanged under the calling property's name on
        /// every set, even when the value is unchanged.
        /// </summary>
        protected void SetValue<T>(ref T aVariable, T aValue, [System.Runtime.CompilerServices.CallerMemberName] string aPropertyName = null)
        {
            aVariable = aValue;
            this.OnPropertyChanged(aPropertyName);
        }

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string aPropertyName = null)
        {
            
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(aPropertyName));
        }

        protected void TreeViewItem_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // When bringing a TreeViewItem into view, also be sure to
            // scroll as far to the left as possible.  Without this, when
            // dynamically loading lots of items, the treeview can be repeatedly
            // scrolled back to the left.

            // Reentrancy guard.
            if (_suppressRequestBringIntoView)
            {
                return;
            }

            if (sender is TreeViewItem tvItem)
            {
                e.Handled = true;

                // The rectangle is in the item's own coordinates. Its vertical extent, 0 to
                // ActualHeight, limits the vertical scroll, and the infinite horizontal span keeps
                // the view at the far left.
                Rect viewRect = new Rect(Double.NegativeInfinity, 0,
                    Double.PositiveInfinity, tvItem.ActualHeight);
                // BringIntoView raises this same event again on the item, so the flag must be set
                // before the call and cleared after it.
                _suppressRequestBringIntoView = true;
                tvItem.BringIntoView(viewRect);
                _suppressRequestBringIntoView = false;
            }
        }

        /// <summary>
        /// Reacts only to double-clicks (ClickCount 2) on a Border. A demand opens the demand
        /// editor and a chapter opens the chapter editor, each through the window view model the
        /// item returns. Any other data context is ignored.
        /// </summary>
        protected void TreeItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Border border = sender as Border;
            if (border != null && e.ClickCount == 2)
            {
                var dataContext = border.DataContext;
                if (dataContext is PTDemandViewModel vm)
                {
                    ((PTMainWindowViewModel)vm.GetWindowViewModel()).AttachmentPriceListTabViewModel.EditDemandCommand.Execute(vm);
                }
                else
                {
                    if (dataContext is PTChapterViewModel chapterVm)
                    {
                        ((PTMainWindowViewModel)chapterVm.GetWindowViewModel()).AttachmentPriceListTabViewModel.EditChapterCommand.Execute(chapterVm);
                    }
                }
            }
        }

        /// <summary>
        /// Edits the grid's selected row. Functional demands go through the window view model's
        /// command, and price article info items through their own EditCommand with no parameter.
        /// With nothing selected, nothing happens.
        /// </summary>
        protected void DataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DataGrid attachmentsGrid = sender as DataGrid;
            if (attachmentsGrid != null)
            {

                var selectedItem = attachmentsGrid.SelectedItem;
                if (selectedItem == null) return;
                if (selectedItem is PTFunctionalDemandViewModel)
                {
                    ((PTMainWindowViewModel)(selectedItem as PTFunctionalDemandViewModel).GetWindowViewModel()).AttachmentPriceListTabViewModel.EditFunctionalDemandCommand.Execute(selectedItem);
                }
                else
                {
                    PTPriceArticleInfoViewModel priceListInfoVM = selectedItem as PTPriceArticleInfoViewModel;
                    if (priceListInfoVM != null)
                    {
                        priceListInfoVM.EditCommand.Execute(null);
                    }
                }
            }
        }

        /// <summary>
        /// Handles only Delete and first checks the element focused in the whole window. If that is
        /// a tree item whose DataContext is a PTViewModelBase, the item deletes itself, passing its
        /// data model, and the method returns early, so grid rows are not deleted by the same
        /// keystroke.
        /// </summary>
        protected void DemandListing_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                TreeViewItem treeViewItemDemand = FocusManager.GetFocusedElement(Window.GetWindow(this)) as TreeViewItem;
                PTViewModelBase dataContextItem;
                if (treeViewItemDemand != null && treeViewItemDemand.DataContext != null)
                {
                    dataContextItem = treeViewItemDemand.DataContext as PTViewModelBase;
                    if (dataContextItem != null)
                    {
                        dataContextItem.DeleteSelfCommand.Execute(dataContextItem.GetDataModel());
                        return; //Poistimo stavku demanda i svu djecu
                    }
                }
                //Kod brisanja stavke u funkcijskoj potrebi
                DataGrid FunctionalDataGrid = sender as DataGrid;
                // Otherwise this works only when the handler is attached to a DataGrid whose
                // DataContext is a PTContainerViewModel. All selected rows are gathered into one
                // list and deleted in a single DeleteNodesCommand call.
                if (FunctionalDataGrid != null && FunctionalDataGrid.SelectedItems.Count > 0)
                {
                    PTContainerViewModel functionalDemandViewModel = FunctionalDataGrid.DataContext as PTContainerViewModel;
                    if (functionalDemandViewModel != null)
                    {
                        List<PTViewModelBase> selectedNodes = new List<PTViewModelBase>();
                        foreach (var selectedItem in FunctionalDataGrid.SelectedItems)
                        {
                            selectedNodes.Add((PTViewModelBase)selectedItem);
                        }
                        ((PTMainWindowViewModel)functionalDemandViewModel.GetWindowViewModel()).DeleteNodesCommand.Execute(selectedNodes);
                    }
                }
            }
        }
    }
}
