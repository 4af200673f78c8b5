/*
 * Wraps the persisted application settings model for the UI. Init loads the model through the
 * root's IOManager, or builds the embedded default when nothing is loaded, replaces an unsupported
 * user locale and builds the phrase-group and read-only views. Most properties forward read-only
 * to the model. The few setters change the model and raise PropertyChanged only on an actual
 * change. InvalidateSaveState marks the whole model dirty and calls TrySaveAppSettings, which
 * writes through the IOManager one save at a time. While any DeferSave lock is open, saving is
 * skipped, and releasing the last lock tries again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.AppSettings;
using DrabeTia.Core.Properties;
using DrabeTia.Core.Types;
using DrabeTia.Core.ViewModels.PTViewModels.Phrases;

using PTAppSettingsModel = DrabeTia.Core.Properties.AppSettings;

using DrabeTia.Core.Managers.IO;


namespace DrabeTia.Core.ViewModels
{
    public class AppSettingsViewModel : ViewModelBase
    {
        #region Private fields

        // for ensuring no parallel save instances
        private static SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        // for deferring the save operation
        private bool _isInitialized;
        /// <summary>
        /// Counts nested deferrals. With two open locks the count is 2: disposing the first leaves
        /// 1 and saves nothing, and disposing the second reaches 0 and calls TrySaveAppSettings,
        /// which writes only if changes are pending.
        /// </summary>
        private class SaveLock : Disposable
        {
            private readonly AppSettingsViewModel _owner;
            public SaveLock(AppSettingsViewModel anOwner)
            {
                _owner = anOwner;
                _owner._saveLockCount++;
            }

            protected override void Dispose(bool shouldDispose)
            {
                // The count changes only on an explicit Dispose, not on the finalizer path.
                if (shouldDispose)
                {
                    _owner._saveLockCount--;
                    if (_owner._saveLockCount == 0)
                    {
                        _owner.TrySaveAppSettings();
                    }
                }
                base.Dispose(shouldDispose);
            }
        }
        private int _saveLockCount;

        #endregion

        #region Properties

        public Properties.IAppSettings AppSettings { get; private set; }
        /// <summary>
        /// Set by InvalidateSaveState, cleared just before a write starts, and set again if that
        /// write fails.
        /// </summary>
        public bool HasPendingChanges { get; private set; }
        public bool IsSaveDeferred => _saveLockCount > 0;

        #region Property Forwarders (Forward to this.AppSettings)

        public List<string> AppLocales => AppSettings.AppLocales;
        public string AppShopUrl => AppSettings.AppShopUrl;
        public string AppWebsiteUrl => AppSettings.AppWebsiteUrl;
        public string LicenseActivationUrl => AppSettings.LicenseActivationUrl;
        public string SendFeedbackUrl => AppSettings.SendFeedbackUrl;
        public string BackupsFolderName => AppSettings.BackupsFolderName;
        public BackupPolicy BackupPolicy
        {
            get => AppSettings.BackupPolicy;
            set
            {
                if (AppSettings.BackupPolicy != value)
                {
                    AppSettings.BackupPolicy = value;
                    InvokePropertyChanged();
                }
            }
        }
        /// <summary>
        /// These four collections are null until Init has run.
        /// </summary>
        public PTPhraseGroupViewModel CustomSearchPhrases { get; private set; }
        public PTPhraseGroupViewModel StandardSearchPhrases { get; private set; }
        public ReadOnlyCollection<Guid> SelectedSearchPhrases { get; private set; }
        public ReadOnlyCollection<Guid> SelectedSearchPhrasesDefaultValue { get; private set; }
        public string Caption => AppSettings.Caption;
        public CultureInfo DefaultAppLocale => AppSettings.DefaultAppLocale;
        public LocString DefaultShallDemandKey => AppSettings.DefaultShallDemandKey;
        public LocString DefaultShouldDemandKey => AppSettings.DefaultShouldDemandKey;
        public double DefaultShouldDemandWeight => AppSettings.DefaultShouldDemandWeight;
        public double DefaultTotalWeightDemandDocuments => AppSettings.DefaultTotalWeightDemandDocuments;
        public double DefaultTotalWeightFunctionalDemandDocuments => AppSettings.DefaultTotalWeightFunctionalDemandDocuments;
        public double DefaultTotalWeightPriceLists => AppSettings.DefaultTotalWeightPriceLists;
        public Dictionary<LocString, DemandsAndComplianceTypeSettingsModel> DefaultDemandComplianceTypes => AppSettings.DefaultDemandComplianceTypes;
        public List<KeywordsForDemandTypeSettingsModel> DefaultKeywordsForDemandTypes => AppSettings.DefaultKeywordsForDemandTypes;
        public List<string> TopCurrencies => AppSettings.TopCurrencies;
        public string ExcelSheetPassword => AppSettings.ExcelSheetPassword;
        public int ExcelSheetNameMaximumLength => AppSettings.ExcelSheetNameMaximumLength;
        public string FootNotePart => AppSettings.FootNotePart;
        public string Heading => AppSettings.Heading;
        public int MaxWordTocLevel => AppSettings.MaxWordTocLevel;
        public Assembly LocalizationResourceAssembly => AppSettings.LocalizationResourceAssembly;
        public string LocalizationResourceBaseName => AppSettings.LocalizationResourceBaseName;
        public Type LocalizedStaticStringsClass => AppSettings.LocalizedStaticStringsClass;

        #endregion

        /// <summary>
        /// Wraps the model's list itself, so in-place edits by UpdateRecentProjects and
        /// RemoveRecentProject show through, while replacing the list needs SetRecentProjects.
        /// </summary>
        public ReadOnlyCollection<RecentFileModel> RecentProjects { get; private set; }
        public string UserSaveDir
        {
            get => AppSettings.UserSaveDir;
            set
            {
                // Compared with IsTantamount rather than ==, and the change is raised only when
                // that reports a difference.
                if(!AppSettings.UserSaveDir.IsTantamount(value))
                {
                    AppSettings.UserSaveDir = value;
                    InvokePropertyChanged();
                }
            }
        }
        public CultureInfo UserLocale
        {
            get => AppSettings.UserLocale;
            set
            {
                if (AppSettings.UserLocale != value)
                {
                    AppSettings.UserLocale = value;
                    InvokePropertyChanged();
                }
            }
        }

        #endregion


        #region Constructors

        public AppSettingsViewModel ()
        {
        }

        #endregion


        #region Initialization

        /// <summary>
        /// Relies on GetRoot already yielding the root. ApplicationViewModel.Init sets Parent and
        /// its own root before calling this.
        /// </summary>
        public virtual void Init ()
        {
            var root = GetRoot ();
            AppSettings = root.IOManager.LoadAppSettings ();
            // A missing or unreadable settings file is expected to come back as null, and the
            // default model returned by CreateDefaultModel is then used.
            if (AppSettings == null)
            {
                AppSettings = CreateDefaultModel ();
            }

            var localizationHelper = new LocalizationHelpers (root);
            if (!localizationHelper.IsSupportedAppLocale(AppSettings.UserLocale, AppSettings))
                UserLocale = AppSettings.DefaultAppLocale;

            // The model stores phrase ids as strings, so each one is parsed with new Guid, which
            // throws on a malformed id and aborts Init.
            SelectedSearchPhrases = new ReadOnlyCollection<Guid>(AppSettings.SelectedSearchPhrases.Select((phraseId) => new Guid(phraseId)).ToList());
            CustomSearchPhrases = new PTPhraseGroupViewModel(AppSettings.CustomSearchPhrases) { Parent = this };
            StandardSearchPhrases = new PTPhraseGroupViewModel(AppSettings.StandardSearchPhrases) { Parent = this };
            SelectedSearchPhrasesDefaultValue = new ReadOnlyCollection<Guid>(AppSettings.SelectedSearchPhrasesDefaultValue.Select((phraseId) => new Guid(phraseId)).ToList());
            RecentProjects = new ReadOnlyCollection<RecentFileModel>(AppSettings.RecentProjects);
            // Until this flag is set, InvalidateSaveState does nothing, so no save can start
            // before the model and views are complete.
            _isInitialized = true;
        }

        public override void InvalidateSaveState ()
        {
            if (!_isInitialized || AppSettings == null)
            {
                return;
            }

            // the app settings cannot be individually invalidated, so the whole thing needs to be invalidated.
            HasPendingChanges = true;
            // The save may still be skipped inside TrySaveAppSettings while a DeferSave lock is
            // open, in which case HasPendingChanges stays set.
            TrySaveAppSettings();
        }

        #endregion


        #region Saving

        /// <summary>
        /// Being async void, it returns to the caller at its first await and cannot be awaited, so
        /// callers do not see when the write finishes.
        /// </summary>
        public virtual async void TrySaveAppSettings()
        {
            // A call that waits here rechecks both flags afterwards, so a queued call after a
            // successful save finds nothing pending and writes nothing.
            await _semaphore.WaitAsync();

            try
            {
                if (!IsSaveDeferred && HasPendingChanges)
                {
                    // since the app settings are a pure disconnected file, we can directly save.
                    HasPendingChanges = false;
                    var saveResult = await GetRoot().IOManager.TrySaveAppSettingsAsync(AppSettings);
                    // Any result other than Success leaves the changes pending, so the next
                    // invalidation or lock release tries again.
                    if (saveResult != SaveResult.Success)
                    {
                        // saving failed
                        HasPendingChanges = true;
                    }
                }
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Moves the project to the front of the list, matching paths through
        /// PTFileHelper.ComparePaths, and then trims the list to MaxNumRecentFiles. Only
        /// PropertyChanged is raised here, and nothing is marked pending directly.
        /// </summary>
        public void UpdateRecentProjects(string aFilePath, string aProjectName)
        {
            // If file was already added, re-use the instance. Else, create a new one.
            var existingRecentProject = AppSettings.RecentProjects.Find(item => PTFileHelper.ComparePaths(item.Filepath, aFilePath) == 0);
            if (existingRecentProject != null)
            {
                // An existing entry keeps its stored path and creation time, and only its title
                // and last-write time are refreshed.
                existingRecentProject.Title = aProjectName;
                existingRecentProject.ModifiedAtUtc = File.GetLastWriteTimeUtc(aFilePath);
                AppSettings.RecentProjects.Remove(existingRecentProject);
            }
            else
            {
                existingRecentProject = new RecentFileModel
                {
                    Title = aProjectName,
                    Filepath = Path.GetFullPath(aFilePath),
                    CreatedAtUtc = File.GetCreationTimeUtc(aFilePath),
                    ModifiedAtUtc = File.GetLastWriteTimeUtc(aFilePath)
                };
            }

            AppSettings.RecentProjects.Insert(0, existingRecentProject);
            // For example, with MaxNumRecentFiles at 10 and 11 entries after the insert, one item
            // is removed starting at index 10, which drops the oldest.
            if (AppSettings.RecentProjects.Count > AppSettings.MaxNumRecentFiles)
            {
                var numberOfItemsToRemove = AppSettings.RecentProjects.Count - AppSettings.MaxNumRecentFiles;
                AppSettings.RecentProjects.RemoveRange(AppSettings.MaxNumRecentFiles, numberOfItemsToRemove);
            }

            InvokePropertyChanged(nameof(RecentProjects));
        }

        public void RemoveRecentProject(RecentFileModel aRecentProject)
        {
            // List.Remove does nothing for an entry that is not in the list, and PropertyChanged
            // is raised either way.
            AppSettings.RecentProjects.Remove(aRecentProject);
            InvokePropertyChanged(nameof(RecentProjects));
        }

        /// <summary>
        /// Replaces the selected search phrases with the passed ones.
        /// </summary>
        /// <param name="somePhrases">Ids of the presently selected phrases</param>
        public void SetSelectedSearchPhrases(in List<Guid> somePhrases)
        {
            // Guid.ToString uses the hyphenated format that new Guid in Init parses back, so ids
            // round-trip through the stored strings.
            AppSettings.SelectedSearchPhrases = somePhrases.Select(phraseId => phraseId.ToString()).ToList();
            // The view is built from ListExtensions.Copy of the passed list rather than from the
            // list the caller keeps.
            SelectedSearchPhrases = new ReadOnlyCollection<Guid>(ListExtensions.Copy(somePhrases));
            InvokePropertyChanged(nameof(SelectedSearchPhrases));
        }

        public void SetRecentProjects(in List<RecentFileModel> someRecentProjects)
        {
            // The view is rebuilt over the new model list so that RecentProjects keeps tracking
            // what is stored.
            AppSettings.RecentProjects = ListExtensions.Copy(someRecentProjects);
            RecentProjects = new ReadOnlyCollection<RecentFileModel>(AppSettings.RecentProjects);
            InvokePropertyChanged(nameof(RecentProjects));
        }

        #endregion


        #region (Temporary) Save Locks

        /// <summary>
        /// Meant for a using block. Each call opens one more lock, and only disposing the last open
        /// lock triggers a save.
        /// </summary>
        public IDisposable DeferSave()
        {
            return new SaveLock(this);
        }

        #endregion


        #region Virtual Methods

        //NOTE: To allow mocking creation of the embedded default model, we use this virtual method of Create<Model>Default() here.
        //      This allows one to create custom default models for tests and also allows to create a different default embedded model for other programs.
        protected virtual Properties.IAppSettings CreateDefaultModel()
        {
            // Called only by Init, and only when IOManager.LoadAppSettings returned null.
            return new PTAppSettingsModel();
        }

        #endregion
    }
}
