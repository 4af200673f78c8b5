/*
 * Model type tags stored in JSON by name through StringEnumConverter, so renaming a member changes
 * the stored text while reordering does not; Unknown comes first and is the default.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace DrabeTia.Core.Models;

[JsonConverter(typeof(StringEnumConverter))]
public enum EPTTypes
{
    Unknown,

    Attachment,
    Chapter,
    CompanyInfo,

    Demand,
    DemandAndComplianceType,
    DemandDocument,
    DemandSnapshotList,
    DocumentsList,

    FunctionalDemand,
    FunctionalDemandDocument,
    FunctionalDemandSnapshotList,

    PolicyDocument,

    PriceArticleInfo,
    PriceList,

    Project,

    RFQCompanyList,
    RFQPriceArticleInfoResponseModel,
    RFQResponse,
    RFQResponseList,
    RFQSingleCompanyResponseList,

    SupplierContact
}
