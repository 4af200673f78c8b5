/*
 * Demand snapshot list that can be built only inside this assembly, and is created with weight 0,
 * an internally set weight type and marked as not applicable.
 */
namespace DrabeTia.Core.Models
{
    public class PTDemandSnapshotsListModel 
        : PTListModelBase<PTDemandModel>
    {
        internal PTDemandSnapshotsListModel(int id) : base(EPTTypes.DemandSnapshotList, id)
        {
            Weight = 0.0;
            WeightType = EWeightType.InternallySet;
            IsApplicable = false;
        }
    }
}
