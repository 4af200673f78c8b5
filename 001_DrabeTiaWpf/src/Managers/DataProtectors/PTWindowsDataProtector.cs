/*
 * Keeps a small string key/value store in memory and saves it to a file encrypted with Windows
 * DPAPI for the current user. Init must run first: it stores the root, whose settings give the
 * file path and the registry location, and loads the file into the cache. Each change updates the
 * cache and rewrites the whole dictionary at once, unless a DeferSaving lock is held. In that case
 * one save runs when the last lock is disposed. The extra entropy joins a fixed string with a
 * per-user GUID kept in the registry, so the file can be decrypted only while that registry value
 * stays the same.
 */
using Microsoft.Win32;
using DrabeTia.Core;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Helpers.Json;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Managers.DataProtectors;
using DrabeTia.Wpf.Helpers;
using DrabeTia.Wpf.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace DrabeTia.Wpf.Managers.DataProtectors
{
    // We have to use this since the built-in Windows storage might be injected or altered...
    public sealed class PTWindowsDataProtector : IPTDataProtector
    {
        #region Fields
        private const string DATETIME_FORMAT_ROUND_TRIP = "O";
        private const string ENCRYPTION_ENTROPY1        = "ENCRYPTION-ENTROPY-PLACEHOLDER";

        private IRoot _root;
        /// <summary>
        /// CurrentUser scope means only the same Windows user account can unprotect the file.
        /// </summary>
        private readonly DataProtectionScope _dataProtectionScope = DataProtectionScope.CurrentUser;
        private readonly RegistryHelper _registryHelper = new RegistryHelper();

        /// <summary>
        /// LoadDataCache replaces this dictionary as a whole, and each save serializes all of its
        /// entries.
        /// </summary>
        private Dictionary<string, string> _dataCache = new Dictionary<string, string>();
        /// <summary>
        /// Counts open DeferredSaveLock instances; locks may nest, and only the outermost dispose
        /// triggers a save.
        /// </summary>
        private int _deferredEncryptionLockCount;

        private bool IsSavingDeferred => _deferredEncryptionLockCount > 0;
        /// <summary>
        /// Worked out on each use from the application data folder and the relative path in the WPF
        /// AppSettings, so _root must already be set by Init.
        /// </summary>
        private string ProtectedDataFullFilePath => Path.Combine(_root.IOManager.ApplicationDataFolderPath, (_root.ApplicationViewModel.AppSettings.AppSettings as AppSettings).ProtectedDataFilePath);

        /// <summary>
        /// Set by each real change and cleared only after the bytes are written, so a deferred save
        /// or one that did not write is tried again on the next SaveDataCache call.
        /// </summary>
        private bool _needsSaving;
        #endregion

        #region Methods - Init

        public void Init(IRoot aRoot)
        {
            _root = aRoot;
            LoadDataCache();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null when the key is absent, since TryGetValue leaves the out value at its
        /// default.
        /// </summary>
        public string ReadString(string aKey)
        {
            _dataCache.TryGetValue(aKey, out string dataValue);
            return dataValue;
        }

        public void WriteString(string aKey, string aValue)
        {
            // A new key always counts as a change; an existing key counts only when the value
            // differs, so writing the same value again causes no disk write.
            bool hasChangedValue = _dataCache.TryGetValue(aKey, out string currentValue) ? aValue != currentValue : true;

            if (hasChangedValue)
            {
                _dataCache[aKey] = aValue;
                _needsSaving = true;
                SaveDataCache();
            }
        }

        public DateTime? ReadUtcDateTime(string aKey)
        {
            const DateTimeStyles Styles = DateTimeStyles.RoundtripKind;

            var data = ReadString(aKey);
            // Missing, blank and unparsable values all fall through to the null return below;
            // RoundtripKind keeps the UTC kind taken from the trailing Z that WriteUtcDateTime
            // writes.
            if (!data.IsNullOrWhiteSpace() && DateTime.TryParse(data, null, Styles, out DateTime result))
                return result;

            return default;
        }

        public void WriteUtcDateTime(string aKey, DateTime aValue)
        {
            // ToUniversalTime treats a value of kind Unspecified as local time before converting
            // it.
            var theUtcDateTime = aValue.ToUniversalTime();
            // The round-trip "O" format keeps full tick precision and ends in Z for a UTC value.
            var data = theUtcDateTime.ToString(DATETIME_FORMAT_ROUND_TRIP);

            WriteString(aKey, data);
        }

        public void DeleteData(string aKey)
        {
            // Saves only when the key existed; deleting an unknown key changes nothing.
            if (_dataCache.Remove(aKey))
            {
                _needsSaving = true;
                SaveDataCache();
            }
        }

        /// <summary>
        /// Meant for a using block, so several writes are batched into one encrypted save.
        /// </summary>
        public IDisposable DeferSaving()
        {
            return new DeferredSaveLock(this);
        }
        #endregion

        #region Methods - Private

        private void SaveDataCache()
        {
            // Does nothing when no change is pending or a deferral lock is open; the pending flag
            // stays set for a later call.
            if (!_needsSaving || IsSavingDeferred)
                return;

            /* We do this because this is where the Json files are written, and it seems safest to go through exactly the same path
             * with these tiny data files. Otherwise there will be a risk of missing that this class is used before Json files
             * are ensured to be written - or vice versa - leading to weird potential bugs when developing on another machine
             * the first time, missing to first ensure that the needed directories are available.
             */

            // Make sure we can save
            var directoryPath = Path.GetDirectoryName(ProtectedDataFullFilePath);
            if (!Directory.Exists(directoryPath))
                Directory.CreateDirectory(directoryPath);

            // Serialize data as JSON
            var jsonAsBytes = Encoding.UTF8.GetBytes(System.Text.Json.JsonSerializer.Serialize(_dataCache));

            // Protect and save data
            var anExternalStream = new FileStream(ProtectedDataFullFilePath, FileMode.Create);
            // The dictionary, serialized as UTF-8 JSON, is encrypted with the same entropy that
            // LoadDataCache uses; FileMode.Create above has already emptied any older file.
            var protectedJsonAsBytes = ProtectedData.Protect(jsonAsBytes, GetEncryptionEntropy(), _dataProtectionScope);
            if (protectedJsonAsBytes != null)
            {
                // Writes only if AssertHelpers.Ensure accepts the stream as writable; otherwise
                // _needsSaving stays true.
                if (AssertHelpers.Ensure<IOException>(_root, anExternalStream.CanWrite, LocStrings.Exception_CouldNotWriteConfigFile, directoryPath))
                {
                    anExternalStream.Write(protectedJsonAsBytes, 0, protectedJsonAsBytes.Length);
                    _needsSaving = false;
                }
            }

            anExternalStream.Close();
        }

        private void LoadDataCache()
        {
            // If there is no file yet, or the file is empty, the cache stays empty.
            if (File.Exists(ProtectedDataFullFilePath))
            {
                try
                {
                    // Load file contents
                    var protectedJsonAsBytes = File.ReadAllBytes(ProtectedDataFullFilePath);
                    if (protectedJsonAsBytes.Length > 0)
                    {
                        // Unprotect and deserialize as JSON
                        var jsonAsBytes = ProtectedData.Unprotect(protectedJsonAsBytes, GetEncryptionEntropy(), _dataProtectionScope);
                        // Unprotect fails if the entropy or the user differs from the time of
                        // saving, for example after the registry GUID was removed and created
                        // anew; the catch below then discards the file.
                        _dataCache = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(Encoding.UTF8.GetString(jsonAsBytes));
                    }
                }
                catch (Exception)
                {
                    // Delete the invalid protected data file if the data couldn't be read
                    File.Delete(ProtectedDataFullFilePath);
                    // After a failed read the store starts empty, so each protected value has to
                    // be written again.
                    _dataCache.Clear();
                }
            }
        }

        /// <summary>
        /// Reads the registry on every load and save, so the entropy always follows the current
        /// registry value.
        /// </summary>
        private byte[] GetEncryptionEntropy()
        {
            var appSettings = _root.ApplicationViewModel.AppSettings.AppSettings as AppSettings;
            var entropyString = _registryHelper.ReadKey(Registry.CurrentUser, appSettings.DataProtectorEntropyRegistryPath, appSettings.DataProtectorEntropyRegistryKeyName);

            // Create and save entropy if it doesn't exist
            if (entropyString.IsNullOrWhiteSpace())
            {
                // A fresh GUID means data saved under an earlier value can no longer be decrypted.
                entropyString = Guid.NewGuid().ToString();
                _registryHelper.WriteKey(Registry.CurrentUser, appSettings.DataProtectorEntropyRegistryPath, appSettings.DataProtectorEntropyRegistryKeyName, entropyString);
            }

            // Joins the fixed string and the per-user GUID with a hyphen and encodes the result as
            // UTF-8 bytes.
            return Encoding.UTF8.GetBytes(ENCRYPTION_ENTROPY1 + "-" + entropyString);
        }
        #endregion

        #region Deferred save locks
        /// <summary>
        /// Counter-based lock returned by DeferSaving: constructing it raises the count, and
        /// disposing it lowers the count.
        /// </summary>
        private class DeferredSaveLock : IDisposable
        {
            private readonly PTWindowsDataProtector _dataProtector;

            public DeferredSaveLock(PTWindowsDataProtector aDataProtector)
            {
                _dataProtector = aDataProtector;
                _dataProtector._deferredEncryptionLockCount++;
            }

            public void Dispose()
            {
                _dataProtector._deferredEncryptionLockCount--;

                // Only the dispose that brings the count to zero saves, and SaveDataCache still
                // skips the write when nothing changed.
                if (_dataProtector._deferredEncryptionLockCount == 0)
                    _dataProtector.SaveDataCache();
            }
        }
        #endregion
    }
}
