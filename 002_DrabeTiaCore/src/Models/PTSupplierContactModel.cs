namespace DrabeTia.Core.Models
{
    /// <summary>
    /// A contact person at a supplier, held in PTCompanyInfoModel.SupplierContact. Its Type is
    /// always SupplierContact.
    /// </summary>
    public class PTSupplierContactModel
    {
        /// <summary>
        /// The type of this model as an <see cref="EPTTypes"/> value.
        /// </summary>
        public EPTTypes Type => EPTTypes.SupplierContact;

        /// <summary>
        /// The Supplier Position/Role for this contact person
        /// </summary>
        public SupplierPosition SupplierPosition { get; set; }

        /// <summary>
        /// Name of this contact person
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Title or position (at the tender submitter) of this contact person
        /// </summary>
        public string TitleOrPosition { get; set; }

        /// <summary>
        /// Phone number to this contact person
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Email to this contact person
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Address for this contact person
        /// </summary>
        public PTAddressModel Address { get; set; }
        /// <summary>
        /// Get-only: fixed by the constructor and never changed afterwards.
        /// </summary>
        public int PTUniqueID { get; }

        /// <summary>
        /// Created only inside the framework assembly, which supplies the id.
        /// </summary>
        internal PTSupplierContactModel(int id)
        {
            PTUniqueID = id;
        }
    }
}
