/*
 * A phrase that also groups phrases by index; Count is excluded from JSON.
 */
using System.Collections;

namespace DrabeTia.Core.Interfaces;

public interface IPTPhraseGroupModel : IPTPhraseModel, ISoftDelete, IEnumerable
{
    [Newtonsoft.Json.JsonIgnore] int Count { get; }
    IPTPhraseModel this[int index] { get; }
}
