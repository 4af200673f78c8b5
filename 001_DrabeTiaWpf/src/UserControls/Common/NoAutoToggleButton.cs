/*
 * A ToggleButton that ignores clicks, so IsChecked changes only when set by code or binding.
 */
using System.Windows.Controls.Primitives;

namespace DrabeTia.Wpf.UserControls.Common
{
    public class NoAutoToggleButton : ToggleButton
    {

        protected override void OnToggle()
        {
            //no-op
        }
    }
}
