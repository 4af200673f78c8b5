/*
 * One company's list of responses, tagged with that company's id.
 */
using Newtonsoft.Json;

namespace DrabeTia.Core.Models
{
    public class PTRFQSingleCompanyResponseListModel
        : PTListModelBase<PTRFQResponseModel>
    {
        public int CompanyId { get; private set; }

        public PTRFQSingleCompanyResponseListModel(int anId, int aCompanyId)
            : base(EPTTypes.RFQSingleCompanyResponseList, anId)
        {
            CompanyId = aCompanyId;
        }

        /// <summary>
        /// Returns null for indexes at or past the end; for example, index 3 on a three-item list
        /// gives null. A negative index still throws from the list.
        /// </summary>
        public override PTRFQResponseModel this[int aResponseIndex]
        {
            get
            {
                if (aResponseIndex >= ListData.Count)
                {
                    return null;
                }
                return ListData[aResponseIndex];
            }
        }
    }
}
