namespace DrabeTia.Core.Models
{
    /// <summary>
    /// Represents an Organization Number belonging to a <see cref="PTCompanyInfoModel"/> instance.
    /// </summary>
    public class PTOrgNumModel
    {
        /// <summary>
        /// The type of Organization Number, such as Swedish, Danish, etc.
        /// </summary>
        public EOrgNumType Type { get; set; }

        /// <summary>
        /// The Identification of the company in the form or string.
        /// </summary>
        public string CompanyID { get; set; }
    }
}
