/*
 * Reads a nullable bool as three states, with null meaning indeterminate, so callers can test one
 * state or a pair of states without checking HasValue themselves.
 */
using System.Runtime.CompilerServices;

namespace DrabeTia.Core.Helpers
{
    public static class NullableExtensions
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsTrue(this bool? aBoolean)
        {
            return aBoolean.HasValue && aBoolean.Value;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsFalse(this bool? aBoolean)
        {
            return aBoolean.HasValue && !aBoolean.Value;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsIndeterminate(this bool? aBoolean)
        {
            return !aBoolean.HasValue;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsTrueOrIndeterminate(this bool? aBoolean)
        {
            // Null counts as true here, so IsTrueOrIndeterminate(null) is true while IsTrue(null)
            // is false; IsFalseOrIndeterminate works the same way for false.
            return !aBoolean.HasValue || aBoolean.Value;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsFalseOrIndeterminate(this bool? aBoolean)
        {
            return !aBoolean.HasValue || !aBoolean.Value;
        }
    }
}
