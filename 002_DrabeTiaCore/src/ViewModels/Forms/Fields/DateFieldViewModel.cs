/*
 * A date field whose value may be null. It also holds a picker format, which starts as short, and
 * a separate DisplayDate; all of these raise change notifications.
 */
#region

using System;
using DrabeTia.Core.Models;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.Fields {
    public class DateFieldViewModel : FormFieldViewModel<DateTime?> {
        private PTDatePickerFormat _dateFormat = PTDatePickerFormat.Short;

        public PTDatePickerFormat DateFormat {
            get => _dateFormat;
            set => SetProperty(ref _dateFormat, value);
        }

        private DateTime? _displayDate;
        
        public DateTime? DisplayDate {
            get => _displayDate;
            set => SetProperty(ref _displayDate, value);
        }

        public DateFieldViewModel() { }
    }
}
