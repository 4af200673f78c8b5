/*
 * Dialog that hosts a supplier-filter form. Assigning the form links it to this dialog through its
 * Parent and clears that link on a form it replaces.
 */
using DrabeTia.Core.ViewModels.Forms.CustomForms;
using DrabeTia.Core.ViewModels.PTViewModels;

namespace DrabeTia.Core.ViewModels.Dialogs
{
    public sealed class FilterSuppliersDialogViewModel : DialogViewModel
    {
        #region Fields

        private FilterSuppliersDialogFormViewModel _formViewModel;

        #endregion

        #region Properties

        public FilterSuppliersDialogFormViewModel FormViewModel
        {
            get { return _formViewModel; }
            // Both sides of the parent link are updated on each change, so a replaced form no
            // longer refers to this dialog.
            set { SetProperty(ref _formViewModel, value, (oldValue, newValue) =>
                    {
                        if (oldValue != null) { oldValue.Parent = null; }
                        if (newValue != null) { newValue.Parent = this; }
                    }); }
        }

        #endregion

        #region Constructor

        public FilterSuppliersDialogViewModel()
        {

        }

        #endregion
    }
}
