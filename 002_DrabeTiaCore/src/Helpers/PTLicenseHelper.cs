/*
 * Stores the license key, expiration date and activation code through the root's data protector,
 * and answers whether the license is valid for a feature. Validity combines the stored license
 * key, a machine key hashed from the platform's machine properties, and PTLicenseData decoded from
 * the stored activation code. Both the machine key and the decoded data are built on first use and
 * cached. Writing an activation code drops the cached data, so the next access decodes the stored
 * value again.
 */
using System;
using System.Text;
using DrabeTia.Core.Localization;
using DrabeTia.Core.ViewModels;
using DrabeTia.Core.Types;

namespace DrabeTia.Core.Helpers
{
    public class PTLicenseHelper
    {
        private const string DataKeyExpirationDate = "ExpirationDate";
        private const string DataKeyLicenseKey = "LicenseKey";
        private const string DataKeyActivationCode = "ActivationCode";

        private readonly IRoot _root;
        
        private PTLicenseData _licenseData;
        private string _machineKey;

        /// <summary>
        /// Reads and decodes the stored activation code on first access; LoadActivationCode and
        /// DecodeActivationCode replace the cached instance at any time.
        /// </summary>
        public PTLicenseData LicenseData
        {
            get
            {
                if (_licenseData == null)
                {
                    LoadActivationCode();
                }

                return _licenseData;
            }
        }

        /// <summary>
        /// Computed once per helper instance and reused afterwards.
        /// </summary>
        public string MachineKey
        {
            get
            {
                if (_machineKey == null)
                {
                    _machineKey = GenerateMachineKey();
                }

                return _machineKey;
            }
        }

        public PTLicenseHelper(IRoot aRoot)
        {
            _root = aRoot;
        }

        /// <summary>
        /// A blank key deletes the stored entry instead of writing an empty value; the expiration
        /// date and activation code writers follow the same pattern for null or blank input.
        /// </summary>
        public void WriteLicenseKey(string aLicensekey)
        {
            if (aLicensekey.IsNullOrWhiteSpace())
            {
                _root.DataProtector.DeleteData(DataKeyLicenseKey);
                return;
            }

            _root.DataProtector.WriteString(DataKeyLicenseKey, aLicensekey);
        }

        public void WriteExpirationDate(DateTime? anExpirationDate)
        {
            if (anExpirationDate.HasValue)
            {
                _root.DataProtector.WriteUtcDateTime(DataKeyExpirationDate, anExpirationDate.Value);
                return;
            }

            _root.DataProtector.DeleteData(DataKeyExpirationDate);
        }

        /// <summary>
        /// The cache is cleared before storage changes, in the delete case too, so LicenseData
        /// decodes whatever is stored on its next read.
        /// </summary>
        public void WriteActivationCode(string anActivationCode)
        {
            _licenseData = null;

            if (anActivationCode.IsNullOrWhiteSpace())
            {
                _root.DataProtector.DeleteData(DataKeyActivationCode);
                return;
            }

            _root.DataProtector.WriteString(DataKeyActivationCode, anActivationCode);
        }

        public DateTime? ReadExpirationDate()
        {
            var expirationDate = _root.DataProtector.ReadUtcDateTime(DataKeyExpirationDate);
            return expirationDate;
        }

        public string ReadLicenseKey()
        {
            return _root.DataProtector.ReadString(DataKeyLicenseKey);
        }

        public void LoadActivationCode()
        {
            var activationCode = _root.DataProtector.ReadString(DataKeyActivationCode);
            DecodeActivationCode(activationCode);
        }

        /// <summary>
        /// When the check fails, shows the locked-feature dialog over the given window and returns
        /// false.
        /// </summary>
        public bool HasValidLicenseWithPrompt(WindowViewModel aWindow, FeatureType aFeatureType = FeatureType.Basic)
        {
            if (!HasValidLicense(aFeatureType))
            {
                _root.DialogHelper.ShowLockedFeatureDialog(aWindow);
                return false;
            }

            return true;
        }

        public bool HasValidLicense(FeatureType aFeatureType = FeatureType.Basic)
        {
            return HasValidLicense(ReadLicenseKey(), aFeatureType);
        }

        /// <summary>
        /// A blank license key or machine key fails before LicenseData is touched, so no stored
        /// activation code is read or decoded in that case.
        /// </summary>
        public bool HasValidLicense(string aLicenseKey, FeatureType aFeatureType = FeatureType.Basic)
        {
            if (aLicenseKey.IsNullOrWhiteSpace() || MachineKey.IsNullOrWhiteSpace())
            {
                return false;
            }

            var isValid = LicenseData.IsValid(aLicenseKey, MachineKey, aFeatureType);
            return isValid;
        }

        public void DecodeActivationCode(string anActivationCode)
        {
            _licenseData = new PTLicenseData(_root, anActivationCode);
        }

        /// <summary>
        /// The three writes run while the scope returned by DeferSaving is open, and that scope is
        /// disposed when the block ends.
        /// </summary>
        public void SaveLicense(string aLicenseKey, DateTime? aDecodedExpirationDate, string anActivationCode)
        {
            using (var defer = _root.DataProtector.DeferSaving())
            {
                WriteLicenseKey(aLicenseKey);
                WriteExpirationDate(aDecodedExpirationDate);
                WriteActivationCode(anActivationCode);
            }
        }

        private string GenerateMachineKey()
        {
            var uniqueMachineProperties =
                _root.PlatformManager.GetUniqueMachinePropertiesString();

            // CRC-32 of the UTF-8 bytes, formatted as eight upper-case hex digits, e.g. 0x1A2B3C4D
            // becomes "1A2B3C4D", so identical machine properties give the same key.
            var crc = Force.Crc32.Crc32Algorithm.Compute(Encoding.UTF8.GetBytes(uniqueMachineProperties));
            var key = crc.ToString("X8");
            return key;
        }
    }
}
