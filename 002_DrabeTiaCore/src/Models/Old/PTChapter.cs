/*
 * Legacy chapter container of mixed nodes, starting as not mandatory, with weight 1 and implicit
 * recalculation.
 */
namespace DrabeTia.Core.Models.Old
{
    public class PTChapter : PTList<IPTObjectBase>
    {
        public PTChapter() : base(EPtTypes.Chapter)
        {
            this.Mandatory = false;
            this.Weight = 1.0;
            this.WeightRecalculation = EWeightRecalculation.Implicit;
        }
    }
}
