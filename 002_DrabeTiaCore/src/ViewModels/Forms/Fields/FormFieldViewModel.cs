/*
 * Base field models for forms. The non-generic class carries a label, a tooltip with its
 * arguments, an indentation level and a field id, and the generic subclass adds a typed Value. The
 * constructors chain so that every path except the parameterless one sets label, id and
 * indentation, with indentation defaulting to zero.
 */
#region

using System.Collections.ObjectModel;
using DrabeTia.Core.Models;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.Fields {
    public class FormFieldViewModel : LocalizedViewModel {
        private LocString _label;
        public LocString Label {
            get => _label;
            set => SetProperty(ref _label, value);
        }

        private LocString _tooltip;
        public LocString Tooltip {
            get => _tooltip;
            set => SetProperty(ref _tooltip, value);
        }

        private ObservableCollection<object> _tooltipArgs;
        public ObservableCollection<object> TooltipArgs {
            get => _tooltipArgs;
            set => SetProperty(ref _tooltipArgs, value);
        }

        private int _indentation;
        public int Indentation {
            get => _indentation;
            set => SetProperty(ref _indentation, value);
        }

        private string _fieldId;
        public string FieldId {
            get => _fieldId;
            set => SetProperty(ref _fieldId, value);
        }
        
        /// <summary>
        /// A plain auto-property, so changing it raises no change notification.
        /// </summary>
        public bool IsFocused { get; set; }
        
        public FormFieldViewModel() { }

        public FormFieldViewModel(LocString aLabel, string aFieldId) : this(aLabel, aFieldId, 0) { }

        public FormFieldViewModel(LocString aLabel, string aFieldId, int anIndentation = 0) {
            Label = aLabel;
            FieldId = aFieldId;
            Indentation = anIndentation;
        }
    }

    /// <summary>
    /// ValueType is the type parameter's name, not System.ValueType, so reference types such as
    /// string or Uri are allowed.
    /// </summary>
    public class FormFieldViewModel<ValueType> : FormFieldViewModel {
        private ValueType _value;
        public ValueType Value {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        public FormFieldViewModel() { }
        
        /// <summary>
        /// Chains to the four-argument constructor with indentation zero, which sets the base
        /// fields before Value.
        /// </summary>
        public FormFieldViewModel(LocString aLabel, string aFieldId, ValueType aValue) : this(aLabel, aFieldId, aValue, 0) { }
        
        public FormFieldViewModel(LocString aLabel, string aFieldId, ValueType aValue, int anIndentation) : base(aLabel, aFieldId, anIndentation) {
            Value = aValue;
        }
    }
}
