/*
 * Builds PTException instances from localized messages. The generic overloads take the exception
 * type as a T with a parameterless constructor, while the others wrap a given inner exception. The
 * params overloads add extra arguments.
 */
using DrabeTia.Core.Exceptions;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.Factories;

public interface IExceptionFactory
{
    IRoot Root { set; }

    PTException CreateException<T>(LocString aMessage) where T : Exception, new();
    PTException CreateException<T>(LocString aMessage, params object[] someVarArgs) where T : Exception, new();
    PTException CreateException(LocString aMessage, Exception innerException);
    PTException CreateException(LocString aMessage, Exception innerException, params object[] someVarArgs);
}
