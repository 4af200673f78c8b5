using DrabeTia.Core;
using DrabeTia.Core.ViewModels;
using DrabeTia.Testdata;
using DrabeTia.Wpf.Managers.IO;

namespace DrabeTia.Tests;

/// <summary>
/// The one Root of the test run, made as the program makes it (with its project file manager) but
/// with settings that skip the search-phrase view models: those need WPF, which does not run here.
/// </summary>
internal static class TestRoot
{
    public static IRoot Instance
    {
        get
        {
            lock (RootInitLock.LockObject)
            {
                return Root.IsInitialized ? Root.Instance : Root.Init(new PTIO_DefaultManager(), someAppSettings: new SettingsWithoutPhraseViewModels());
            }
        }
    }

    private class SettingsWithoutPhraseViewModels : AppSettingsViewModel
    {
        public override void Init() =>
            typeof(AppSettingsViewModel).GetProperty(nameof(AppSettings))!.SetValue(this, CreateDefaultModel());
    }
}
