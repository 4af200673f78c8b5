/*
 * A double-valued form field; the three-argument constructor forwards to the generic base with
 * indentation zero.
 */
#region

using DrabeTia.Core.Models;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.Fields {
    public class DoubleFieldViewModel : FormFieldViewModel<double> {
        public DoubleFieldViewModel() { }

        public DoubleFieldViewModel(LocString aLabel, string aFieldId, double aValue) : base(aLabel, aFieldId, aValue) { }
    }
}
