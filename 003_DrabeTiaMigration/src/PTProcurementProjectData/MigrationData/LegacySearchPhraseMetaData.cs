/*
 * Holds a fixed JSON array of search-phrase meta-info entries that the document migration copies
 * into MetaInfo lists. Each entry is a JObject with a "$type" naming a class in the
 * assembly-qualified form Json.NET uses for type names, a fixed PhraseId, the phrase text in Value
 * and a MetaName. Six entries use the Shall type with MetaName ImportPhraseShall, and the other
 * six use the Should type with ImportPhraseShould. There is no logic here;
 * PTDocumentModel_AddLegacySearchPhraseMetaInfo reads Data directly.
 */
namespace DrabeTia.Migration.PTProcurementProjectData.MigrationData
{
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Static and internal, so the array is built once, before its first use, and is visible only
    /// inside this assembly; no instance is ever created.
    /// </summary>
    internal static class LegacySearchPhraseMetaData
    {
        /// <summary>
        /// Only the field reference is readonly: the JArray and its JObjects stay mutable, and
        /// every reader gets this same instance, so a change made through any reference changes it
        /// for all later uses. PhraseId values are fixed strings, so each document that receives
        /// these entries gets the same id for a given phrase.
        /// </summary>
        internal static readonly JArray Data = new JArray(
            new JObject {
                new JProperty("$type", "DrabeTia.Core.Models.MetaInfo.ShallSearchPhraseMetaInfo, DrabeTia.Core"),
                new JProperty("PhraseId", "195f1c9b-bd28-4e5f-984f-fd70290b2448"),
                new JProperty("Value", "shall"),
                new JProperty("MetaName", "ImportPhraseShall")
            },
            new JObject {
                new JProperty("$type", "DrabeTia.Core.Models.MetaInfo.ShallSearchPhraseMetaInfo, DrabeTia.Core"),
                new JProperty("PhraseId", "52d0025b-3154-4104-8232-fd4e0ed28934"),
                new JProperty("Value", "must"),
                new JProperty("MetaName", "ImportPhraseShall")
            },
            new JObject {
                new JProperty("$type", "DrabeTia.Core.Models.MetaInfo.ShallSearchPhraseMetaInfo, DrabeTia.Core"),
                new JProperty("PhraseId", "36c2f86f-e5fb-450d-bdc4-c9779fd855c7"),
                new JProperty("Value", "ska"),
                new JProperty("MetaName", "ImportPhraseShall")
            },
            new JObject {
                new JProperty("$type", "DrabeTia.Core.Models.MetaInfo.ShallSearchPhraseMetaInfo, DrabeTia.Core"),
                new JProperty("PhraseId", "24833ed6-a066-4a20-b0ef-e26b5a115cf2"),
                new JProperty("Value", "skall"),
                new JProperty("MetaName", "ImportPhraseShall")
            },
            new JObject {
                new JProperty("$type", "DrabeTia.Core.Models.MetaInfo.ShallSearchPhraseMetaInfo, DrabeTia.Core"),
                new JProperty("PhraseId", "5fa59718-427f-47a8-9904-204f15083fba"),
                new JProperty("Value", "måste"),
                new JProperty("MetaName", "ImportPhraseShall")
            },
            new JObject {
                new JProperty("$type", "DrabeTia.Core.Models.MetaInfo.ShallSearchPhraseMetaInfo, DrabeTia.Core"),
                new JProperty("PhraseId", "1d04b32f-c81b-4059-90f3-9c497f48618d"),
                new JProperty("Value", "behöver ha"),
                new JProperty("MetaName", "ImportPhraseShall")
            },
            new JObject {
                new JProperty("$type", "DrabeTia.Core.Models.MetaInfo.ShouldSearchPhraseMetaInfo, DrabeTia.Core"),
                new JProperty("PhraseId", "cb9a938b-a0e1-43f2-8add-dcf07ebb7ff8"),
                new JProperty("Value", "should"),
                new JProperty("MetaName", "ImportPhraseShould")
            },
            new JObject {
                new JProperty("$type", "DrabeTia.Core.Models.MetaInfo.ShouldSearchPhraseMetaInfo, DrabeTia.Core"),
                new JProperty("PhraseId", "f4fc8c5d-d21a-472a-b4ea-207148d3eb07"),
                new JProperty("Value", "bör"),
                new JProperty("MetaName", "ImportPhraseShould")
            },
            new JObject {
                new JProperty("$type", "DrabeTia.Core.Models.MetaInfo.ShouldSearchPhraseMetaInfo, DrabeTia.Core"),
                new JProperty("PhraseId", "5e6d967d-ee8d-43c3-8afe-c0196b240fab"),
                new JProperty("Value", "borde"),
                new JProperty("MetaName", "ImportPhraseShould")
            },
            new JObject {
                new JProperty("$type", "DrabeTia.Core.Models.MetaInfo.ShouldSearchPhraseMetaInfo, DrabeTia.Core"),
                new JProperty("PhraseId", "945da770-1b47-43f5-af9d-78bec20bc8e8"),
                new JProperty("Value", "helst"),
                new JProperty("MetaName", "ImportPhraseShould")
            },
            new JObject {
                new JProperty("$type", "DrabeTia.Core.Models.MetaInfo.ShouldSearchPhraseMetaInfo, DrabeTia.Core"),
                new JProperty("PhraseId", "454df8c0-cfdb-4493-917e-9d1052dbb547"),
                new JProperty("Value", "vore bra om"),
                new JProperty("MetaName", "ImportPhraseShould")
            },
            new JObject {
                new JProperty("$type", "DrabeTia.Core.Models.MetaInfo.ShouldSearchPhraseMetaInfo, DrabeTia.Core"),
                new JProperty("PhraseId", "b065d164-aa8b-4456-8f59-2d40a402c412"),
                new JProperty("Value", "vore önskvärt"),
                new JProperty("MetaName", "ImportPhraseShould")
            }
        );
    }
}
