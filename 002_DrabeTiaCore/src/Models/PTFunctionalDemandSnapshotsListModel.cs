/*
 * Functional demand snapshot list that can be built only inside this assembly, and is created with
 * weight 0, an internally set weight type and marked as not applicable.
 */
namespace DrabeTia.Core.Models
{
    public class PTFunctionalDemandSnapshotsListModel 
        : PTListModelBase<PTFunctionalDemandModel>
    {
        internal PTFunctionalDemandSnapshotsListModel(int id) : base(EPTTypes.FunctionalDemandSnapshotList, id)
        {
            Weight = 0.0;
            WeightType = EWeightType.InternallySet;
            IsApplicable = false;
        }
    }
}
