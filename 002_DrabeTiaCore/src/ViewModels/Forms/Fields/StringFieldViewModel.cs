/*
 * A string-valued form field with a flag asking for multi-line input; the three-argument
 * constructor forwards to the generic base with indentation zero.
 */
#region

using DrabeTia.Core.Models;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.Fields {
    public class StringFieldViewModel : FormFieldViewModel<string> {
        private bool _isMultiline;
        public bool IsMultiline {
            get => _isMultiline;
            set => SetProperty(ref _isMultiline, value);
        }

        public StringFieldViewModel() { }

        public StringFieldViewModel(LocString aLabel, string aFieldId, string aValue) : base(aLabel, aFieldId, aValue) { }
    }
}
