/*
 * Decodes a Base58 activation code into a check value, a feature flag set and a UTC expiration
 * date, then tests these against a license key, a machine key and a feature. The constructor runs
 * Decode. A repeated Decode with the same sanitized code does nothing, a different code clears the
 * previous results before parsing, and a null code leaves them cleared.
 */
using System;
using System.Globalization;
using DrabeTia.Core.Cryptography;
using DrabeTia.Core.Data;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Types;

namespace DrabeTia.Core.Helpers
{
    public class PTLicenseData
    {
        /// <summary>
        /// Allowed digit counts of the decoded date number, bounds 3 and 5: two year digits
        /// followed by the day of the year.
        /// </summary>
        private readonly TRange<int> ENCODED_DATE_LIMITS = new TRange<int>(
            YEAR_MIN_LENGTH,
            (YEAR_MIN_LENGTH + ENCODED_YEAR_LENGTH));

        private const int LRC_LENGTH = 2;
        private const int ADD_ONS_LENGTH_CHAR = 2;
        private const int ADD_ONS_START = 3;
        private const int ADD_ONS_MIN_LENGTH = 2;
        private const int BASE_YEAR = 2000;
        private const int YEAR_MIN_LENGTH = 3;
        private const int ENCODED_YEAR_LENGTH = 2;
        /// <summary>
        /// 3 + 2 + 2 = 7; shorter sanitized codes throw before any decoding.
        /// </summary>
        private const int MIN_ACTIVATION_CODE_LENGTH = ADD_ONS_START + ADD_ONS_LENGTH_CHAR + ADD_ONS_MIN_LENGTH;

        private readonly IRoot _root;

        public string ActivationCode { get; private set; }
        public string LRC { get; private set; }
        public Flags<FeatureType> AddOns { get; } = new Flags<FeatureType>();
        public DateTime? ExpirationDate { get; private set; }

        public PTLicenseData(IRoot aRoot, string anActivationCode)
        {
            _root = aRoot;

            Decode(anActivationCode);
        }

        public void Decode(string anActivationCode)
        {
            InputHelpers.SanitizeString(ref anActivationCode);

            if (ActivationCode == anActivationCode)
            {
                return;
            }

            Clear();
            ActivationCode = anActivationCode;

            if (ActivationCode == null)
            {
                return;
            }

            if (anActivationCode.Length < MIN_ACTIVATION_CODE_LENGTH)
            {
                _root.Throw<ArgumentException>(LocStrings.Exception_InvalidArgument);
            }

            var tempBase58 = new Base58();
            var data = tempBase58.DecodeString(ActivationCode);

            // In the decoded text the first two characters are the check value; the alphabet
            // position of the character at index 2 gives the length of the hex add-on field that
            // starts at index 3, and all remaining characters form the hex date.
            var lrc = data.Left(LRC_LENGTH);
            var lastAddOnsChar = data.AsSpan(LRC_LENGTH, 1)[0];
            var encodedDateLength = tempBase58.Alphabet.IndexOf(lastAddOnsChar);

            if (encodedDateLength == -1)
            {
                _root.Throw<ArgumentException>(LocStrings.Exception_InvalidArgument);
            }

            var myAddOns = int.Parse(data.AsSpan(ADD_ONS_START, encodedDateLength), NumberStyles.HexNumber);

            var startDatePosition = ADD_ONS_START + encodedDateLength;
            // The hex date becomes decimal text: the first two digits are the year after 2000 and
            // the rest the day of the year, so decimal 12045 gives year 2000 + 12 and day 45, i.e.
            // 1 January plus 44 days, then EndOfDay.
            var rawExpirationDate = int.Parse(data.AsSpan(startDatePosition), NumberStyles.HexNumber).ToString();

            if (!ENCODED_DATE_LIMITS.IsInRange(rawExpirationDate.Length))
            {
                _root.Throw<ArgumentException>(LocStrings.Exception_InvalidArgument);
            }

            var encodedYear = int.Parse(rawExpirationDate.LeftSpan(ENCODED_YEAR_LENGTH), NumberStyles.Integer);
            var year = BASE_YEAR + encodedYear;
            var encodedDaysOfYear = int.Parse(rawExpirationDate.AsSpan(ENCODED_YEAR_LENGTH), NumberStyles.Integer);
            var expirationDate = new DateTime(year, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddDays(encodedDaysOfYear - 1).EndOfDay();

            LRC = lrc;
            AddOns.Field = myAddOns;
            ExpirationDate = expirationDate;
        }

        /// <summary>
        /// Fails for an empty code, then requires all of: the LRC of "licenseKey.machineKey" in
        /// UTF-8, left-padded with zeros to two characters, equal to the decoded check value
        /// ignoring case; the feature flag set; and an expiration after the current UTC time.
        /// </summary>
        public bool IsValid(string aLicenseKey, string aMachineKey, FeatureType aFeatureType)
        {
            if (ActivationCode.IsNullOrEmpty())
            {
                return false;
            }

            var expectedLrcSource = aLicenseKey + "." + aMachineKey;
            var expectedLrc = Lrc.CalculateUtf8(expectedLrcSource).PadLeft(LRC_LENGTH, '0');

            if (!LRC.Equals(expectedLrc, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            if (!AddOns.IsSet(aFeatureType))
            {
                return false;
            }

            return ExpirationDate > DateTime.UtcNow;
        }

        /// <summary>
        /// Resets only the decoded results; ActivationCode stays until Decode overwrites it.
        /// </summary>
        public void Clear()
        {
            LRC = null;
            AddOns.Field = 0;
            ExpirationDate = null;
        }
    }
}
