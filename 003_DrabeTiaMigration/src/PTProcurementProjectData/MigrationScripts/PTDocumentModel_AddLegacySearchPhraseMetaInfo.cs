/*
 * Adds the fixed legacy search phrases to the MetaInfo of each DemandDocument and PolicyDocument
 * entry in ListData whose DocumentCulture is exactly "zh-Hans" and that already has a MetaInfo
 * property. The work runs on a pool thread through Task.Run and returns the same JObject, edited
 * in place. Progress jumps to 0.1 after the search and then advances evenly across the documents,
 * while Status goes from InProgress to Completed.
 */
namespace DrabeTia.Migration.PTProcurementProjectData.MigrationScripts
{
    using System.Linq;
    using System.Threading.Tasks;
    using Common;
    using Core.Helpers;
    using Core.Helpers.Json;

    using Json;

    using MigrationData;

    using Newtonsoft.Json.Linq;


    /// <summary>
    /// Migration task that finds all PTDemandDocumentModel and PTPolicyDocumentModel in a json PTProcurementProjectData
    /// which cultures are Chinese ("zh-Hans") and adds the legacy hard-coded search phrases as MetaInfo.
    /// </summary>
    internal class PTDocumentModel_AddLegacySearchPhraseMetaInfo : JsonMigrationTaskBase
    {
        /// <summary>Name of array-property in the PTProcurementProjectData.</summary>
        private const string ArrayProperty = "ListData";

        /// <summary>Amount of progress reported during search.</summary>
        private const float SearchProgress = .1f;

        /// <summary>
        /// Name of the "DocumentCulture" property
        /// </summary>
        private const string DocumentCultureProp = "DocumentCulture";

        /// <summary>
        /// Name of the "MetaInfo" property
        /// </summary>
        private const string MetaInfoProp = "MetaInfo";

        /// <summary>
        /// Chinese culture constant.
        /// </summary>
        private const string ChineseCulture = "zh-Hans";

        /// <inheritdoc />
        public override Task<JObject> Start(JObject someData)
        {
            return Task.Run(() =>
            {
                Status = MigrationStatus.InProgress;

                var jsonHelper = new JsonHelper(Root);

                var demandDocuments = jsonHelper.FindAllWithTypeInArray(
                    someData, ArrayProperty, "Type", "DemandDocument"
                );

                var policyDocuments = jsonHelper.FindAllWithTypeInArray(
                    someData, ArrayProperty, "Type", "PolicyDocument"
                );

                // Concat is lazy, so Count and the loop below each walk both result sequences,
                // with demand documents before policy documents.
                var documents = demandDocuments.Concat(policyDocuments);

                Progress = SearchProgress;

                var count = documents.Count();

                if (count > 0)
                {
                    // The 0.9 left after the search is split evenly; with 3 documents each one
                    // adds 0.3.
                    float progressPart = (1f - SearchProgress) / count;

                    foreach (var document in documents)
                    {
                        var documentCulture = document[DocumentCultureProp];
                        if (null != documentCulture)
                        {
                            var culture = documentCulture.Value<string>();
                            // String equality is ordinal and case-sensitive, so "zh-hans" or
                            // "zh-CN" is left untouched.
                            if (culture == ChineseCulture)
                            {
                                var metaInfo = document[MetaInfoProp];
                                if (null != metaInfo)
                                {
                                    // The as cast yields null when MetaInfo holds a token that is
                                    // not a JArray.
                                    var metaInfoContainer = metaInfo as JArray;

                                    if (metaInfoContainer.IsNullOrEmpty())
                                    {
                                        // The shared static array itself is assigned here, not a
                                        // copy built in this method.
                                        document[MetaInfoProp] = LegacySearchPhraseMetaData.Data;
                                    }
                                    else
                                    {
                                        // Json.NET's Merge with default settings appends the
                                        // phrase entries after the existing items, so earlier
                                        // MetaInfo stays first.
                                        metaInfoContainer.Merge(LegacySearchPhraseMetaData.Data);
                                    }
                                }
                            }
                        }

                        Progress += progressPart;
                    }
                }

                // Set outright so that float rounding from the repeated additions, or an empty
                // match set, still ends at exactly 1.
                Progress = 1f;
                Status = MigrationStatus.Completed;

                return someData;
            });
        }

        /// <inheritdoc />
        public override float TaskWeight { get; } = 5;
    }
}
