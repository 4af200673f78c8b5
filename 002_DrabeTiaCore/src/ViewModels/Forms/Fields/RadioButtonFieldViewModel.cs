/*
 * A boolean form field that belongs to a named radio group, with an untyped Data payload that
 * raises no change notification.
 */
#region

using DrabeTia.Core.Models;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.Fields {
    public class RadioButtonFieldViewModel : FormFieldViewModel<bool> {
        private string _radioGroup;
        public string RadioGroup {
            get => _radioGroup;
            set => SetProperty(ref _radioGroup, value);
        }

        public object Data { get; set; }

        public RadioButtonFieldViewModel() { }

        public RadioButtonFieldViewModel(LocString aLabel, string aFieldId, string aRadioGroupId, bool aValue) : this(aLabel, aFieldId, aRadioGroupId, aValue, 0) { }

        /// <summary>
        /// RadioGroup is set after the base constructor has set label, id, value and indentation.
        /// </summary>
        public RadioButtonFieldViewModel(LocString aLabel, string aFieldId, string aRadioGroupId, bool aValue, int anIndentation = 0) : base(aLabel, aFieldId, aValue, anIndentation) {
            RadioGroup = aRadioGroupId;
            FieldId = aFieldId;
        }
    }
}
