using System.Collections.Generic;
using System.Collections.Specialized;

namespace DrabeTia.Core.Models
{
    /// <summary>
    /// A dictionary that raises CollectionChanged with its entries as KeyValuePair items.
    /// </summary>
    public class PTObservableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, INotifyCollectionChanged
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public new void Add(TKey aKey, TValue aValue)
        {
            base.Add(aKey, aValue);
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, new KeyValuePair<TKey, TValue>(aKey, aValue)));
        }

        public new void Clear()
        {
            // As in PTObservableCollection: an empty dictionary raises nothing, otherwise the
            // cleared entries are listed in a Remove event.
            if (Count == 0)
                return;

            var oldItems = new List<KeyValuePair<TKey, TValue>>(this);
            base.Clear();
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, oldItems, 0));
        }
    }
}
