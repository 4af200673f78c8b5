/*
 * A label-only field whose field id is optional and defaults to null.
 */
#region

using DrabeTia.Core.Models;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.Fields {
    public class HeaderFieldViewModel : FormFieldViewModel {
        public HeaderFieldViewModel(LocString aLabel, string aFieldId = null) : base(aLabel, aFieldId) { }
    }
}
