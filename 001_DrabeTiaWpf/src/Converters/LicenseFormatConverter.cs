/*
 * Shows a license key as a two-character prefix followed by four-character groups joined by
 * dashes, and turns edited text back into the upper-case key with no dashes. Convert strips
 * existing dashes first, so text that is already formatted is regrouped rather than given extra
 * dashes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using DrabeTia.Core.Helpers;

namespace DrabeTia.Wpf.Converters
{
    public class LicenseFormatConverter : IValueConverter
    {
        private const string LICENSE_SEPARATOR = "-";

        //XX-XXXX-XXXX-...-XXXX
        private const int SIZE_LICENSE_PREFIX = 2;
        private const int SIZE_CHUNK = 4;

        public object Convert(object aValue, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            if(aValue == null)
            {
                return string.Empty;
            }

            var strippedLicense = StripSeparators(aValue.ToString() ).ToUpper();
            List<string> chunks = new List<string>();

            //First two chars
            chunks.Add(strippedLicense.Left(SIZE_LICENSE_PREFIX));

            //Then chunks of 4
            for (int start = SIZE_LICENSE_PREFIX; start < strippedLicense.Length; start += SIZE_CHUNK)
            {
                // Starts run 2, 6, 10 and so on; a stripped key of 14 characters gives three
                // groups after the prefix, the last starting at 10.
                chunks.Add(strippedLicense.SubRange(start, SIZE_CHUNK));
            }
            return string.Join(LICENSE_SEPARATOR, chunks);
        }

        public object ConvertBack(object aValue, Type aTargetTypes, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            // The stored form has no separators, the same form Convert strips to before
            // regrouping, so display and edit round-trip consistently.
            return StripSeparators(aValue.ToString().ToUpper());
        }

        private string StripSeparators(string aLicense)
        {
            return aLicense.Replace(LICENSE_SEPARATOR, "");
        }
    }
}
