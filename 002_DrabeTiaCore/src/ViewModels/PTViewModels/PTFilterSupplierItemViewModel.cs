/*
 * Represents one selectable supplier row in a results filter. The title, unique ID and total score
 * are copied once from the supplier view model at construction. IsSelected starts from the
 * supplier's ShouldShowInResults flag and can be flipped by a command.
 */
using DrabeTia.Core.MVVM;
using System.Windows.Input;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public sealed class PTFilterSupplierItemViewModel : ViewModelBase
    {
        #region Fields

        private bool _isSelected;

        #endregion

        #region Properties

        public int PTUniqueId { get; private set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        public double TotalScore { get; private set; }

        public string Title { get; private set; }

        public ICommand ToggleSelectionCommand
        { get; }

        /// <summary>
        /// Compares the pending selection with the supplier's current flag. If the user flips the
        /// selection back, it becomes false again.
        /// </summary>
        public bool HasChanges
        {
            get
            { return Supplier.ShouldShowInResults != _isSelected; }
        }

        public PTRespondingCompanyViewModel Supplier { get; set; }

        #endregion

        #region Constructor

        public PTFilterSupplierItemViewModel(PTRespondingCompanyViewModel aSupplier)
        {
            Supplier = aSupplier;
            PTUniqueId = aSupplier.PTUniqueID;
            IsSelected = aSupplier.ShouldShowInResults;
            TotalScore = aSupplier.TotalScore;
            Title = aSupplier.Title;
            ToggleSelectionCommand = new RelayCommand(ToggleSelectionAction);
        }

        #endregion

        #region Actions

        private void ToggleSelectionAction()
        {
            IsSelected = !IsSelected;
        }

        #endregion
    }
}
