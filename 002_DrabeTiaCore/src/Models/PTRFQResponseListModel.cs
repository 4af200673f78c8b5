/*
 * List of per-company response lists, indexed by company and then by response within that company.
 */
using Newtonsoft.Json;
using DrabeTia.Core.Interfaces;
using System;

namespace DrabeTia.Core.Models
{
    public class PTRFQResponseListModel
        : PTListModelBase<PTRFQSingleCompanyResponseListModel>
    {
        public PTRFQResponseListModel(int id) : base(EPTTypes.RFQResponseList, id)
        {
        }

        [JsonIgnore]
        public override PTRFQSingleCompanyResponseListModel this[int aCompanyIndex]
        {
            get => ListData[aCompanyIndex];
        }

        /// <summary>
        /// Returns null when the company index is at or past the end, or when that company entry is
        /// null. A negative company index throws from the list, and the response index is passed to
        /// the company list's own indexer.
        /// </summary>
        [JsonIgnore]
        public PTRFQResponseModel this[int aCompanyIndex, int aResponseIndex]
        {
            get
            {
                if (aCompanyIndex >= ListData.Count)
                {
                    return null;
                }

                return ListData[aCompanyIndex]?[aResponseIndex];
            }
        }
    }
}
