/*
 * Reads and writes project files and the application settings file, keeping each one open as a
 * FileStream while the manager lives. A project path is opened once with OpenStorage. The read,
 * write, save and backup methods then all work on that one stream, rewinding or truncating it as
 * needed, until CloseStorage or Dispose releases it. Project reads go through a JObject first, so
 * version checks and migration run before the model is deserialized. Settings use a separate
 * stream, opened lazily in the per-user application data folder and serialized with their own
 * Json.NET settings that record type names. File moves and deletes retry for a limited time when
 * access is denied.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrabeTia.Core;
using DrabeTia.Core.Data;
using DrabeTia.Core.Exceptions;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Helpers.Json;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Managers.IO;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.Old;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.Properties;
using DrabeTia.Core.Types;
using DrabeTia.Migration.PTProcurementProjectData;
using DrabeTia.Wpf.Properties;
using IAppSettings = DrabeTia.Core.Properties.IAppSettings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace DrabeTia.Wpf.Managers.IO
{
    public class PTIO_DefaultManager : IPTProjectIO
    {
        #region Fields
        private const string _settingsFileName = "AppSettings.json";

        /// <summary>
        /// Ignore leaves default-valued properties out of the file; Objects writes a type name for
        /// each object, so the IAppSettings interface can be read back into its concrete class;
        /// Replace makes loaded values replace collections or objects that constructors already
        /// created instead of adding to them.
        /// </summary>
        private readonly JsonSerializerSettings _appSettingsSerializerSettings = new JsonSerializerSettings
        {
            DefaultValueHandling = DefaultValueHandling.Ignore,
            TypeNameHandling = TypeNameHandling.Objects, //TypeNameHandling.Auto results in a weird error: the property 'X' needs to be specified in camelCase
            ObjectCreationHandling = ObjectCreationHandling.Replace,
        };
        #endregion

        #region Properties
        /// <summary>
        /// Must be set before any method that uses the root, such as error reporting, migration or
        /// the dialogs.
        /// </summary>
        public IRoot Root { set => _root = value; }

        public string ApplicationDataFolderPath => _settingsPath;

        /// <summary>
        /// Builds a new list on each read.
        /// </summary>
        public List<Type> CanRead => new List<Type>() { typeof(PTProcurementProject), typeof(DrabeTia.Core.Properties.AppSettings) };

        public List<Type> CanWrite => new List<Type>() { typeof(PTProcurementProject), typeof(DrabeTia.Core.Properties.AppSettings) };

        /// <summary>
        /// Null whenever no project stream is open.
        /// </summary>
        public string CurrentFile => _projectFileStream == null ? null : _currentFilePath;

        /// <summary>
        /// Taken once from a migration manager on first read, then cached for the manager's
        /// lifetime.
        /// </summary>
        public uint LatestProjectVersion
        {
            get
            {
                // Caching this value as it is often requested by the 10-20 characters appearing in the progress bar when opening a project...
                if (!_latestProjectVersion.HasValue)
                    _latestProjectVersion = new PTProcurementProjectMigrationManager(_root).LastTaskVersion;

                return _latestProjectVersion.Value;
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// The per-user roaming application data folder plus the app name from a fresh WPF
        /// AppSettings, fixed when the manager is created.
        /// </summary>
        private readonly string _settingsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), new DrabeTia.Wpf.Properties.AppSettings().AppName);

        private IRoot _root;
        private FileStream _projectFileStream;
        private string _currentFilePath;
        private uint? _latestProjectVersion;

        private FileStream _settingsFileStream;
        #endregion

        #region Methods - IO - General

        /// <summary>
        /// Opens or creates the project file at aPath and keeps it as the single current project
        /// stream.
        /// </summary>
        public void OpenStorage(string aPath)
        {
            if (string.IsNullOrWhiteSpace(aPath))
                AssertHelpers.Throw<ArgumentNullException>(_root, LocStrings.Exception_CouldNotOpenFileStream);

            // Already opened in the given path? Easy...
            if (_projectFileStream != null && aPath == _currentFilePath)
                return;

            // Open, but to another path than given? Close it...
            if (_projectFileStream != null)
                CloseStorage();

            // No stream is open at this point; paths were compared above as exact strings, so a
            // different spelling of the same file was closed and is opened again here.
            try
            {
                var directoryPath = Path.GetDirectoryName(aPath);
                if (!Directory.Exists(directoryPath))
                    Directory.CreateDirectory(directoryPath);

                // ReadWrite with FileShare.Read lets other processes read the file but not write
                // it while it is open; the final true asks for asynchronous I/O.
                _projectFileStream = new FileStream(aPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read, 4096, true);
                _currentFilePath = aPath;
            }
            catch (PTException) //Already easy to digest...
            {
                // A PTException passes through unchanged; the listed system I/O exceptions are
                // wrapped below together with the path, and any other type propagates as it is.
                throw;
            }
            catch (Exception e) when (
                e is ArgumentNullException ||
                e is ArgumentException ||
                e is IOException ||
                e is FileNotFoundException ||
                e is System.Security.SecurityException ||
                e is DirectoryNotFoundException ||
                e is UnauthorizedAccessException ||
                e is PathTooLongException)
            {
                throw new PTException(_root, e, LocStrings.Exception_CouldNotOpenFileStream, aPath);
            }
        }

        /// <summary>
        /// Does nothing when no stream is open, so repeated calls are harmless.
        /// </summary>
        public void CloseStorage()
        {
            if (_projectFileStream != null)
            {
                _projectFileStream.Close();
                _projectFileStream = null;
                _currentFilePath = null;
            }
        }

        /// <summary>
        /// Reads the ApplicationVersion property from the raw JSON; when it is missing, the result
        /// is whatever TryReadProperty leaves in the out value.
        /// </summary>
        public string GetApplicationVersion_PTProcurementProject(JObject someJsonData)
        {
            var jsonHelper = new JsonHelper(_root);

            jsonHelper.TryReadProperty(someJsonData, "ApplicationVersion", out string savedApplicationVersion);

            return savedApplicationVersion;
        }

        /// <summary>
        /// True when the file carries a newer data version than this build knows, for example
        /// latest 12 and saved 13; equal versions give false here and in
        /// IsMigrationRequired_PTProcurementProject.
        /// </summary>
        public bool IsNewerApplicationVersionRequired_PTProcurementProject(JObject someJsonData)
        {
            var migrationManager = new PTProcurementProjectMigrationManager(_root);
            var currentProjectVersion = LatestProjectVersion;
            var savedProjectVersion = migrationManager.GetDataVersion(someJsonData);

            return currentProjectVersion < savedProjectVersion;
        }

        /// <summary>
        /// True when the saved version is older, for example saved 10 against latest 12, which
        /// ReadFromJObject_PTProcurementProject then migrates.
        /// </summary>
        public bool IsMigrationRequired_PTProcurementProject(JObject someJsonData)
        {
            var migrationManager = new PTProcurementProjectMigrationManager(_root);
            var currentProjectVersion = LatestProjectVersion;
            var savedProjectVersion = migrationManager.GetDataVersion(someJsonData);

            return currentProjectVersion > savedProjectVersion;
        }

        public Task<JObject> ReadFromStorage_JObject()
        {
            return Task.Run(() =>
            {
                // Rewinds so the whole file is read, whatever earlier reads or writes did to the
                // position.
                _projectFileStream.Position = 0;
                JObject savedJsonData = null;

                // The last StreamReader argument keeps the project stream open when the reader is
                // disposed, and detectEncoding lets a byte order mark choose the encoding.
                using (var jsonReader = new JsonTextReader(new StreamReader(_projectFileStream, Encoding.UTF8, true, -1, true)))
                {
                    savedJsonData = JObject.Load(jsonReader);
                }

                return savedJsonData;
            });
        }

        public Task<PTProcurementProject> ReadFromJObject_PTProcurementProject(JObject someJsonData)
        {
            return Task.Run(async () =>
            {
                PTProcurementProject theProject = null;

                // Migration
                someJsonData = await new PTProcurementProjectMigrationManager(_root).Start(someJsonData);

                // Reads the JObject only after migration, so the model is always built from the
                // latest data layout.
                using (var jsonReader = new JTokenReader(someJsonData))
                {
                    theProject = _root.JsonSerializer.Deserialize<PTProcurementProject>(jsonReader);
                    // The loaded project records the path of the file that is currently open.
                    if (theProject != null)
                        theProject.FilePath = _currentFilePath;
                }

                return theProject;
            });
        }

        /// <summary>
        /// Uses the open project stream directly, so OpenStorage must have run; the file is read as
        /// JSON, then migrated and deserialized.
        /// </summary>
        public Task<PTProcurementProject> ReadFromStorage_PTProcurementProject()
        {
            return Task.Run(async () =>
            {
                // Read as jobject first
                var jsonObject = await ReadFromStorage_JObject();

                // Converting jobject to model
                return await ReadFromJObject_PTProcurementProject(jsonObject);
            });
        }

        /// <summary>
        /// Reads the open file as a document model rather than a full project; if a project is
        /// given, the builder adds the model to it, and the model is returned either way.
        /// </summary>
        public async Task<PTDocumentModel> ReadFromStorage_PTDocumentModel(PTProcurementProject aProjectToAddTo = null)
        {
            return await Task.Run(() =>
            {
                _projectFileStream.Position = 0;
                PTDocumentModel theDocumentModel = null;

                using (var jsonReader = new JsonTextReader(new StreamReader(_projectFileStream, Encoding.UTF8, true, -1, true)))
                {
                    theDocumentModel = _root.JsonSerializer.Deserialize<PTDocumentModel>(jsonReader);

                    if (theDocumentModel != null && aProjectToAddTo != null)
                        _root.PTBuilder.AddToProject_DocumentOrPriceList(ref aProjectToAddTo, theDocumentModel);
                }

                return theDocumentModel;
            });
        }

        /// <summary>
        /// Each public overload forwards to the private object writer, which serializes with the
        /// root's serializer into the open project stream.
        /// </summary>
        public async Task WriteToStorage(IPTModelBase anObject, string aPathWithinStorage = "/", bool appendFlag = false)
        {
            await WriteToStorage((object)anObject, aPathWithinStorage, appendFlag);
        }

        public async Task WriteToStorage(PTProcurementProject anObject)
        {
            await WriteToStorage((object)anObject);
        }

        public async Task WriteToStorage(IPTObjectBase anObject)
        {
            await WriteToStorage((object)anObject);
        }

        public Task SaveProjectAsync(PTProcurementProject aProject, bool shouldCallBackupLogic = true)
        {
            return Task.Run(() =>
            {
                // Serializing before the backup and the truncation means a serialization failure
                // leaves the file on disk untouched.
                var projectAsJsonString = PTJsonConvert.SerializeObject(aProject);

                // The backup is taken from the file on disk before it is truncated, so it holds
                // the previous save. The open project stream is copied directly, as the file is
                // held with write access and cannot be opened again for copying.
                if (shouldCallBackupLogic)
                    CreateBackup(CurrentFile);

                // Truncating empties the file, and FileStream moves a position past the new length
                // back to the end, so writing starts at offset zero after the backup copy.
                _projectFileStream.SetLength(0);
                // The writer leaves the stream open and flushes its buffer into the stream when
                // disposed, before the task completes.
                using (var streamWriter = new StreamWriter(_projectFileStream, Encoding.UTF8, -1, true))
                {
                    streamWriter.Write(projectAsJsonString);
                }
            });
        }

        /// <summary>
        /// Opens the settings file on first use and reads it from the start; the type names written
        /// on save let the serializer build the concrete settings class.
        /// </summary>
        public IAppSettings LoadAppSettings()
        {
            EnsureInitializedSettingsFileStream();
            _settingsFileStream.Position = 0;
            IAppSettings savedSettingsData = null;

            using (var jsonReader = new JsonTextReader(new StreamReader(_settingsFileStream, Encoding.UTF8, true, -1, true)))
            {
                savedSettingsData = JsonSerializer.Create(settings: _appSettingsSerializerSettings).Deserialize<IAppSettings>(jsonReader);
            }

            return savedSettingsData;
        }

        public Task SaveAppSettingsAsync(IAppSettings someSettings)
        {
            return Task.Run(() =>
            {
                // Writes indented JSON with the same settings used for loading, so the type names
                // match what LoadAppSettings expects.
                var settingsAsJsonString = JsonConvert.SerializeObject(someSettings, Formatting.Indented, _appSettingsSerializerSettings);

                EnsureInitializedSettingsFileStream();
                // Serialization has already succeeded above, so the file is emptied only once the
                // new content exists.
                _settingsFileStream.SetLength(0);
                using (var streamWriter = new StreamWriter(_settingsFileStream, Encoding.UTF8, -1, true))
                {
                    streamWriter.Write(settingsAsJsonString);
                }
            });
        }

        /// <summary>
        /// Any exception, including a failure to open the settings file, is turned into
        /// SaveResult.Failure instead of being thrown.
        /// </summary>
        public Task<SaveResult> TrySaveAppSettingsAsync(IAppSettings someSettings)
        {
            return Task.Run(async () =>
            {
                try
                {
                    await SaveAppSettingsAsync(someSettings);
                    return SaveResult.Success;
                }
                catch
                {
                    return SaveResult.Failure;
                }
            });
        }

        /// <summary>
        /// Shows a save dialog; for an AsyncRelayCommand&lt;string&gt;, its ExecuteAsync task is
        /// handed back to the dialog helper, while any other command runs synchronously and a
        /// completed task is returned.
        /// </summary>
        public Task CreateNewProjectFileAction(System.Windows.Input.ICommand anOnCreateCommand)
        {
            return _root.DialogHelper.ShowSaveFileDialogAsync((aFileName) =>
            {
                if (anOnCreateCommand is AsyncRelayCommand<string> asyncOnCreateCommand)
                {
                    return asyncOnCreateCommand.ExecuteAsync(aFileName);
                }
                else
                {
                    anOnCreateCommand.Execute(aFileName);
                    return Task.CompletedTask;
                }
            }, "DrabeTia Project|*.pt|All Files|*.*", ".pt");
        }

        public async Task OpenProjectFileAction(Action<string> anOnOpenAction)
        {
            if (anOnOpenAction != null)
            {
                // Without an action, no dialog is shown.
                await _root.DialogHelper.ShowOpenFileDialogAsync(anOnOpenAction, "DrabeTia Project|*.pt|All Files|*.*", ".pt");
            }
        }

        /// <summary>
        /// Copies the project file into a backup folder beside it, unless the settings turn backups
        /// off.
        /// </summary>
        public void CreateBackup(string aFilePath)
        {
            var settings = _root.ApplicationViewModel.AppSettings;
            if (settings.BackupPolicy == BackupPolicy.NoBackups)
                return;

            // The name follows the pattern Name[yyyy-MM-dd HH.mm.ss.fff].ptbak in local time, so
            // "Plan.pt" yields a name that starts with "Plan[" and ends with ".ptbak"; dots stand
            // in for colons, which Windows file names do not allow.
            var backupFileName = String.Format("{0}[{1}]{2}", Path.GetFileNameWithoutExtension(aFilePath), 
                DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss.fff"), ".ptbak");
            var backupPath = Path.Combine(Path.GetDirectoryName(aFilePath), settings.BackupsFolderName);
            var backupFilePath = Path.Combine(backupPath, backupFileName);

            if (!Directory.Exists(backupPath))
                Directory.CreateDirectory(backupPath);

            // The open project file is copied from its own stream because this manager holds it
            // with write access; any other path is copied on disk.
            if (_projectFileStream != null && aFilePath == _currentFilePath)
            {
                _projectFileStream.Position = 0;
                // CreateNew, like File.Copy without overwrite, fails if a backup with the same
                // name already exists; the millisecond stamp keeps the names apart.
                using (var backupStream = new FileStream(backupFilePath, FileMode.CreateNew, FileAccess.Write))
                {
                    _projectFileStream.CopyTo(backupStream);
                }
            }
            else
                File.Copy(aFilePath, backupFilePath);
            // Marks the finished backup read-only by setting the FileInfo attribute.
            new FileInfo(backupFilePath) { IsReadOnly = true };
        }

        /// <summary>
        /// Releases both the project stream and the settings stream.
        /// </summary>
        public void Dispose()
        {
            CloseStorage();
            CloseAppSettingsStorage();
        }

        public bool FileExists(string aFilePath)
        {
            return File.Exists(aFilePath);
        }

        /// <summary>
        /// Retries every 100 ms while access is denied: the budget starts at 3000, loses 100 per
        /// failure, and the 30th failure brings it to 0 and rethrows. Other exceptions are not
        /// caught.
        /// </summary>
        public void MoveFile(string aFromFilePath, string aToFilePath, bool shouldOverwriteExistingFile = false)
        {
            int iterateWhileMs = 3 * 1000; // 3 sec(s) in milliseconds...

            while (iterateWhileMs > 0)
            {
                // The overwrite flag decides whether an existing target file is replaced.
                try { File.Move(aFromFilePath, aToFilePath, shouldOverwriteExistingFile); }
                catch (UnauthorizedAccessException)
                {
                    // This might be because the file hasn't been released by the writing application yet - e.g. a file copy is still in progress
                    iterateWhileMs -= 100;

                    // Wait 100 ms and then try again
                    if (iterateWhileMs > 0)
                        System.Threading.Thread.Sleep(100);
                    else
                        throw;
                    continue;
                }

                break;
            }
        }

        /// <summary>
        /// Same retry scheme on a background task, with a budget taken from
        /// aMaxAllowedExecutionTimeSeconds: the default 5 allows 50 attempts, and zero or a
        /// negative value skips the loop, so nothing is deleted.
        /// </summary>
        public async Task DeleteFileAsync(string aFilePath, int aMaxAllowedExecutionTimeSeconds = 5)
        {
            await Task.Run(() =>
            {
                int iterateWhileMs = (1000 * aMaxAllowedExecutionTimeSeconds); // ms

                while (iterateWhileMs > 0)
                {
                    try { File.Delete(aFilePath); }
                    catch (UnauthorizedAccessException)
                    {
                        // This might be because the file hasn't been released by the writing application yet - e.g. a file copy is still in progress
                        iterateWhileMs -= 100;

                        // Wait 100 ms and then try again
                        if (iterateWhileMs > 0)
                            System.Threading.Thread.Sleep(100);
                        else
                            throw;
                        continue;
                    }

                    break;
                }
            });
        }
        #endregion

        #region Methods - Private

        /// <summary>
        /// Opens the settings file once and keeps it for both LoadAppSettings and
        /// SaveAppSettingsAsync until Dispose.
        /// </summary>
        private void EnsureInitializedSettingsFileStream()
        {
            if (_settingsFileStream != null)
                return;

            var filePath = Path.Combine(_settingsPath, _settingsFileName);
            if (string.IsNullOrWhiteSpace(filePath))
                AssertHelpers.Throw<ArgumentNullException>(_root, LocStrings.Exception_CouldNotOpenFileStream, filePath);

            try
            {
                var directoryPath = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(directoryPath))
                    Directory.CreateDirectory(directoryPath);

                _settingsFileStream = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read, 4096, true);
            }
            catch (PTException) //Already easy to digest...
            {
                throw;
            }
            catch (Exception e) when (
                e is ArgumentNullException ||
                e is ArgumentException ||
                e is IOException ||
                e is FileNotFoundException ||
                e is System.Security.SecurityException ||
                e is DirectoryNotFoundException ||
                e is UnauthorizedAccessException ||
                e is PathTooLongException)
            {
                // Uses the same filter as OpenStorage, but the wrapping exception is built by
                // AssertHelpers.CreateException.
                throw AssertHelpers.CreateException(_root, LocStrings.Exception_CouldNotOpenFileStream, e, filePath);
            }
        }

        /// <summary>
        /// Without appendFlag the file is emptied first; with it, the JSON is written at the
        /// stream's current position.
        /// </summary>
        private async Task WriteToStorage(Object anObject, string aPathWithinStorage = "/", bool appendFlag = false)
        {
            await Task.Run(() =>
            {
                if (!appendFlag)
                    _projectFileStream.SetLength(0);

                using (var jsonWriter = new JsonTextWriter(new StreamWriter(_projectFileStream, Encoding.UTF8, -1, true)))
                {
                    _root.JsonSerializer.Serialize(jsonWriter, anObject);
                    // Flushes the JSON writer before the StreamWriter, which leaves the stream
                    // open, is disposed.
                    jsonWriter.Flush();
                }
            });
        }

        /// <summary>
        /// Called only from Dispose; the settings stream is opened again lazily if settings are
        /// used afterwards.
        /// </summary>
        private void CloseAppSettingsStorage()
        {
            if (_settingsFileStream != null)
            {
                _settingsFileStream.Close();
                _settingsFileStream = null;
            }
        }
        #endregion
    }
}
