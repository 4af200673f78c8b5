/*
 * Single query that returns a string of machine properties from the platform.
 */
namespace DrabeTia.Core.Helpers;

public interface IPTPlatformManager
{
    string GetUniqueMachinePropertiesString();
}
