/*
 * A decimal-valued form field; the three-argument constructor forwards to the generic base with
 * indentation zero.
 */
#region

using DrabeTia.Core.Models;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.Fields {
    public class DecimalFieldViewModel : FormFieldViewModel<decimal> {
        public DecimalFieldViewModel() { }

        public DecimalFieldViewModel(LocString aLabel, string aFieldId, decimal aValue) : base(aLabel, aFieldId, aValue) { }
    }
}
