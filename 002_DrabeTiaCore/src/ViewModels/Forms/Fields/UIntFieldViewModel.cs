/*
 * A uint-valued form field; the three-argument constructor forwards to the generic base with
 * indentation zero.
 */
#region

using DrabeTia.Core.Models;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.Fields {
    public class UIntFieldViewModel : FormFieldViewModel<uint> {
        public UIntFieldViewModel() { }

        public UIntFieldViewModel(LocString aLabel, string aFieldId, uint aValue) : base(aLabel, aFieldId, aValue) { }
    }
}
