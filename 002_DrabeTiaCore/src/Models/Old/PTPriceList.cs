/*
 * Legacy price list, typed as PriceList, whose items must be PTPriceArticleInfo or a subtype of
 * it.
 */
namespace DrabeTia.Core.Models.Old
{
    public class PTPriceList<TArticleInfo> 
        : PTList<TArticleInfo> where TArticleInfo : PTPriceArticleInfo
    {
        public PTPriceList() : base(EPtTypes.PriceList)
        {
        }
    }
}
