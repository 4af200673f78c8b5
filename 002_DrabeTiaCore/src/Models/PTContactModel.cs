using Newtonsoft.Json;

namespace DrabeTia.Core.Models
{
    /// <summary>
    /// Represents a contact within a <see cref="PTCompanyInfoModel"/>.
    /// </summary>
    [JsonObject(IsReference = true)]
    public class PTContactModel
    {
        /// <summary>
        /// The full name of the contact.
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// The initials of the contact if they're available.
        /// </summary>
        public string Initials { get; set; }

        /// <summary>
        /// A reference to the <see cref="PTCompanyInfoModel"/> we are a part of.
        /// </summary>
        public PTCompanyInfoModel Company { get; set; }
    }
}
