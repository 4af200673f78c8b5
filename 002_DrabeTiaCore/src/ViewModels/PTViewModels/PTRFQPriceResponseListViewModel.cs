/*
 * Binds the generic response list to price-item types: per-company lists of price responses, each
 * revision wrapped by the price revision proxy.
 */
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels;

public class PTRFQPriceResponseListViewModel : PTRFQResponseListViewModel<PTRFQSingleCompanyPriceItemResponseListViewModel, PTRFQPriceArticleInfoResponseViewModel,
        DrabeTia.Core.ViewModels.Proxies.PTRFQPriceArticleInfoResponseRevisionProxy>
{
    public PTRFQPriceResponseListViewModel(PTRFQResponseListModel aResponseList) : base(aResponseList)
    {

    }
}
