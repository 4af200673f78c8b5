/*
 * Holds an inclusive Min/Max pair of a value type and checks whether a value lies between them.
 */
using System;
using System.Collections.Generic;

namespace DrabeTia.Core.Types
{
    public struct TRange<T> where T : struct, IComparable, IFormattable, IConvertible, IComparable<T>, IEquatable<T>
    {
        public T Min { get; set; }
        public T Max { get; set; }

        public TRange(T aMin, T aMax)
        {
            Min = aMin;
            Max = aMax;
        }

        /// <summary>
        /// Both ends count as inside: for (1, 5), 1 and 5 pass while 0 and 6 fail. If Min exceeds
        /// Max, no value passes.
        /// </summary>
        public readonly bool IsInRange(T aValue)
        {
            if(Comparer<T>.Default.Compare(aValue, Min) < 0)
            {
                return false;
            }

            if (Comparer<T>.Default.Compare(aValue, Max) > 0)
            {
                return false;
            }

            return true;
        }
    }
}
