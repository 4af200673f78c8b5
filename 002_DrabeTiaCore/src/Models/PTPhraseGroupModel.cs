/*
 * A concrete phrase group that can hold any PTPhraseModelBase, including nested groups.
 */
using Newtonsoft.Json;
using DrabeTia.Core.Interfaces;

namespace DrabeTia.Core.Models;

public class PTPhraseGroupModel: PTPhraseGroupModelBase<PTPhraseModelBase>
{
    [JsonConstructor]
    public PTPhraseGroupModel(string aTitle): base(aTitle)
    {
    }
}
