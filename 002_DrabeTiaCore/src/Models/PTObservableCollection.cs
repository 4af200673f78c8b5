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

            // Items are removed one at a time from the end, each raising a single-item Remove
            // event, before the base's Reset event.
            for (int i = Count - 1; i >= 0; i--)
                RemoveItem(i);
            base.ClearItems();
        }
    }
}
