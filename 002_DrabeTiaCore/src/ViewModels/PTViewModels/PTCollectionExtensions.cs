/*
 * Depth-first, pre-order search for a view model by PTUniqueID through nested containers,
 * returning the first match or null.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DrabeTia.Core.ViewModels.PTViewModels
{
    public static class PTCollectionExtensions
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PTViewModelBase FindItemById(this IEnumerable<PTViewModelBase> aCollection, int anId)
        {
            if (aCollection == null)
                return null;

            foreach (var item in aCollection)
            {
                if (item.PTUniqueID == anId)
                    return item;

                // A container's own id is compared before its children's, so it wins over
                // descendants. Items is skipped via ?. when null.
                if (!(item is PTContainerViewModel container))
                    continue;

                PTViewModelBase result = container.Items?.FindItemById(anId);
                if (result != null)
                    return result;
            }

            return null;
        }
    }
}
