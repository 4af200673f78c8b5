/*
 * Forces a view to re-run its filter once. Adding and then removing a pass-through filter inside
 * DeferRefresh leaves Filter as it was and refreshes when the scope ends.
 */
using System.ComponentModel;

namespace DrabeTia.Core.Helpers
{
    public static class CollectionViewHelpers
    {
        public static void SafeRefresh(this ICollectionView aCollectionView)
        {
            bool fakeFilter(object anObject) => true;

            using (aCollectionView.DeferRefresh())
            {
                aCollectionView.Filter += fakeFilter;
                aCollectionView.Filter -= fakeFilter;
            }
        }
    }
}
