/*
 * Root model of a procurement project. It groups general info, currency, contacts, languages,
 * keywords, search phrases, demand and compliance types, weight proportions, and the documents and
 * price lists. Some collections are get-only and created at construction, while the settable ones
 * start out null. LastPTUniqueID is serialized as a counter, and GetAndReserveNextPTUniqueID
 * advances it, so handed-out ids carry across save and load. FilePath, HasPendingChanges and the
 * id reservation are kept out of JSON.
 */
using Newtonsoft.Json;
using DrabeTia.Core.Models.MetaInfo;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DrabeTia.Core.Models
{
    public class PTProcurementProject
    {
        public string ApplicationVersion { get; set; }

        // General project info

        public string ProjectName { get; set; }
        public string ProjectCode { get; set; }
        private string _currency;
        /// <summary>
        /// Keeps at most three characters. For example, "EURO" becomes "EUR", "US" stays "US", and
        /// null stays null because a null length fails the check.
        /// </summary>
        public string Currency 
        { 
            get => _currency;
            set
            {
                if (value?.Length >= 3)
                {
                    _currency = value.Substring(0, 3);
                }
                else
                {
                    _currency = value;
                }
            }
        }

        public PTPurchaserContactModel PurchaserContact { get; set; }

        // Public procurement stuff

        public bool IsPublicProcurement { get; set; } = false;

        // RFQ-stuff

        public bool UseRaltevioInRFQ { get; set; }
        public List<CultureInfo> ProjectLanguages { get; set; }
        public List<PTRaltevioModel> Raltevio { get; set; }
        public List<PTContactModel> ProjectMembers { get; } = new List<PTContactModel>();
        public List<PTReferralRoundModel> ReferralRounds { get; } = new List<PTReferralRoundModel>();
        public List<PTCompanyInfoModel> RespondingCompanies { get; } = new List<PTCompanyInfoModel>();
        public Dictionary<CultureInfo, List<KeywordsForDemandType>> Keywords { get; set; }
        public PTPhraseGroupModel ProjectSearchPhrases { get; set; }
        public Dictionary<string, PTDemandAndComplianceType> DemandAndComplianceTypes { get; set; }

        // Within document weights

        public PTDocumentTypeWeightProportions DocumentTypeWeightProportions { get; set; }

        // Information defined by import documents

        public List<KeyValuePair<string, string>> AdditionalInfoFields { get; } = new List<KeyValuePair<string, string>>();
        public PTDocumentsListModel DocumentsAndPriceLists { get; } = new PTDocumentsListModel();


        // Time of project creation.

        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;

        // System related stuff

        [JsonIgnore]
        public string FilePath { get; set; }
        public uint ModelVersion { get; set; }
        public int LastPTUniqueID { get; set; }
        /// <summary>
        /// Each read consumes an id. With LastPTUniqueID at 41, a read returns 42 and leaves the
        /// counter at 42, so two reads give two different ids.
        /// </summary>
        [JsonIgnore]
        internal int GetAndReserveNextPTUniqueID => ++LastPTUniqueID;

        // Transient stuff which should not be serialized.

        [JsonIgnore]
        public bool HasPendingChanges { get; set; }


        /// <summary>
        /// Internal, so code outside this assembly cannot construct a project directly.
        /// </summary>
        internal PTProcurementProject()
        {
        }
    }
}
