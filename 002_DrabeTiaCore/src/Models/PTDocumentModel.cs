using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json.Serialization;

namespace DrabeTia.Core.Models
{
    /// <summary>
    /// Represents a document inside a <see cref="PTListModelBase{T}"/>. All instances contain a certain
    /// <see cref="EPTTypes"/> value that may be checked for validation and ensuring that the expected
    /// instance is processed. Use the getters <see cref="IsDemandDocument"/> and <see cref="IsPriceList"/>
    /// to determine what the document order of this model instance contains.
    /// </summary>
    public class PTDocumentModel : PTListModelBase<IPTModelBase>
    {
        /// <summary>
        /// Stored in UTC. Convert to local time before display.
        /// </summary>
        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
        /// <summary>
        /// These JsonIgnore attributes come from System.Text.Json.Serialization. They apply to that
        /// serializer, not to Newtonsoft.Json.
        /// </summary>
        [JsonIgnore]
        public bool IsDemandDocument => Type == EPTTypes.DemandDocument;
        [JsonIgnore]
        public bool IsFunctionalDemandDocument => Type == EPTTypes.FunctionalDemandDocument;
        [JsonIgnore]
        public bool IsPolicyDocument => Type == EPTTypes.PolicyDocument;
        [JsonIgnore]
        public bool IsPriceList => Type == EPTTypes.PriceList;
        public CultureInfo DocumentCulture { get; set; }
        /// <summary>
        /// Get-only and created in the constructor, so dates are only ever appended in place.
        /// </summary>
        public List<DateTime> ModificationDates { get; }

        /// <summary>
        /// The base Type is set from aDocumentType. The Is* flags compare against it, so exactly
        /// one of them is true only for those four kinds.
        /// </summary>
        internal PTDocumentModel(EPTTypes aDocumentType, CultureInfo aDocumentCulture, int anId) : base(aDocumentType, anId)
        {
            DocumentCulture = aDocumentCulture;
            ModificationDates = new List<DateTime>();
        }
    }
}
