/*
 * General dialog that wraps any form view model and keeps the form's Parent pointing at the
 * dialog, clearing it on a form that is replaced.
 */
using DrabeTia.Core.ViewModels.Forms;

namespace DrabeTia.Core.ViewModels.Dialogs
{
    public class FormDialogViewModel : DialogViewModel
    {
        private FormViewModel _formViewModel;

        public FormViewModel FormViewModel
        {
            get { return _formViewModel; }
            set { SetProperty(ref _formViewModel, value, (oldValue, newValue) =>
                    {
                        if (oldValue != null) { oldValue.Parent = null; }
                        if (newValue != null) { newValue.Parent = this; }
                    }); }
        }

        public FormDialogViewModel()
        {
        }

        public FormDialogViewModel(FormViewModel aFormViewModel) : this()
        {
            // Assigned through the property rather than the field so that the form's Parent is set
            // to this dialog.
            FormViewModel = aFormViewModel;
        }
    }
}
