/*
 * A single "should" phrase, a titled phrase with its own id.
 */
using Newtonsoft.Json;

namespace DrabeTia.Core.Models
{
    public class PTShouldPhraseModel: PTPhraseModelBase
    {
        [JsonConstructor]
        public PTShouldPhraseModel(string aTitle): base(aTitle)
        {
        }
    }
}
