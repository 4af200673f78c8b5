/*
 * List of responding company records, created with the given id.
 */
namespace DrabeTia.Core.Models
{
    public class RFQCompanyListModel
        : PTListModelBase<PTCompanyInfoModel>
    {
        public RFQCompanyListModel(int anId)
            : base(EPTTypes.RFQCompanyList, anId)
        {
        }
    }
}
