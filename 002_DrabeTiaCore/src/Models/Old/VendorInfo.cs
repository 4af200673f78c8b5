/*
 * Plain vendor header record made entirely of strings; even the change date is kept as text rather
 * than DateTime, so its format is whatever was assigned.
 */
using System;

namespace DrabeTia.Core.Models.Old
{
    public class VendorInfo
    {
        public String Vendor { get; set; }
        public String VendorName { get; set; }
        public String SalesPerson { get; set; }
        public String Description { get; set; }
        public String Agreement { get; set; }
        public String Currency { get; set; }
        public String DateChanged { get; set; }
        public String ChangedBy { get; set; }
        public String OurRef { get; set; }
        public String AchillesCode { get; set; }
    }
}
