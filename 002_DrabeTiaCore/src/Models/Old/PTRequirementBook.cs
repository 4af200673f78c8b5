/*
 * Legacy requirement book container with its own name and tag mappings. Both mappings are created
 * empty in the constructor and are get-only, so entries can be added but the dictionaries cannot
 * be replaced.
 */
using System.Collections.Generic;

namespace DrabeTia.Core.Models.Old
{
    public class PTRequirementBook : PTList<IPTObjectBase>
    {
        public PTRequirementBook() : base(EPtTypes.RequirementBook)
        {
            NameMappings = new Dictionary<LocString, List<IPTObjectBase>>();
            TagMappings = new Dictionary<LocString, List<IPTObjectBase>>();
        }
        public Dictionary<LocString, List<IPTObjectBase>> NameMappings { get; }
        public Dictionary<LocString, List<IPTObjectBase>> TagMappings { get; }
    }
}
