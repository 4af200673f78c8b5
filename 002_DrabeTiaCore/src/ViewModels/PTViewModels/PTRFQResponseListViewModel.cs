/*
 * Closes the generic response list over the plain types: per-company response lists, general
 * response view models and the base revision proxy.
 */
using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels;

public class PTRFQResponseListViewModel : PTRFQResponseListViewModel<PTRFQSingleCompanyResponseListViewModel, PTRFQResponseViewModel, 
    DrabeTia.Core.ViewModels.Proxies.PTRFQResponseRevisionProxy>
{
    public PTRFQResponseListViewModel(PTRFQResponseListModel aResponseList) : base(aResponseList)
    {
    }
}
