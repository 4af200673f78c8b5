/*
 * Top-level view model that holds the open windows and the app-settings view model. Root passes in
 * itself and the settings through Init, and GetRoot then serves that root to the rest of the
 * view-model tree.
 */
using System.Collections.ObjectModel;

using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models.AppSettings;
using DrabeTia.Core.Properties;
using DrabeTia.Core.Types;


namespace DrabeTia.Core.ViewModels
{
    public class ApplicationViewModel : ViewModelBase
    {
        #region Private Members

        private IRoot _root;

        #endregion

        #region Properties

        public ObservableCollection<WindowViewModel> Windows { get; } = new ObservableCollection<WindowViewModel>();
        public AppSettingsViewModel AppSettings { get; private set; }

        #endregion


        #region Constructors

        public ApplicationViewModel()
        {
            // Every add to or removal from Windows is handed to
            // ViewModelHelpers.OnChildrenChangedHandler with this view model as the owner.
            Windows.CollectionChanged += (aSender, anEvent) => ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);
        }

        #endregion


        #region Initialization

        public void Init(IRoot aRoot, AppSettingsViewModel someAppSettings)
        {
            // Assigned before the settings' Init runs, because that Init calls GetRoot to reach
            // the IOManager.
            _root = aRoot;
            AppSettings = someAppSettings;
            if (someAppSettings != null)
            {
                someAppSettings.Parent = this;
                someAppSettings.Init();
            }
        }

        #endregion


        #region Overrides

        public override IRoot GetRoot()
        {
            // Returns null until Init has run.
            return _root;
        }

        #endregion
    }
}
