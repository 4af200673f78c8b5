/*
 * Keeps the demand list view lvDemands and the scroll viewer svMandatoryDemands lined up, and one
 * ScrollChanged handler tells the two senders apart. While the list's vertical scroll bar is
 * visible, the scroll viewer gets a right margin of the same width. Horizontal scrolling of the
 * list is copied to both controls through one stored offset.
 */
using System.Windows;
using System.Windows.Controls;
using DrabeTia.Wpf.Helpers;

namespace DrabeTia.Wpf.UserControls.Main.Results
{
    /// <summary>
    /// Interaction logic for DemandsOverview.xaml
    /// </summary>
    public partial class DemandsOverview : UserControl
    {

        /// <summary>
        /// The last accepted horizontal offset of the list; both controls are scrolled to it, so it
        /// is the single shared position.
        /// </summary>
        private double CurrentHorizontalScrollValue { get; set; } = 0;
        private readonly Thickness _marginZero = new Thickness(0, 0, 0, 0);
        private readonly Thickness _marginRightScrollBarWidth;

        public DemandsOverview()
        {
            InitializeComponent();
            // The width comes from the control's resources, which exist only after
            // InitializeComponent; the unboxing cast throws unless the resource is a double.
            _marginRightScrollBarWidth = new Thickness(0, 0, (double)ResourceHelpers.FindNestedResource(Resources, "ScrollBarWidth"), 0);
        }

        private void ScrollChanged(object aSender, ScrollChangedEventArgs e)
        {

            if (aSender == lvDemands)
            {
                var lvDemandsScrollViewer = lvDemands.GetChildOfType<ScrollViewer>();
                if (lvDemandsScrollViewer.ComputedVerticalScrollBarVisibility == Visibility.Visible)
                {
                    // Reserving the scroll bar's width on the right keeps the scroll viewer as
                    // wide as the list's visible content area.
                    svMandatoryDemands.Margin = _marginRightScrollBarWidth;
                }
                else if (svMandatoryDemands.Margin != _marginZero)
                {
                    svMandatoryDemands.Margin = _marginZero;
                }
            }

            // Changes with no horizontal part, such as vertical scrolling, end here after the
            // margin update.
            if (e.HorizontalChange == 0)
                return;

            if (aSender == lvDemands)
            {

                // Offset 0 is never stored. When the stored value is 0, any other offset is taken.
                // Otherwise an offset equal to its own change is skipped: with 50 stored,
                // scrolling from 0 to 20 gives offset 20 and change 20, so 50 stays and both
                // controls jump back to 50.
                if (e.HorizontalOffset != 0)
                    if (CurrentHorizontalScrollValue == 0 || e.HorizontalOffset != e.HorizontalChange)
                    {
                        CurrentHorizontalScrollValue = e.HorizontalOffset;
                    }

                var lvDemandsScrollViewer = lvDemands.GetChildOfType<ScrollViewer>();

                svMandatoryDemands.ScrollToHorizontalOffset(CurrentHorizontalScrollValue);
                lvDemandsScrollViewer.ScrollToHorizontalOffset(CurrentHorizontalScrollValue);
            }
            else
                if (aSender == svMandatoryDemands)
                {
                    // Horizontal scrolling of svMandatoryDemands alone is snapped back to the
                    // stored offset, so only the list can move it.
                    svMandatoryDemands.ScrollToHorizontalOffset(CurrentHorizontalScrollValue);
                }

        }

    }
}
