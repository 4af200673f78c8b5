/*
 * Extra IList operations: a cast view, front insertion, find-or-add, copying, wrap-around
 * indexing, popping from either end, and removal by predicate. AtWrappedIndex, PopBack and
 * PopFront raise an ArgumentOutOfRangeException from the root's exception factory on empty input.
 * The RemoveAndGet overloads lock on the list instance itself.
 */
using DrabeTia.Core.Localization;

using System.Collections.Generic;

namespace DrabeTia.Core.Helpers
{
    public static class ListExtensions
    {
        /// <summary>
        /// Returns a live wrapper, not a copy, so edits through either list show in the other.
        /// </summary>
        public static IList<TTo> CastList<TFrom, TTo>(this IList<TFrom> aList) where TFrom : TTo 
        {
            return new CastedList<TTo, TFrom>(aList);
        }

        public static void AddFront<TSource>(this IList<TSource> aCollection, TSource anItem)
        {
            if (aCollection.IsEmpty())
            {
                aCollection.Add(anItem);
                return;
            }

            aCollection.Insert(0, anItem);
        }

        /// <summary>
        /// aGetItem runs only when no element matches. The new item is appended and returned, and
        /// if it satisfies aPredicate, later calls find it instead of adding again.
        /// </summary>
        public static T FindOrAdd<T>(this IList<T> aList, Predicate<T> aPredicate, Func<T> aGetItem)
        {
            foreach (T item in aList)
            {
                if (aPredicate(item))
                {
                    return item;
                }
            }

            T val = aGetItem();
            aList.Add(val);
            return val;
        }

        /// <summary>
        /// Shallow copy: the new list holds the same element references.
        /// </summary>
        public static List<TSource> Copy<TSource>(this List<TSource> aCollection) => new(aCollection);

        public static T AtWrappedIndex<T>(this IList<T> aList, int anIndex)
        {
            int count = aList.Count;
            if(count == 0)
            {
                throw IRoot.GetRoot(aList).CreateException<ArgumentOutOfRangeException>(LocStrings.Exception_InvalidArgument);
            }

            // The double modulo maps any int into 0..count-1, because C# % keeps the sign of the
            // left operand. With count 5, -1 gives 4 and 7 gives 2.
            anIndex = ((anIndex % count) + count) % count;
            return aList[anIndex];
        }

        public static T PopBack<T>(this IList<T> aList)
        {
            if(aList.IsNullOrEmpty())
            {
                throw aList.CreateException<ArgumentOutOfRangeException>(LocStrings.Exception_InvalidArgument);
            }

            T val = aList.Last();
            aList.RemoveAt(aList.Count - 1);
            return val;
        }

        public static T PopFront<T>(this IList<T> aList)
        {
            if (aList.IsNullOrEmpty())
            {
                throw aList.CreateException<ArgumentOutOfRangeException>(LocStrings.Exception_InvalidArgument);
            }

            T val = aList.First();
            aList.RemoveAt(0);
            return val;
        }

        /// <summary>
        /// Removes only the first match. The loop returns right after RemoveAt, so the count taken
        /// beforehand never goes stale.
        /// </summary>
        public static bool Remove<T>(this IList<T> aList, Predicate<T> aPredicate) 
        {
            int count = aList.Count();
            for (int i = 0; i < count; i++)
            {
                if (aPredicate(aList[i]))
                {
                    aList.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        public static T RemoveAndGet<T>(this IList<T> aList, int anIndex)
        {
            // The lock only excludes other code that also locks this same list object.
            lock(aList)
            {
                T val = aList[anIndex];
                aList.RemoveAt(anIndex);
                return val;
            }
        }

        public static T RemoveAndGet<T>(this IList<T> aList, Predicate<T> aPredicate)
        {
            lock (aList)
            {
                for (int i = 0; i < aList.Count; i++)
                {
                    T val = aList[i];
                    if (aPredicate(val))
                    {
                        aList.RemoveAt(i);
                        return val;
                    }
                }
            }

            // With no match the result is default(T). For reference types that is null, which
            // cannot be told apart from a stored null.
            return default;
        }
    }
}
