/*
 * Wraps either a new exception of type T or a supplied exception in a PTException, together with a
 * localized message and optional format arguments. Each overload passes the Root last assigned
 * through the write-only setter.
 */
using System;
using DrabeTia.Core.Exceptions;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.Factories
{
    public class ExceptionFactory : IExceptionFactory
    {
        public IRoot Root { private get; set; }

        public PTException CreateException<T>(LocString aMessage) where T : Exception, new()
        {
            // The new() constraint guarantees a parameterless constructor for Activator. The
            // instance is only wrapped, never thrown.
            var exception = (Exception)(T)Activator.CreateInstance(typeof(T));
            return new PTException(Root, exception, aMessage);
        }

        public PTException CreateException<T>(LocString aMessage, params object[] someVarArgs) where T : Exception, new()
        {
            var exception = (Exception)(T)Activator.CreateInstance(typeof(T));
            return new PTException(Root, exception, aMessage, someVarArgs);
        }

        /// <summary>
        /// Nothing is constructed here; the caller's exception is wrapped as-is.
        /// </summary>
        public PTException CreateException(LocString aMessage, Exception innerException)
        {
            return new PTException(Root, innerException, aMessage);
        }

        public PTException CreateException(LocString aMessage, Exception innerException, params object[] someVarArgs)
        {
            return new PTException(Root, innerException, aMessage, someVarArgs);
        }
    }
}
