/*
 * Each call receives the instigating item; DeferFlatHierarchyRefresh returns an IDisposable scope.
 */
using System.ComponentModel;

namespace DrabeTia.Core.Interfaces;

public interface IPTFlatHierarchyOwner<T> where T : class
{
    public ICollectionView GetFilteredView(T anInstigator);

    void NotifyFlatHierarchyPropertyChanged(T anInstigator);

    IDisposable DeferFlatHierarchyRefresh(T anInstigator);
}
