/*
 * A phrase group for "should" phrases; its children may be any phrase model.
 */
using Newtonsoft.Json;

namespace DrabeTia.Core.Models
{
    public class PTShouldPhraseGroupModel: PTPhraseGroupModelBase<PTPhraseModelBase>
    {
        [JsonConstructor]
        public PTShouldPhraseGroupModel(string aTitle): base(aTitle)
        {
        }
    }
}
