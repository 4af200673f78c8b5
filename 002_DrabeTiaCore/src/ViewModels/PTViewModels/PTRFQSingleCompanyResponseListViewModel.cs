using DrabeTia.Core.Models;

namespace DrabeTia.Core.ViewModels.PTViewModels;

/// <summary>
/// View-model for responses from a single company to multiple versions of an RFQ.
/// </summary>
public class PTRFQSingleCompanyResponseListViewModel : PTRFQSingleCompanyResponseListViewModel<PTRFQResponseViewModel, 
    ViewModels.Proxies.PTRFQResponseRevisionProxy>
{
}
