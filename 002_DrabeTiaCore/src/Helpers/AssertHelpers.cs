/*
 * Builds a PTException from a localized message, optional format arguments and an optional inner
 * exception, and the Throw variants throw it. Every path goes through IRoot.GetRoot on the calling
 * object and then that root's ExceptionFactory, so the caller object decides which factory builds
 * the exception. The Ensure variants take the same arguments but only hand back the condition they
 * were given. Throw<E, TReturn> has a return type only so the call can sit where an expression is
 * required.
 */
using DrabeTia.Core.Exceptions;
using DrabeTia.Core.Models;

using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace DrabeTia.Core.Helpers
{
    public static class AssertHelpers
    {
        /// <summary>
        /// E is forwarded to the factory's generic CreateException. Whatever E is, the value handed
        /// back is typed PTException.
        /// </summary>
        public static PTException CreateException<E>(this object aCaller, LocString aMessage) where E : Exception, new() => IRoot.GetRoot(aCaller).ExceptionFactory.CreateException<E>(aMessage);
        public static PTException CreateException<E>(this object aCaller, LocString aMessage, params object[] someVarArgs) where E : Exception, new() => IRoot.GetRoot(aCaller).ExceptionFactory.CreateException<E>(aMessage, someVarArgs);

        /// <summary>
        /// These overloads take no type parameter, so the factory receives only the message, the
        /// inner exception and any format arguments.
        /// </summary>
        public static PTException CreateException(this object aCaller, LocString aMessage, Exception anInnerException) => IRoot.GetRoot(aCaller).ExceptionFactory.CreateException(aMessage, anInnerException);
        public static PTException CreateException(this object aCaller, LocString aMessage, Exception anInnerException, params object[] someVarArgs) => IRoot.GetRoot(aCaller).ExceptionFactory.CreateException(aMessage, anInnerException, someVarArgs);

        /// <summary>
        /// Returns aCondition exactly as passed, so the caller decides what happens when it is
        /// false, e.g. if (!this.Ensure&lt;E&gt;(ok, msg)) return;.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool Ensure<E>(this object aCaller, bool aCondition, LocString aMessage) where E : Exception, new()
        {
            return aCondition;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool Ensure<E>(this object aCaller, bool aCondition, LocString aMessage, params object[] someVarArgs) where E : Exception, new()
        {
            return aCondition;
        }        
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool Ensure<E>(this object aCaller, bool aCondition, LocString aMessage, Exception anInnerException) where E : Exception, new()
        {
            return aCondition;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool Ensure<E>(this object aCaller, bool aCondition, LocString aMessage, Exception anInnerException, params object[] someVarArgs) where E : Exception, new()
        {
            return aCondition;
        }

        /// <summary>
        /// [DoesNotReturn] lets nullable flow analysis treat code after the call as unreachable.
        /// The body throws whatever the factory built.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [DoesNotReturn]
        public static void Throw<E>(this object aCaller, LocString aMessage) where E : Exception, new()
        {
            throw CreateException<E>(aCaller, aMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [DoesNotReturn]
        public static void Throw<E>(this object aCaller, LocString aMessage, params object[] someVarArgs) where E : Exception, new()
        {
            throw CreateException<E>(aCaller, aMessage, someVarArgs);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [DoesNotReturn]
        public static void Throw<E>(this object aCaller, LocString aMessage, Exception anInnerException) where E : Exception, new()
        {
            throw CreateException(aCaller, aMessage, anInnerException);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [DoesNotReturn]
        public static void Throw<E>(this object aCaller, LocString aMessage, Exception anInnerException, params object[] someVarArgs) where E : Exception, new()
        {
            throw CreateException(aCaller, aMessage, anInnerException, someVarArgs);
        }

        /// <summary>
        /// TReturn is never produced. It lets the call stand where a value is expected, e.g. var
        /// item = found ?? this.Throw&lt;E, Item&gt;(msg);.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [DoesNotReturn]
        public static TReturn Throw<E, TReturn>(this object aCaller, LocString aMessage) where E : Exception, new()
        {
            throw CreateException<E>(aCaller, aMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [DoesNotReturn]
        public static TReturn Throw<E, TReturn>(this object aCaller, LocString aMessage, params object[] someVarArgs) where E : Exception, new()
        {
            throw CreateException<E>(aCaller, aMessage, someVarArgs);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [DoesNotReturn]
        public static TReturn Throw<E, TReturn>(this object aCaller, LocString aMessage, Exception anInnerException) where E : Exception, new()
        {
            throw CreateException(aCaller, aMessage, anInnerException);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [DoesNotReturn]
        public static TReturn Throw<E, TReturn>(this object aCaller, LocString aMessage, Exception anInnerException, params object[] someVarArgs) where E : Exception, new()
        {
            throw CreateException(aCaller, aMessage, anInnerException, someVarArgs);
        }
    }
}
