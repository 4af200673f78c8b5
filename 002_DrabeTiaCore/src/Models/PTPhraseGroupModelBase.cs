/*
 * Turns a phrase model into an ordered, indexable and enumerable container of child phrases backed
 * by ListData. Because it derives from PTPhraseModelBase, every group also has a title and id, and
 * can sit inside another group.
 */
using Newtonsoft.Json;
using DrabeTia.Core.Interfaces;
using System.Collections;
using System.Collections.Generic;

namespace DrabeTia.Core.Models;

public abstract class PTPhraseGroupModelBase<ObjectType>: PTPhraseModelBase, IPTPhraseGroupModel, IEnumerable<ObjectType>
where ObjectType: IPTPhraseModel
{
    /// <summary>
    /// The property is get-only, so Newtonsoft.Json fills this existing list on load instead of
    /// replacing it; Order 999 writes it after the other properties.
    /// </summary>
    [JsonPropertyAttribute(Order = 999)]
    public List<ObjectType> ListData { get;  } = new List<ObjectType>();

    /// <summary>
    /// An out-of-range index throws from List&lt;T&gt;.
    /// </summary>
    public virtual ObjectType this[int anIndex] => ListData[anIndex];

    /// <summary>
    /// Forwards to the typed indexer; the IPTPhraseModel constraint lets the element be returned as
    /// the interface.
    /// </summary>
    IPTPhraseModel IPTPhraseGroupModel.this[int index] => this[index];

    /// <summary>
    /// Derived from ListData, so it is left out of JSON.
    /// </summary>
    [JsonIgnore]
    public int Count => ListData.Count;

    [JsonConstructor]
    protected PTPhraseGroupModelBase(string aTitle) : base(aTitle)
    {
    }

    public IEnumerator<ObjectType> GetEnumerator()
    {
        return ListData.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
