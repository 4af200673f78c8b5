/*
 * Presents an IList<TFrom> as an IList<TTo> without copying, where each TFrom is a TTo. Reads
 * widen elements to TTo, while writes and lookups narrow the argument back to TFrom with a cast.
 * Every change goes straight to BaseList, so the wrapper and the wrapped list show the same
 * contents. CastedEnumerator does the same widening for foreach.
 */
using System.Collections;

namespace DrabeTia.Core.Helpers
{
    public class CastedList<TTo, TFrom> : IList<TTo> where TFrom : TTo
    {
        public IList<TFrom> BaseList;
        public CastedList(IList<TFrom> baseList)
        {
            BaseList = baseList;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return BaseList.GetEnumerator();
        }

        public IEnumerator<TTo> GetEnumerator()
        {
            return new CastedEnumerator<TTo, TFrom>(BaseList.GetEnumerator());
        }

        public int Count => BaseList.Count;

        public bool IsReadOnly => BaseList.IsReadOnly;

        public void Add(TTo item)
        {
            BaseList.Add((TFrom)item); // InvalidCastException if types go bad
        }

        public void Clear()
        {
            BaseList.Clear();
        }

        /// <summary>
        /// A TTo that is not a TFrom makes this throw instead of reporting false. IndexOf and
        /// Remove behave the same way.
        /// </summary>
        public bool Contains(TTo item)
        {
            return BaseList.Contains((TFrom)item); // InvalidCastException if types go bad
        }

        public void CopyTo(TTo[] array, int arrayIndex)
        {
            // The array cast only works when the array passed in was created as TFrom[] or an
            // array of a subtype, through array covariance of reference types.
            BaseList.CopyTo((TFrom[])(object)array, arrayIndex); // InvalidCastException if types go bad
        }

        public bool Remove(TTo item)
        {
            return BaseList.Remove((TFrom)item); // InvalidCastException if types go bad
        }

        public TTo this[int index] { get => BaseList[index]; set => BaseList[index] = (TFrom)value; }

        public int IndexOf(TTo item)
        {
            return BaseList.IndexOf((TFrom)item); // InvalidCastException if types go bad
        }

        public void Insert(int index, TTo item)
        {
            BaseList.Insert(index, (TFrom)item); // InvalidCastException if types go bad
        }

        public void RemoveAt(int index)
        {
            BaseList.RemoveAt(index);
        }
    }

    public class CastedEnumerator<TTo, TFrom> : IEnumerator<TTo>
    {
        public IEnumerator<TFrom> BaseEnumerator;
        public CastedEnumerator(IEnumerator<TFrom> baseEnumerator)
        {
            BaseEnumerator = baseEnumerator;
        }


        public void Dispose()
        {
            BaseEnumerator.Dispose();
        }

        object IEnumerator.Current => BaseEnumerator.Current;

        public bool MoveNext()
        {
            return BaseEnumerator.MoveNext();
        }

        public void Reset()
        {
            BaseEnumerator.Reset();
        }

        /// <summary>
        /// The cast goes through object because the enumerator itself has no constraint relating
        /// TFrom to TTo.
        /// </summary>
        public TTo Current => (TTo)(object)BaseEnumerator.Current;
    }
}
