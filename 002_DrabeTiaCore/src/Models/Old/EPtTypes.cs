using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace DrabeTia.Core.Models.Old;

/// <summary>
/// This is the older type set, kept separate from EPTTypes, and stored by name.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum EPtTypes
{
    Appendix, //mark that this is to be used in functional product demands.
    Attachment,
    AttachmentList,
    Chapter,
    Comment,
    CommentList,
    Compliance,
    ComplianceList,
    Demand,
    FunctionalDemand,
    FunctionalDemandDocument,
    Project,
    PriceArticleInfo,
    PriceList,
    RequirementBook //mark that this is to be used in functional product demands.
}
