/*
 * A single "shall" phrase, a titled phrase with its own id.
 */
using Newtonsoft.Json;

namespace DrabeTia.Core.Models
{
    public class PTShallPhraseModel: PTPhraseModelBase
    {
        [JsonConstructor]
        public PTShallPhraseModel(string aTitle): base(aTitle)
        {
        }
    }
}
