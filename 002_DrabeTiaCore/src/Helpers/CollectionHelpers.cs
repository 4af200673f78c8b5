/*
 * Reads a step function from key/value pairs sorted by ascending key.
 */
namespace DrabeTia.Core.Helpers
{
    public static class CollectionHelpers
    {
        public static TValue GetRampValue<TBound, TValue>(in TBound aVariable, in List<KeyValuePair<TBound, TValue>> aRamp)
            where TBound : IComparable<TBound>
        {
            // Yields the last value whose key is at most aVariable, or else the first. With
            // (0,a),(10,b),(20,c), 15 gives b and -5 gives a.
            TValue value = aRamp[0].Value;

            for (int i = 1; i < aRamp.Count; i++)
            {
                KeyValuePair<TBound, TValue> pair = aRamp[i];
                if (pair.Key.CompareTo(aVariable) > 0)
                {
                    return value;
                }
                value = pair.Value;
            }

            return value;
        }
    }
}
