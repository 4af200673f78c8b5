using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace DrabeTia.Core.Models
{
    public class PTObservableCollection<T> : ObservableCollection<T>
    {
        public PTObservableCollection()
            : base()
        {
        }

        public PTObservableCollection(IEnumerable<T> collection)
            : base(collection)
        {
        }

        public PTObservableCollection(List<T> collection)
            : base(collection)
        {
        }

        protected override void ClearItems()
        {
            // An empty collection raises no events at all.
            if (Count == 0)
                return;

            // Copied before clearing. After the base's Reset event, a Remove event lists these
            // items from index 0.
            PTObservableCollection<T> oldItems = new PTObservableCollection<T>(this);
            base.ClearItems();
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, oldItems, 0));
        }
    }
}
