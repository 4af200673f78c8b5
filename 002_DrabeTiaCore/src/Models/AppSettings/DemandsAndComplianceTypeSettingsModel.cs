using System.Collections.Generic;
using DrabeTia.Core.Localization;

namespace DrabeTia.Core.Models.AppSettings
{
    /// <summary>
    /// Default settings for a demand compliance type.
    /// </summary>
    public class DemandsAndComplianceTypeSettingsModel
    {
        public bool IsShallDemand { get; set; }
        public double Weight { get; set; }
        
        /// <summary>
        /// KEY --> String key. Not translated text,
        /// VALUE --> Option weight.
        /// </summary>
        public List<KeyValuePair<LocString, double>> Options { get; set; } = new List<KeyValuePair<LocString, double>>();
    }
}
