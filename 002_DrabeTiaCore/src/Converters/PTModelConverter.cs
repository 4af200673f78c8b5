/*
 * Reads polymorphic project models from JSON. It picks the concrete class from a "Type"
 * discriminator, constructs it with the identifiers its constructor needs, and then lets the
 * serializer fill the remaining properties from the same object. Stubs written with "$ref" are
 * resolved through the serializer's reference resolver instead of being built. Writing is left to
 * Json.NET's default serialization.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrabeTia.Core.Models;
using System;
using System.Globalization;
using System.Reflection;

namespace DrabeTia.Core.Converters
{
    public class PTModelConverter : JsonConverter
    {
        private static readonly string PTObjectDeserializationError = "Unrecognised JsonToken when deserializing {0}";

        /// <summary>
        /// Returning false tells Json.NET not to call WriteJson, so normal serialization never
        /// reaches the throwing stub below.
        /// </summary>
        public override bool CanWrite => false;

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override object ReadJson(JsonReader aReader, Type anObjectType, object anExistingValue, JsonSerializer aSerializer)
        {
            if (aReader.TokenType == JsonToken.Null) { return null; }

            if (aReader.TokenType != JsonToken.StartObject)
            {
                throw new JsonException(string.Format(PTObjectDeserializationError, anObjectType));
            }

            // The whole object is loaded first so its properties can be inspected in any order and
            // later replayed into the new instance.
            var jObject = JObject.Load(aReader);
            if (jObject.ContainsKey("$ref"))
            {
                return aSerializer.ReferenceResolver.ResolveReference(aSerializer, jObject["$ref"].ToString());
            }

            EPTTypes ptType;
            if (jObject.ContainsKey("Type"))
            {
                // Converting through aSerializer keeps its settings; Json.NET accepts either the
                // enum's name or its numeric value here.
                ptType = jObject["Type"].ToObject<EPTTypes>(aSerializer);
            }
            else if (anObjectType == typeof(PTProcurementProject))
            {
                // Only a project root may omit "Type"; any other object without it is rejected.
                ptType = EPTTypes.Project;
            }
            else
            {
                throw new JsonException(string.Format(PTObjectDeserializationError, jObject));
            }

            // Missing identifiers default to 0 for PTUniqueID and -1 for CompanyId. CompanyId is
            // passed only to the three RFQ types whose constructors take it.
            var ptUniqueID = 0;
            if (jObject.ContainsKey("PTUniqueID"))
            {
                ptUniqueID = jObject["PTUniqueID"].ToObject<int>(aSerializer);
            }

            var companyId = -1;
            if (jObject.ContainsKey("CompanyId"))
            {
                companyId = jObject["CompanyId"].ToObject<int>(aSerializer);
            }

            object instance = null;
            switch (ptType)
            {
                case EPTTypes.Attachment: instance = new PTFileAttachmentModel(ptUniqueID); break;
                case EPTTypes.Chapter: instance = new PTChapterModel(ptUniqueID); break;
                case EPTTypes.CompanyInfo: instance = new PTCompanyInfoModel(ptUniqueID); break;
                case EPTTypes.Demand: instance = new PTDemandModel(ptUniqueID); break;
                case EPTTypes.DemandAndComplianceType: instance = new PTDemandAndComplianceType(ptUniqueID); break;
                case EPTTypes.DemandDocument:
                case EPTTypes.FunctionalDemandDocument:
                // All three document kinds share one class, told apart by ptType and created in
                // the current UI culture.
                case EPTTypes.PolicyDocument: instance = new PTDocumentModel(ptType, CultureInfo.CurrentUICulture, ptUniqueID); break;
                // A documents list is not created here. An existing PTDocumentsListModel supplied
                // by the caller is reused; if none is supplied, the method returns null without
                // populating anything.
                case EPTTypes.DocumentsList: instance = anExistingValue as PTDocumentsListModel; break;
                case EPTTypes.DemandSnapshotList: instance = new PTDemandSnapshotsListModel(ptUniqueID); break;
                case EPTTypes.FunctionalDemand: instance = new PTFunctionalDemandModel(ptUniqueID); break;
                case EPTTypes.FunctionalDemandSnapshotList: instance = new PTFunctionalDemandSnapshotsListModel(ptUniqueID); break;
                case EPTTypes.PriceArticleInfo: instance = new PTPriceArticleInfoModel(ptUniqueID); break;
                case EPTTypes.PriceList: instance = new PTPriceListModel(CultureInfo.CurrentUICulture, ptUniqueID); break;
                case EPTTypes.Project: instance = new PTProcurementProject(); break;
                case EPTTypes.RFQCompanyList: instance = new RFQCompanyListModel(ptUniqueID); break;
                case EPTTypes.RFQPriceArticleInfoResponseModel: instance = new PTRFQPriceArticleInfoResponseModel(ptUniqueID, companyId); break;
                case EPTTypes.RFQResponse: instance = new PTRFQResponseModel(ptUniqueID, companyId); break;
                case EPTTypes.RFQResponseList: instance = new PTRFQResponseListModel(ptUniqueID); break;
                case EPTTypes.RFQSingleCompanyResponseList: instance = new PTRFQSingleCompanyResponseListModel(ptUniqueID, companyId); break;
                case EPTTypes.SupplierContact: instance = new PTSupplierContactModel(ptUniqueID); break;
                default:
                    throw new ArgumentOutOfRangeException($"No suitable class found to instantiate {ptType}");
            }

            if (instance != null)
            {
                // Populate replays the loaded object onto the instance, so every property beyond
                // the constructor arguments comes from the JSON. For example,
                // {"Type":"Demand","PTUniqueID":7} builds PTDemandModel(7) and then fills in the
                // rest.
                aSerializer.Populate(jObject.CreateReader(), instance);
            }

            return instance;
        }

        public override bool CanConvert(Type anObjectType)
        {
            // Claims every IPTModelBase implementation, plus two concrete types that are listed
            // explicitly.
            return typeof(IPTModelBase).IsAssignableFrom(anObjectType)
                || anObjectType == typeof(PTProcurementProject)
                || anObjectType == typeof(PTSupplierContactModel);
        }
    }
}
