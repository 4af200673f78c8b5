/*
 * Builds test models: language lists, LocString base texts with their prefixed resolved forms, a
 * company, contacts, keyword lists and ten demand-and-compliance types. CreateEmptyProject
 * assembles all of these into one populated project. Every getter returning a list, culture or
 * model builds a new one on each read. All IDs come from one static counter that each creation
 * path advances, so exact IDs depend on what the same process created earlier. The prefixed keys
 * equal what LanguageManagerMock resolves from the base texts when its lookup yields es-BR.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DrabeTia.Core;
using DrabeTia.Core.Models;

namespace DrabeTia.Testdata.Mocks
{
    public static class TestModelFactory
    {
        // Constants
        public const double DefaultShallDemandWeight = 0;
        /// <summary>
        /// Optional types derive their weights from this 8: a half gives 4, a quarter 2 and three
        /// quarters 6. The mandatory type uses the 0 above.
        /// </summary>
        public const double DefaultShouldDemandWeight = 8;

        private static int _nextUniqueID = 1;
        /// <summary>
        /// The post-increment returns the current value and then advances it, so reads give 1, 2, 3
        /// and so on across the whole test process.
        /// </summary>
        private static int NextUniqueID => _nextUniqueID++;

        #region Public methods
        /// <summary>
        /// Order matters. The first entry becomes DefaultLanguage and keys the es-BR keyword list,
        /// and the second keys the other list; fewer than two entries make DefaultKeyWords throw on
        /// its index.
        /// </summary>
        public static List<String> DefaultCultureStrings
        {
            get
            {
                var res = new List<string>();
                res.Add("es-BR");
                res.Add("jp");
                return res;
            }
        }

        public static CultureInfo DefaultLanguage
        {
            get
            {
                return new CultureInfo(DefaultCultureStrings[0]);
            }
        }

        public static List<CultureInfo> ProjectLanguages
        {
            get
            {
                // Creates new CultureInfo objects from the strings on every read, in the same
                // order.
                return DefaultCultureStrings.ConvertAll(x => new CultureInfo(x));
            }
        }

        #region LocString
        /// <summary>
        /// These are only base texts. Resolved through LanguageManagerMock with es-BR accepted,
        /// "Shall DemandAndComplianceType" becomes ShallComplianceKey below, and likewise for the
        /// others.
        /// </summary>
        public static LocString ShallComplianceKeyLocString { 
            get => new LocString("Shall DemandAndComplianceType"); 
        }

        public static LocString ShouldCompliance_2_optionsKeyLocString { 
            get => new LocString("Should DemandAndComplianceType 2 options"); 
        }

        public static LocString ShouldCompliance_3_optionsKeyLocString { 
            get => new LocString("Should DemandAndComplianceType 3 options"); 
        }

        public static LocString ShouldCompliance_3_optionsHalfImportanceKeyLocString { 
            get => new LocString("Should DemandAndComplianceType 3 options, 1/2 importance"); 
        }

        public static LocString ShouldCompliance_3_optionsQuarterImportanceKeyLocString { 
            get => new LocString("Should DemandAndComplianceType 3 options, 1/4 importance"); 
        }

        public static LocString ShouldCompliance_3_optionsThreeQuarterImportanceKeyLocString { 
            get => new LocString("Should DemandAndComplianceType 3 options, 3/4 importance"); 
        }

        public static LocString ShouldCompliance_4_optionsKeyLocString { 
            get => new LocString("Should DemandAndComplianceType 4 options"); 
        }

        public static LocString ShouldCompliance_4_optionsHalfImportanceKeyLocString {
            get => new LocString("Should DemandAndComplianceType 4 options, 1/2 importance"); 
        }

        public static LocString ShouldCompliance_5_optionsKeyLocString { 
            get => new LocString("Should DemandAndComplianceType 5 options"); 
        }

        public static LocString ShouldCompliance_6_optionsKeyLocString { 
            get => new LocString("Should DemandAndComplianceType 6 options"); 
        }
        #endregion

        #region Keywords for languages in default project
        /// <summary>
        /// Each key is "es-BR_" plus the matching LocString base text. These are the keys of
        /// DefaultDemandAndComplianceTypes.
        /// </summary>
        public static string ShallComplianceKey { get => "es-BR_Shall DemandAndComplianceType"; }
        public static string ShouldCompliance_2_optionsKey { get => "es-BR_Should DemandAndComplianceType 2 options"; }
        public static string ShouldCompliance_3_optionsKey { get => "es-BR_Should DemandAndComplianceType 3 options"; }
        public static string ShouldCompliance_3_optionsHalfImportanceKey { get => "es-BR_Should DemandAndComplianceType 3 options, 1/2 importance"; }
        public static string ShouldCompliance_3_optionsQuarterImportanceKey { get => "es-BR_Should DemandAndComplianceType 3 options, 1/4 importance"; }
        public static string ShouldCompliance_3_optionsThreeQuarterImportanceKey { get => "es-BR_Should DemandAndComplianceType 3 options, 3/4 importance"; }
        public static string ShouldCompliance_4_optionsKey { get => "es-BR_Should DemandAndComplianceType 4 options"; }
        public static string ShouldCompliance_4_optionsHalfImportanceKey { get => "es-BR_Should DemandAndComplianceType 4 options, 1/2 importance"; }
        public static string ShouldCompliance_5_optionsKey { get => "es-BR_Should DemandAndComplianceType 5 options"; }
        public static string ShouldCompliance_6_optionsKey { get => "es-BR_Should DemandAndComplianceType 6 options"; }

        /// <summary>
        /// These keys use the "jp_" prefix, so DefaultDemandAndComplianceTypes has no entries under
        /// them; all of its keys carry the es-BR prefix.
        /// </summary>
        public static string Language2_ShallComplianceKey { get => "jp_Shall DemandAndComplianceType"; }
        public static string Language2_ShouldCompliance_2_optionsKey { get => "jp_Should DemandAndComplianceType 2 options"; }
        #endregion

        public static List<PTCompanyInfoModel> RespondingCompanies
        {
            get
            {
                var res = new List<PTCompanyInfoModel>();
                // The constructor argument is evaluated before the initializer runs. The
                // constructor ID and PTUniqueID are therefore two consecutive counter values, such
                // as 11 and 12.
                res.Add(new PTCompanyInfoModel(NextUniqueID)
                {
                    CompanyName = "Initech",
                    PTUniqueID = NextUniqueID,
                });

                return res;
            }
        }

        public static List<PTContactModel> DefaultContacts
        {
            get
            {
                var res = new List<PTContactModel>();
                // Reading RespondingCompanies builds a new company with new IDs, so this contact's
                // company is a different object from the one any later read returns.
                res.Add(new PTContactModel()
                {
                    FullName = "John Doe",
                    Initials = "T1",
                    Company = RespondingCompanies[0],
                });

                // With this second contact the list holds both a set Company and a null one.
                res.Add(new PTContactModel()
                {
                    FullName = "Ann O'Nymous",
                    Initials = "T2",
                    Company = null,
                });

                return res;
            }
        }

        public static Dictionary<CultureInfo, List<KeywordsForDemandType>> DefaultKeyWords
        {
            get
            {
                var res = new Dictionary<CultureInfo, List<KeywordsForDemandType>>();

                // Four keyword groups for the first project language. Each group's key names an
                // entry of DefaultDemandAndComplianceTypes: the shall, 3-option, 6-option and
                // half-importance 3-option types.
                res.Add(ProjectLanguages[0], new List<KeywordsForDemandType>
                {
                    new KeywordsForDemandType
                    {
                        DefaultDemandAndComplianceTypeKey = ShallComplianceKey,
                        Keywords = new List<string> { "shall", "must" }
                    },
                    new KeywordsForDemandType
                    {
                        DefaultDemandAndComplianceTypeKey = ShouldCompliance_3_optionsKey,
                        Keywords = new List<string> { "should" }
                    },
                    new KeywordsForDemandType
                    {
                        DefaultDemandAndComplianceTypeKey = ShouldCompliance_6_optionsKey,
                        Keywords = new List<string> { "options" }
                    },
                    new KeywordsForDemandType
                    {
                        DefaultDemandAndComplianceTypeKey = ShouldCompliance_3_optionsHalfImportanceKey,
                        Keywords = new List<string> { "maybe" }
                    },
                });

                // Two keyword groups for the second project language, keyed by the "jp_" strings.
                res.Add(ProjectLanguages[1], new List<KeywordsForDemandType>
                {
                    new KeywordsForDemandType
                    {
                        DefaultDemandAndComplianceTypeKey = Language2_ShallComplianceKey,
                        Keywords = new List<string> { "jap_shall", "jap_must" }
                    },
                    new KeywordsForDemandType
                    {
                        DefaultDemandAndComplianceTypeKey = Language2_ShouldCompliance_2_optionsKey,
                        Keywords = new List<string> { "jap_should" }
                    }
                });

                return res;
            }
        }

        public static Dictionary<string, PTDemandAndComplianceType> DefaultDemandAndComplianceTypes
        {
            get
            {
                // Ten types keyed by the es-BR-prefixed strings. Dictionary.Add throws on a
                // repeated key, so each key may be used once. The types draw counter IDs in
                // insertion order.
                var res = new Dictionary<string, PTDemandAndComplianceType>();
                // Options = { ... } is a collection initializer on the existing Options
                // collection: it calls Add on it and does not replace it. Each option pairs a
                // label with a value from 0 to 1.
                res.Add(ShallComplianceKey, new PTDemandAndComplianceType(NextUniqueID)
                {
                    IsMandatory = true,
                    Weight = DefaultShallDemandWeight,
                    Options =
                    {
                        new("None", 0),
                        new("Fully", 1)
                    }
                });

                res.Add(ShouldCompliance_2_optionsKey, new PTDemandAndComplianceType(NextUniqueID)
                {
                    IsMandatory = false,
                    Weight = DefaultShouldDemandWeight,
                    Options =
                    {
                        new("None", 0),
                        new("Fully", 1)
                    }
                });

                res.Add(ShouldCompliance_3_optionsKey, new PTDemandAndComplianceType(NextUniqueID)
                {
                    IsMandatory = false,
                    Weight = DefaultShouldDemandWeight,
                    Options =
                    {
                        new("None", 0),
                        new("Partly", 0.5),
                        new("Fully", 1)
                    }
                });

                res.Add(ShouldCompliance_3_optionsHalfImportanceKey, new PTDemandAndComplianceType(NextUniqueID)
                {
                    IsMandatory = false,
                    Weight = DefaultShouldDemandWeight / 2,
                    Options =
                    {
                        new("None", 0),
                        new("Partly", 0.5),
                        new("Fully", 1)
                    }
                });

                res.Add(ShouldCompliance_3_optionsQuarterImportanceKey, new PTDemandAndComplianceType(NextUniqueID)
                {
                    IsMandatory = false,
                    Weight = DefaultShouldDemandWeight / 4,
                    Options =
                    {
                        new("None", 0),
                        new("Partly", 0.5),
                        new("Fully", 1)
                    }
                });

                // Evaluated left to right in double: 8 * 3 = 24, then 24 / 4 = 6.
                res.Add(ShouldCompliance_3_optionsThreeQuarterImportanceKey, new PTDemandAndComplianceType(NextUniqueID)
                {
                    IsMandatory = false,
                    Weight = DefaultShouldDemandWeight * 3 / 4,
                    Options =
                    {
                        new("None", 0),
                        new("Partly", 0.5),
                        new("Fully", 1)
                    }
                });

                // The middle values are exactly .33 and .66, not thirds, so results built from
                // them are not whole thirds.
                res.Add(ShouldCompliance_4_optionsKey, new PTDemandAndComplianceType(NextUniqueID)
                {
                    IsMandatory = false,
                    Weight = DefaultShouldDemandWeight,
                    Options =
                    {
                        new("0%", 0),
                        new("33%", .33),
                        new("66%", .66),
                        new("100%", 1)
                    }
                });

                res.Add(ShouldCompliance_4_optionsHalfImportanceKey, new PTDemandAndComplianceType(NextUniqueID)
                {
                    IsMandatory = false,
                    Weight = DefaultShouldDemandWeight / 2,
                    Options =
                    {
                        new("0%", 0),
                        new("33%", .33),
                        new("66%", .66),
                        new("100%", 1)
                    }
                });

                res.Add(ShouldCompliance_5_optionsKey, new PTDemandAndComplianceType(NextUniqueID)
                {
                    IsMandatory = false,
                    Weight = DefaultShouldDemandWeight,
                    Options =
                    {
                        new("0%", 0),
                        new("25%", .25),
                        new("50%", .5),
                        new("75%", .75),
                        new("100%", 1)
                    }
                });

                res.Add(ShouldCompliance_6_optionsKey, new PTDemandAndComplianceType(NextUniqueID)
                {
                    IsMandatory = false,
                    Weight = DefaultShouldDemandWeight,
                    Options =
                    {
                        new("0%", 0),
                        new("20%", .2),
                        new("40%", .4),
                        new("60%", .6),
                        new("80%", .8),
                        new("100%", 1)
                    }
                });

                return res;
            }
        }
        #endregion

        /// <summary>
        /// With aCreateDefaultData false, the project is returned exactly as constructed. Otherwise
        /// the order of the assignments fixes the IDs. On a fresh counter the ten types take 1 to
        /// 10, DefaultContacts' company 11 and 12, the responding company 13 and 14, and
        /// LastPTUniqueID 15. LastPTUniqueID is drawn last, so it is above every ID given to this
        /// project.
        /// </summary>
        public static PTProcurementProject CreateEmptyProject(bool aCreateDefaultData = true)
        {
            var res = new PTProcurementProject();

            if (aCreateDefaultData)
            {
                res.Currency = "GBP";
                res.DemandAndComplianceTypes = DefaultDemandAndComplianceTypes;
                res.Raltevio = new List<PTRaltevioModel>();
                res.FilePath = "/dev/null/temp_project.pt";
                res.Keywords = DefaultKeyWords;
                res.ProjectCode = "ProjectCode Foo";
                res.ProjectLanguages = ProjectLanguages;
                res.ProjectName = "Test Project";
                res.IsPublicProcurement = false;
                // AddRange appends to the project's existing lists. The member's company and the
                // added responding company are separate objects with different IDs.
                res.ProjectMembers.AddRange(DefaultContacts);
                res.RespondingCompanies.AddRange(RespondingCompanies);
                res.LastPTUniqueID = NextUniqueID;
            }

            return res;
        }

        public static PTDocumentModel CreateEmtpyDemandDocument(CultureInfo aCultureInfo = null)
        {
            // Only a null culture is replaced, by DefaultLanguage (es-BR). Each document takes the
            // next counter ID. The three creators below differ from this one only in the EPTTypes
            // value.
            aCultureInfo ??= DefaultLanguage;
            var res = new PTDocumentModel(EPTTypes.Demand, aCultureInfo, NextUniqueID);
            return res;
        }

        public static PTDocumentModel CreateEmtpyFunctionalDemandDocument(CultureInfo aCultureInfo = null)
        {
            aCultureInfo ??= DefaultLanguage;
            var res = new PTDocumentModel(EPTTypes.FunctionalDemand, aCultureInfo, NextUniqueID);
            return res;
        }

        public static PTDocumentModel CreateEmtpyPolicyDocument(CultureInfo aCultureInfo = null)
        {
            aCultureInfo ??= DefaultLanguage;
            var res = new PTDocumentModel(EPTTypes.Policy, aCultureInfo, NextUniqueID);
            return res;
        }

        public static PTDocumentModel CreateEmptyPriceList(CultureInfo aCultureInfo = null)
        {
            aCultureInfo ??= DefaultLanguage;
            var res = new PTDocumentModel(EPTTypes.PriceList, aCultureInfo, NextUniqueID);
            return res;
        }
    }
}
