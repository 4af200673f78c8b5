using System.Collections;
using DrabeTia.Core.Interfaces;

namespace DrabeTia.Core.Models;

/// <summary>
/// A list of models of a give model type, or of mixed model types, do note that a mixed type model will open up models that are not supported by all
/// the supported managers so caution must be taken if mixed model types are used
/// </summary>
public interface IPTListModel : IPTModelBase, IEnumerable
{
    /// <summary>
    /// Mixed model types are allowed, so check Type before handling an item.
    /// </summary>
    int Count { get; }
    IPTModelBase this[int index] { get; }
}
