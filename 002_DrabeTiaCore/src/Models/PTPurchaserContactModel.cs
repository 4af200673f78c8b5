namespace DrabeTia.Core.Models
{
    /// <summary>
    /// Contact on the purchasing side. Unlike supplier contacts it has no id or type, and Address
    /// may be null.
    /// </summary>
    public class PTPurchaserContactModel
    {
        /// <summary>
        /// The name of director of procurement
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// The phone number of director of procurement
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// The email of director of procurement
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// The address of director of procurement
        /// </summary>
        public PTAddressModel Address { get; set; }
    }
}
