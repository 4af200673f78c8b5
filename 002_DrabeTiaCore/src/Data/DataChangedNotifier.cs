/*
 * Provides one shared NoValue instance; the private constructor prevents creating any other.
 */
namespace DrabeTia.Core.Data;

public sealed class DataChangedNotifier
{
    private DataChangedNotifier()
    {
    }

    public static readonly DataChangedNotifier NoValue = new DataChangedNotifier();
}
