/*
 * Wires the expand-all and collapse-all link buttons to methods that open or close the nodes of
 * the tree view inside the embedded demand listing control. Expanding visits only the top-level
 * items and lets WPF open each one's descendants. Collapsing walks the tree recursively by hand.
 */
using DrabeTia.Wpf.Helpers;
using System.Windows.Controls;


namespace DrabeTia.Wpf.UserControls
{
    /// <summary>
    /// Interaction logic for AttachmentsPricelistsTab.xaml
    /// </summary>
    public partial class AttachmentsPricelistsTab : UserControl
    {
        public AttachmentsPricelistsTab()
        {
            this.InitializeComponent();
            // Each link button runs one of the two public methods below through a RelayCommand.
            lnkExpandAllButton.Command = new RelayCommand(ExpandTree);
            lnkCollapseAllButton.Command = new RelayCommand(CollapseTree);
        }


        public void ExpandTree()
        {
            TreeView treeView = dlcDemandListingsControl.trvDemandListing;
            foreach (object item in treeView.Items)
            {
                // An item is either a TreeViewItem declared directly or a data object whose
                // generated container has to be looked up. When no container has been generated
                // yet, the lookup yields null and the item is skipped.
                TreeViewItem treeItem = item as TreeViewItem;
                if (treeItem == null)
                {
                    treeItem = treeView.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                }

                // ExpandSubtree opens this node and all of its descendants, so only the top level
                // is visited here.
                treeItem?.ExpandSubtree();
            }
        }
        public void CollapseTree()
        {
            TreeView treeView = dlcDemandListingsControl.trvDemandListing;
            CollapseSubTree(treeView);
        }
        /// <summary>
        /// Closes each node before descending into its children. Children with no generated
        /// container are skipped.
        /// </summary>
        private void CollapseSubTree(ItemsControl anItemContainer)
        {
            foreach (object item1 in anItemContainer.Items)
            {
                TreeViewItem subtreeItem = item1 as TreeViewItem;
                if (subtreeItem == null)
                {
                    subtreeItem = anItemContainer.ItemContainerGenerator.ContainerFromItem(item1) as TreeViewItem;
                }

                if (subtreeItem != null)
                {
                    subtreeItem.IsExpanded = false;
                    // Items?.Count > 0 is false when Items is null or empty, which ends the
                    // recursion at leaves.
                    if (subtreeItem.Items?.Count > 0)
                    {
                        CollapseSubTree(subtreeItem);
                    }
                }
            }
        }

    }
}
