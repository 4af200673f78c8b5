/*
 * Votes to exclude demand view models that match the given compliance type and also have an
 * ancestor of type T. Any other object, including a matching demand with no such ancestor, gets
 * null, so later filters decide.
 */
namespace DrabeTia.Core.Data.Filters;

using ViewModels.PTViewModels;

public class ExcludeDemandsByComplianceTypeAndIsDescendantOfType<T> : Filter where T:class
{
    private Models.PTDemandAndComplianceType _complianceType;

    public ExcludeDemandsByComplianceTypeAndIsDescendantOfType(Models.PTDemandAndComplianceType aComplianceType)
    {
        _complianceType = aComplianceType;
    }

    public override bool? ShouldInclude(in object anObject)
    {
        PTDemandViewModel? item = anObject as PTDemandViewModel;

        if (item != null && item.ComplianceType.Equals(_complianceType) && item.FindAncestor<T>() != null)
        {
            return false;
        }

        return null;
    }
}
