/*
 * Lets a collection of key/value pairs take the key and value as two arguments. This also enables
 * { k, v } collection initializers on pair lists.
 */
using DrabeTia.Core.Localization;

namespace DrabeTia.Core.Helpers
{
    public static class ICollectionExtensions
    {
        public static void Add<T1, T2>(this ICollection<KeyValuePair<T1, T2>> target, T1 item1, T2 item2)
        {
            if(target is null)
            {
                throw target.CreateException<ArgumentNullException>(LocStrings.Exception_NullReference);
            }
            target.Add(new KeyValuePair<T1, T2>(item1, item2));
        }
    }
}
