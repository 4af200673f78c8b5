/*
 * An int-valued form field; the three-argument constructor forwards to the generic base with
 * indentation zero.
 */
#region

using DrabeTia.Core.Models;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.Fields {
    public class IntFieldViewModel : FormFieldViewModel<int> {
        public IntFieldViewModel() { }

        public IntFieldViewModel(LocString aLabel, string aFieldId, int aValue) : base(aLabel, aFieldId, aValue) { }
    }
}
