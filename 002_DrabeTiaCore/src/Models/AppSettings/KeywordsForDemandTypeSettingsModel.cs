/*
 * Settings record holding two LocString keys, one for keywords and one for a default demand
 * compliance entry.
 */
namespace DrabeTia.Core.Models.AppSettings
{
    public class KeywordsForDemandTypeSettingsModel
    {
        public LocString KeywordsStringKey { get; set; }
        public LocString DefaultDemandComplianceKey { get; set; }
    }
}
