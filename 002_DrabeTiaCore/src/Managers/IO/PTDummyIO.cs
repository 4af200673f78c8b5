/*
 * Keeps one FileStream open on a chosen path and reads or writes whole JSON documents through it
 * on a Task.Run thread. OpenStorage must run first: it opens or creates the file and records its
 * path, and CloseStorage or Dispose releases it. Each read rewinds to position 0, and project
 * writes empty the file first. Readers and writers wrap the shared stream with leaveOpen, so
 * disposing them leaves it usable. Typed reads and writes go through the root's JsonSerializer,
 * while SaveProjectAsync serializes through PTJsonConvert.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using DrabeTia.Core.Data;
using DrabeTia.Core.Exceptions;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Helpers.Json;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.Models.Old;
using DrabeTia.Core.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrabeTia.Core.Managers.IO
{
    public class PTDummyIO : IPTProjectIO
    {
        /// <summary>
        /// Set only through the write-only Root property. It supplies the serializer, the builder
        /// and the exception context for the calls below.
        /// </summary>
        private IRoot          _root;
        /// <summary>
        /// Null whenever no storage is open. OpenStorage rejects a second open while this is set,
        /// and the reads and writes all work on this one stream.
        /// </summary>
        private FileStream     _fileStream;
        /// <summary>
        /// Starts empty and is reset to null by CloseStorage. CurrentFile hides it whenever no
        /// stream is open.
        /// </summary>
        private string         _filePath = string.Empty;
        //-------------------------------------------------
        
        public         IRoot  Root
        {
            set => _root = value;
        }
        #region IPTIO implementation
        public string       ApplicationDataFolderPath => AssertHelpers.Throw<NotImplementedException, string>(_root, LocStrings.Exception_NotImplemented);
        /// <summary>
        /// A new list is built on every access, so a caller that changes it does not affect later
        /// results.
        /// </summary>
        public List<Type>   CanRead           => new List<Type>() {typeof(PTProcurementProject), typeof(AppSettings)};
        public List<Type>   CanWrite          => new List<Type>() {typeof(PTProcurementProject), typeof(AppSettings)};
        
        /// <summary> The file currently interfaced with.   *Not thread-safe* </summary>
        public string              CurrentFile      
        { 
            get 
            {
                // Testing the stream rather than the path means an instance that was never opened,
                // or was closed, reports null.
                if(_fileStream == null) return null;
                return _filePath; 
            }
        }
        
        public uint LatestProjectVersion => 0;
        /// <param name="aPath"> The path of the file. </param>
        public void OpenStorage(string aPath)
        {
            // Reports an already open stream through AssertHelpers.Throw, passing the current path
            // as the message argument.
            if(_fileStream != null) AssertHelpers.Throw<IOException>(_root, LocStrings.Exception_FileStreamAlreadyOpened, _filePath);
            try
            {
                // OpenOrCreate creates a missing file. ReadWrite serves both reads and truncating
                // writes, and FileShare.Read lets others read but not write while the stream is
                // held. The final true asks for asynchronous I/O with a 4096-byte buffer.
                _fileStream = new FileStream(aPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read, 4096, true);
                // The path is recorded only after the stream opened, so a failed open leaves both
                // fields as they were.
                _filePath = aPath;
            }
            catch(Exception e)
            {
                // Exceptions already of the program's own type pass through without a second
                // wrapper.
                if(e is PTException) throw;
                // The usual file-opening failures are wrapped in a PTException that gets a
                // localized message and the original exception. Anything else is rethrown
                // unchanged.
                if(e is ArgumentNullException || 
                   e is ArgumentException      || 
                   e is IOException            || 
                   e is FileNotFoundException  || 
                   e is SecurityException      || 
                   e is DirectoryNotFoundException||
                   e is UnauthorizedAccessException || 
                   e is PathTooLongException)
                {
                    throw new PTException(_root, e, LocStrings.Exception_CouldNotOpenFileStream);
                }
                throw;
            }
        }
        public void CloseStorage()
        {
            if(_fileStream!=null)
            {
                // Close releases the file handle. Clearing both fields lets OpenStorage run again
                // and makes CurrentFile report null.
                _fileStream.Close();
                _fileStream = null;
                _filePath   = null;
            }
        }
        public async Task<JObject> ReadFromStorage_JObject()
        {
            return await Task.Run( ()=> {
                
                // Rewinding is needed because the stream is shared and an earlier read or write
                // leaves its position elsewhere.
                _fileStream.Position = 0;
                JObject theJson = null;
          
                // leaveOpen keeps the shared FileStream open after the JsonTextReader disposes its
                // StreamReader, and the true lets a byte-order mark pick the encoding.
                using(JsonTextReader jsonReader = new JsonTextReader(new StreamReader(_fileStream, Encoding.UTF8, true, -1, leaveOpen:true)))
                {
                    // JObject.Load expects an object as the first token, so an empty file or a
                    // top-level array raises a JsonReaderException.
                    theJson = JObject.Load(jsonReader);
                }
          
                return theJson;
            });
        }
        public string GetApplicationVersion_PTProcurementProject(JObject                     someJsonData) { throw  AssertHelpers.CreateException<NotImplementedException>(_root, LocStrings.Exception_NotImplemented ); }
        public bool   IsNewerApplicationVersionRequired_PTProcurementProject(JObject someJsonData) { throw  AssertHelpers.CreateException<NotImplementedException>(_root, LocStrings.Exception_NotImplemented ); }
        public bool   IsMigrationRequired_PTProcurementProject(JObject someJsonData)               { throw  AssertHelpers.CreateException<NotImplementedException>(_root, LocStrings.Exception_NotImplemented ); }
        public Task<PTProcurementProject> ReadFromJObject_PTProcurementProject(JObject someJsonData) { throw AssertHelpers.CreateException<NotImplementedException>(_root, LocStrings.Exception_NotImplemented); }
        public async Task<PTProcurementProject> ReadFromStorage_PTProcurementProject()
        {
            return await Task.Run( ()=> {
                
                _fileStream.Position = 0;
                PTProcurementProject theProject = null;
          
                using(JsonTextReader jsonReader = new JsonTextReader(new StreamReader(_fileStream, Encoding.UTF8, true, -1, leaveOpen:true)))
                {
                    theProject = _root.JsonSerializer.Deserialize<PTProcurementProject>(jsonReader);
                    // The project remembers the path it was read from. A null result, such as from
                    // a file holding only null, is returned without a path.
                    if(theProject!=null) theProject.FilePath = _filePath;
                }
          
                return theProject;
            });
        }
        /// <summary>  Read from the configured/assigned storage </summary>
        public async Task<PTDocumentModel> ReadFromStorage_PTDocumentModel(PTProcurementProject aProjectToAddTo=null)
        {
            return await Task.Run( ()=> {
                
                _fileStream.Position = 0;
                PTDocumentModel theDocument = null;
          
                using(JsonTextReader jsonReader = new JsonTextReader(new StreamReader(_fileStream, Encoding.UTF8, true, -1, leaveOpen:true)))
                {
                    theDocument = _root.JsonSerializer.Deserialize<PTDocumentModel>(jsonReader);
                    // The document is attached only when it was read and a target project was
                    // given. It is returned either way.
                    if(theDocument!=null && aProjectToAddTo!=null)
                    {
                        _root.PTBuilder.AddToProject_DocumentOrPriceList(ref aProjectToAddTo, theDocument);
                    }
                }
          
                return theDocument;
            });
        }
        
        /// <summary>  Write to the configured/assigned storage </summary>
        public async Task WriteToStorage(IPTModelBase anObject, string aPathWithinStorage, bool appendFlag=false)
        {
            await Task.Run( ()=> {
                
                // Without appendFlag the file is emptied first. With it, the JSON is written at
                // the stream's current position.
                if(!appendFlag) _fileStream.SetLength(0);
                // The final true keeps the shared stream open. Flush pushes the buffered JSON into
                // the FileStream before the writer is disposed.
                using(JsonTextWriter jsonWriter = new JsonTextWriter(new StreamWriter(_fileStream, Encoding.UTF8, -1, true)))
                {
                    _root.JsonSerializer.Serialize(jsonWriter, anObject);
                    jsonWriter.Flush();
                }
                
                return;
            });
        }
        /// <summary>  Write to the configured/assigned storage </summary>
        public async Task WriteToStorage(PTProcurementProject anObject)
        {
            await Task.Run( ()=> {
                 
                // Always truncates, so afterwards the file holds only this project's JSON.
                _fileStream.SetLength(0);
                using(JsonTextWriter jsonWriter = new JsonTextWriter(new StreamWriter(_fileStream, Encoding.UTF8, -1, true)))
                {
                    _root.JsonSerializer.Serialize(jsonWriter, anObject);
                    jsonWriter.Flush();
                }
                
                return;
            });
        }
        /// <summary>  Write to the configured/assigned storage </summary>
        public async Task WriteToStorage(IPTObjectBase anObject)
        {
            await Task.Delay(0);
        }
        
        /// <summary>
        /// Settings are neither loaded nor saved here: loading yields null and saving completes at
        /// once.
        /// </summary>
        public IAppSettings LoadAppSettings()                               { return null; }
        public Task         SaveAppSettingsAsync(IAppSettings someSettings) { return Task.CompletedTask; }
        public Task<SaveResult> TrySaveAppSettingsAsync(IAppSettings someSettings) => throw AssertHelpers.CreateException<NotImplementedException>(_root, LocStrings.Exception_NotImplemented);
        
        public async Task SaveProjectAsync(PTProcurementProject aProject, bool shouldCallBackupLogic)
        {
            await Task.Run( ()=> {
            
                // Serializing before the truncation below means a serialization failure leaves the
                // existing file contents in place.
                var projectContentAsJson = PTJsonConvert.SerializeObject(aProject);
                if(shouldCallBackupLogic)
                {
                    // The backup step gets the open file's path and runs before the file is
                    // emptied.
                    CreateBackup(CurrentFile);
                }
                // Empties the file and writes the whole text. Disposing the writer flushes it
                // while leaving the stream open.
                _fileStream.SetLength(0);
                using (StreamWriter writer = new StreamWriter(_fileStream, Encoding.UTF8, bufferSize: -1, leaveOpen: true))
                {
                    writer.Write(projectContentAsJson);
                }
            
                return;
            
            });
        }
        #endregion IPTIO implementation
        #region IPTLocalIO implementation (extended)
        
        /// <summary>
        /// Does nothing.
        /// </summary>
        public Task CreateNewProjectFileAction(System.Windows.Input.ICommand anOnCreateCommand) { return Task.CompletedTask; }

        /// <summary>
        /// Does nothing.
        /// </summary>
        public Task    OpenProjectFileAction(    Action<string> anOnOpenAction    ) { return Task.CompletedTask; }
        
        #endregion IPTLocalIO implementation (extended)
        
        #region Backup
        public void CreateBackup(string aFilePath)
        {
            _root.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_NotImplemented);
        }
        #endregion Backup
        
        #region IDisposable Support
        public void Dispose()
        {
            // Only an open stream is closed, so Dispose may run repeatedly or without any earlier
            // OpenStorage.
            if(_fileStream    != null) CloseStorage();
        }
        #endregion IDisposable Support
        
        #region FileOrFolderExists Interface
        public bool    FileExists(   string aFilePath) { return  AssertHelpers.Throw<ArgumentException, bool>(_root, LocStrings.Exception_NotImplemented); }
        public void    MoveFile(     string aFromFilePath, string aToFilePath, bool shouldOverwriteExistingFile=false) { AssertHelpers.Throw<ArgumentException>(_root, LocStrings.Exception_NotImplemented); }
        public Task    DeleteFileAsync(string aFilePath, int aMaxAllowedExecutionTimeSeconds=5) => AssertHelpers.Throw<ArgumentException, Task>(_root, LocStrings.Exception_NotImplemented);
        
        #endregion FileOrFolderExists
        
    }
}
