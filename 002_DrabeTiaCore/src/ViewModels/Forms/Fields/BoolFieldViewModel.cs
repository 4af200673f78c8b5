/*
 * Boolean form field; the labelled constructor passes the label, null and the initial value to the
 * generic base.
 */
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.Forms.Fields
{
    public class BoolFieldViewModel : FormFieldViewModel<bool>
    {
        public BoolFieldViewModel() {}

        public BoolFieldViewModel(LocString aLabel, bool aValue) 
            : base(aLabel, null, aValue) {}
    }
}
