/*
 * Legacy project root holding books and other nodes, name and tag mappings, a table of compliance
 * types keyed by string, and project-level defaults. GetBook and GetBookTitle walk the children
 * the same way, counting only requirement books, so one index selects both a book and its title.
 * GetComplianceType throws a PTException for a missing key instead of returning null. FilePath is
 * left out of JSON.
 */
using Newtonsoft.Json;
using DrabeTia.Core.Exceptions;
using DrabeTia.Core.Localization;
using System.Collections.Generic;
using static DrabeTia.Core.Localization.LocStrings;

namespace DrabeTia.Core.Models.Old
{
    public class PTProject : PTList<IPTObjectBase>
    {
        // Information defined by import documents

        public Dictionary<LocString, List<IPTObjectBase>> NameMappings { get; set; }
        public Dictionary<LocString, List<IPTObjectBase>> TagMappings { get; set; }
        public Dictionary<string, PTComplianceType> ComplianceTypes { get; set; }

        public string ProjectName { get; set; }
        public string DefaultShallComplianceKey { get; set; }
        public string DefaultShouldComplianceKey { get; set; }
        public bool IsPublicProcurement { get; set; } = false;
        public bool UseRaltevioInRfq { get; set; }
        public string AdditionalInfo { get; set; }



        [JsonIgnore]
        public string FilePath { get; set; }



        public PTProject() : base(EPtTypes.Project)
        {
            NameMappings = new Dictionary<LocString, List<IPTObjectBase>>();
            TagMappings = new Dictionary<LocString, List<IPTObjectBase>>();
            ComplianceTypes = new Dictionary<string, PTComplianceType>();
        }

        /// <summary>
        /// Counts only PTRequirementBook children; a negative index, or one at or past the book
        /// count, returns null.
        /// </summary>
        public PTRequirementBook GetBook(int anIndex)
        {
            var i = -1;
            foreach (var kvp in ListData)
            {
                if (kvp.Value is PTRequirementBook book)
                {
                    i++;
                    if (i == anIndex)
                    {
                        return book;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the child's key as the title. For example, children [("Intro", chapter), ("Book
        /// A", book)] with index 0 give "Book A". Returns null when no book has that position.
        /// </summary>
        public string GetBookTitle(int anIndex)
        {
            var i = -1;
            foreach (var kvp in ListData)
            {
                if (kvp.Value is PTRequirementBook)
                {
                    var result = kvp.Key;
                    i++;
                    if (i == anIndex)
                    {
                        return result;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A missing key throws PTException built from the unknown-compliance-type message and the
        /// key, so callers need not check for null; a null key makes TryGetValue throw
        /// ArgumentNullException.
        /// </summary>
        public PTComplianceType GetComplianceType(string aKey)
        {
            if (!ComplianceTypes.TryGetValue(aKey, out PTComplianceType complianceType))
            {
                throw new PTException(Exception_UnknownComplianceType, aKey);
            }
            return complianceType;
        }
    }
}
