namespace DrabeTia.Core.Models
{
    /// <summary>
    /// Free-text address. ZipCode is a string so leading zeros, spaces and letters are preserved.
    /// </summary>
    public class PTAddressModel
    {
        /// <summary>
        /// The address line 1
        /// </summary>
        public string Address1 { get; set; }

        /// <summary>
        /// The address line 2
        /// </summary>
        public string Address2 { get; set; }

        /// <summary>
        /// The address ZIP code string
        /// </summary>
        public string ZipCode { get; set; }

        /// <summary>
        /// The city string
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// The country string
        /// </summary>
        public string Country { get; set; }
    }
}
