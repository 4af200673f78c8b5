/*
 * Model lookups shared across the application: by section number, company business ID, supplier
 * contact role and responding company ID. All but the container view model lookup may return null.
 * The root can only be set, not read, through this interface.
 */
using DrabeTia.Core.Models;
using DrabeTia.Core.ViewModels.PTViewModels;
using DrabeTia.Core.ViewModels;

namespace DrabeTia.Core.Helpers;

public interface IModelMethods
{
    IRoot Root { set; }

    IPTModelBase? GetPTModelBySectionNumber(IPTListModel aListModel, string aSectionNumber);

    PTContainerViewModel GetDocumentContainerViewModel(ViewModelBase aViewModel);

    string? GetBusinessId(PTCompanyInfoModel someCompanyInfo, EOrgNumType aType);

    PTSupplierContactModel? FindSupplierContact(PTCompanyInfoModel someCompanyInfo, SupplierPosition aSupplierPosition);

    PTCompanyInfoModel? GetRespondingCompanyById(PTProcurementProject aProject, int aCompanyId);
}
