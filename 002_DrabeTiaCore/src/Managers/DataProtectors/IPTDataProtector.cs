/*
 * Initialized with the root, then stores strings and UTC dates by key; reads may return null, and
 * DeferSaving returns an IDisposable.
 */
namespace DrabeTia.Core.Managers.DataProtectors;

public interface IPTDataProtector
{
    void Init(IRoot aRoot);

    string? ReadString(string aKey);

    void WriteString(string aKey, string aValue);

    DateTime? ReadUtcDateTime(string aKey);

    void WriteUtcDateTime(string aKey, DateTime aValue);

    void DeleteData(string aKey);
    
    IDisposable DeferSaving();
}
