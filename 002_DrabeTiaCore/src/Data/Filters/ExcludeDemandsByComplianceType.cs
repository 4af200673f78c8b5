/*
 * Votes to exclude demand view models whose compliance type equals the one given at construction.
 * For every other object it returns null, which leaves the decision to later filters in the chain.
 */
namespace DrabeTia.Core.Data.Filters;

public class ExcludeDemandsByComplianceType : Filter
{
    private Models.PTDemandAndComplianceType _complianceType;

    public ExcludeDemandsByComplianceType(Models.PTDemandAndComplianceType aComplianceType)
    {
        _complianceType = aComplianceType;
    }

    public override bool? ShouldInclude(in object anObject)
    {
        ViewModels.PTViewModels.PTDemandViewModel? item = anObject as ViewModels.PTViewModels.PTDemandViewModel;

        if (item != null && item.ComplianceType.Equals(_complianceType))
        {
            return false;
        }

        return null;
    }
}
