/*
 * Phrase identity and title, serialized by reference through Newtonsoft's IsReference setting.
 */
using Newtonsoft.Json;

namespace DrabeTia.Core.Interfaces;

[JsonObject(IsReference = true)]
public interface IPTPhraseModel : ISoftDelete
{
    Guid Id { get; }
    string Title { get; }
    bool IsReadonly { get; }
}
