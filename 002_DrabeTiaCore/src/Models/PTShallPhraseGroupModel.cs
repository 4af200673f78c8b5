/*
 * A phrase group for "shall" phrases; its children may be any phrase model.
 */
using Newtonsoft.Json;

namespace DrabeTia.Core.Models
{
    public class PTShallPhraseGroupModel: PTPhraseGroupModelBase<PTPhraseModelBase>
    {
        [JsonConstructor]
        public PTShallPhraseGroupModel(string aTitle): base(aTitle)
        {
        }
    }
}
