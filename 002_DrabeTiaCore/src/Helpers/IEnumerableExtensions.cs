/*
 * Gives untyped and generic sequences list-like queries: counting, emptiness, index checks,
 * type-filtered first and last lookup, search by predicate or equality, and access by position.
 * Each method walks the sequence with foreach from the start, so a call can cost a full pass and
 * re-enumerates lazy sources. Searches report a miss as -1 or default. Only AtIndex throws when
 * nothing is found, using the root's exception factory.
 */
using DrabeTia.Core.Localization;

using System.Collections;
using System.Runtime.CompilerServices;

namespace DrabeTia.Core.Helpers
{
    public static class IEnumerableExtensions
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int Count(this IEnumerable anIEnumerable)
        {
            int count = 0;
            foreach (var i in anIEnumerable) ++count;
            return count;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool Any(this IEnumerable aCollection)
        {
            foreach(var i in aCollection) return true;
            return false;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsEmpty(this IEnumerable aCollection) => !aCollection.Any();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsEmpty<TSource>(this IEnumerable<TSource> aCollection) => !aCollection.Any();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsNullOrEmpty<TSource>(this IEnumerable<TSource>? aCollection) => aCollection is null || aCollection.IsEmpty();

        /// <summary>
        /// Stops as soon as position anIndex is reached. For anIndex 2, a three-element sequence
        /// returns true at its third element, while a two-element one runs out and returns false.
        /// Null and negative indices are false.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsValidIndex(this IEnumerable aCollection, int anIndex)
        {
            if(aCollection is null || anIndex < 0)
            {
                return false;
            }
            int idx = 0;
            foreach (var i in aCollection) 
            { 
                if(anIndex <= idx)
                {
                    return true;
                }
                idx++;
            }
            return false;
        }

        /// <summary>
        /// Unlike the untyped overload, this compares against the full count rather than stopping
        /// early.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsValidIndex<T>(this IEnumerable<T> aCollection, int anIndex) => aCollection is not null && anIndex >= 0 && anIndex < aCollection.Count(); 

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int FindIndex<T>(this IEnumerable<T> aCollection, Predicate<T> aPredicate)
        { 
            int idx = 0;
            foreach (var i in aCollection) 
            { 
                if(aPredicate(i)) 
                { 
                    return idx; 
                } 
                idx++;
            }
            return -1; 
        }

        /// <summary>
        /// Each element is cast to TPredicate before the test. An element of another TCollection
        /// subtype therefore throws InvalidCastException instead of being skipped.
        /// </summary>
        public static int FindIndex<TCollection, TPredicate>(this IEnumerable<TCollection> aCollection, Predicate<TPredicate> aPredicate) where TPredicate : TCollection
        {
            int idx = 0;
            foreach (TCollection i in aCollection)
            {
                if (aPredicate((TPredicate)i))
                {
                    return idx;
                }
                idx++;
            }
            return -1;
        }

        /// <summary>
        /// Uses a type test, so null elements and elements of other types are passed over. With no
        /// match the result is default, which is null for references and zero for numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FindT? FirstOrDefaultT<FindT>(this IEnumerable someValues)
        {
            foreach (var val in someValues)
            {
                if (val is FindT found)
                {
                    return found;
                }
            }
            return default;
        }

        /// <summary>
        /// The first anOffset elements are skipped whatever their type: with offset 2 on [x, y, z],
        /// only z is tested. A zero or negative offset skips nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FindT? FirstOrDefaultT<FindT>(this IEnumerable someValues, int anOffset)
        {
            foreach (var val in someValues)
            {
                if (anOffset > 0)
                {
                    --anOffset;
                    continue;
                }

                if (val is FindT found)
                {
                    return found;
                }
            }
            return default;
        }

        /// <summary>
        /// Always walks to the end, keeping the latest match.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FindT? LastOrDefaultT<FindT>(this IEnumerable someValues)
        {
            FindT? lastFound = default;
            foreach (var val in someValues)
            {
                if (val is FindT found)
                {
                    lastFound = found;
                }
            }
            return lastFound;
        }

        /// <summary>
        /// Uses the element's own Equals to find the zero-based position of the first equal
        /// element, or -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int IndexOf(this IEnumerable someValues, object anObject)
        {
            int idx = 0;
            foreach(var val in someValues)
            {
                if (val.Equals(anObject))
                {
                    return idx;
                }
                ++idx;
            }

            return -1;
        }

        /// <summary>
        /// Counts anIndex down per element and returns when it reaches zero. A negative or
        /// too-large index never does, and the call ends in the ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static object AtIndex(this IEnumerable someValues, int anIndex)
        {
            foreach (var val in someValues)
            {
                if (anIndex == 0)
                {
                    return val;
                }
                --anIndex;
            }

            throw IRoot.GetRoot(someValues).CreateException<ArgumentOutOfRangeException>(LocStrings.Exception_InvalidArgument);
        }
    }
}
