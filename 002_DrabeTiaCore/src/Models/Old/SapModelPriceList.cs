/*
 * Price list of these article records together with vendor info. The parameterless constructor
 * creates empty vendor info, and the other constructor stores the given instance, including null.
 */
namespace DrabeTia.Core.Models.Old
{
    public class SapModelPriceList : PTPriceList<SapArticleInfo>
    {
        public VendorInfo VendorInfoData { get; set; }
        public SapModelPriceList()
        {
            VendorInfoData = new VendorInfo();
        }
        public SapModelPriceList(VendorInfo vendorInfo)
        {
            this.VendorInfoData = vendorInfo;
        }
    }
}
