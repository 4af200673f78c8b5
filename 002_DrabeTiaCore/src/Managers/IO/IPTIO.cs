/*
 * Storage access for project data: open a storage path, read it as a JObject or a document model,
 * write models into it, and close it. It also checks, moves, deletes within a time limit and backs
 * up files. CanRead and CanWrite list the types handled.
 */
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Models;
using Newtonsoft.Json.Linq;
using DrabeTia.Core.Models.Old;

namespace DrabeTia.Core.Managers.IO;

public interface IPTIO : ISetRoot
{
    string ApplicationDataFolderPath { get; }

    List<Type> CanRead { get; }
    List<Type> CanWrite { get; }

    string? CurrentFile { get; }

    void OpenStorage(string aPath);

    void CloseStorage();

    Task<JObject> ReadFromStorage_JObject();

    Task<PTDocumentModel> ReadFromStorage_PTDocumentModel(PTProcurementProject? aProjectToAddTo = null);

    Task WriteToStorage(IPTModelBase anObject, string? aPathWithinStorage = null, bool appendFlag = false);

    Task WriteToStorage(IPTObjectBase p0);

    bool FileExists(string aFilePath);

    void MoveFile(string aFromFilePath, string aToFilePath, bool shouldOverwriteExistingFile = false);

    Task DeleteFileAsync(string aFilePath, int aMaxAllowedExecutionTimeSeconds);

    void CreateBackup(string aFilePath);
}
