/*
 * Keeps a user id and licence bytes in an encrypted JSON file and in step with it. Save serializes
 * the whole object, encrypts it with Rijndael into memory, then writes that over the file; Load
 * reverses the steps. While the watcher runs, every create, change or delete of the file reloads
 * it outside the lock, copies the values in under the lock and raises a change with
 * ChangeOrigin.File. The watcher and the values are only changed while holding the lock object
 * given to the constructor.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Principal;
using Ixsato.Licence.Services.Models;
using Newtonsoft.Json;

namespace Ixsato.Licence.Common.Licence
{
    [Serializable]
    public partial class LicenceFile
    {
        #region Private Fields

        /// <summary>
        /// Supplied by the caller, so several objects can share one lock; it stays null on
        /// instances built by the deserializer.
        /// </summary>
        [NonSerialized]
        private object _Lock;

        [NonSerialized]
        private readonly FileInfo _FileInfo;

        [NonSerialized]
        private FileSystemWatcher _FileSystemWatcher;

        #endregion

        #region Internal Fields

        private string _UserId;

        private byte[] _LicenceBuffer;

        [NonSerialized]
        private EventHandler _Changed;

        #endregion

        #region Constructors

        /// <summary>
        /// Load uses this through AllowNonPublicDefaultConstructor; such instances have no lock or
        /// file and only carry loaded values.
        /// </summary>
        private LicenceFile()
        {

        }

        public LicenceFile(string filePath, object @lock)
        {
            _Lock = @lock;
            _FileInfo = new FileInfo(filePath);
        }

        #endregion

        #region Public Properties

        public string UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        public byte[] LicenceBuffer
        {
            get { return _LicenceBuffer; }
            set { _LicenceBuffer = value; }
        }

        public bool FileWatcherIsStarted
        {
            get { return _FileSystemWatcher != null; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Stops any earlier watcher first, so only one is ever subscribed; the nested lock in
        /// StopFileWatcher works because Monitor locks are reentrant. If DirectoryName is null, as
        /// for a drive root, this throws ArgumentNullException.
        /// </summary>
        public void StartFileWatcher()
        {
            lock (_Lock)
            {
                StopFileWatcher();

                _FileSystemWatcher = new FileSystemWatcher(_FileInfo.DirectoryName ?? throw new ArgumentNullException(), _FileInfo.Name);
                _FileSystemWatcher.EnableRaisingEvents = true;
                _FileSystemWatcher.IncludeSubdirectories = false;
                _FileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName;
                _FileSystemWatcher.Filter = _FileInfo.Name;
                _FileSystemWatcher.Deleted += FileWatcher_OnChanged;
                _FileSystemWatcher.Created += FileWatcher_OnChanged;
                _FileSystemWatcher.Changed += FileWatcher_OnChanged;
            }
        }

        public void StopFileWatcher()
        {
            lock (_Lock)
            {
                if (_FileSystemWatcher != null)
                {
                    _FileSystemWatcher.Deleted -= FileWatcher_OnChanged;
                    _FileSystemWatcher.Created -= FileWatcher_OnChanged;
                    _FileSystemWatcher.Changed -= FileWatcher_OnChanged;
                    _FileSystemWatcher.Dispose();
                    _FileSystemWatcher = null;
                }
            }
        }

        /// <summary>
        /// Applies the access control before writing, then FileMode.Create truncates or creates the
        /// file; FileShare.Read lets Reload read at the same time. While the watcher runs, this
        /// write can itself raise watcher events and cause a reload.
        /// </summary>
        public void Save()
        {
            lock (_Lock)
            {
                _FileInfo.SetAccessControl(InitializeDirectorySecurity(_FileInfo.FullName));

                using (var stream = _FileInfo.Open(FileMode.Create, FileAccess.Write, FileShare.Read))
                {
                    Save(stream, this);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Same teardown as StopFileWatcher, but the caller must already hold _Lock.
        /// </summary>
        private void StopFileWatcherWithoutLock()
        {
            if (_FileSystemWatcher != null)
            {
                _FileSystemWatcher.Deleted -= FileWatcher_OnChanged;
                _FileSystemWatcher.Created -= FileWatcher_OnChanged;
                _FileSystemWatcher.Changed -= FileWatcher_OnChanged;
                _FileSystemWatcher.Dispose();
                _FileSystemWatcher = null;
            }
        }

        /// <summary>
        /// Same setup as StartFileWatcher without the lock or the earlier stop; the caller must
        /// hold _Lock and have stopped any existing watcher, otherwise the old one stays alive and
        /// subscribed.
        /// </summary>
        private void StartFileWatcherWithoutLock()
        {
            _FileSystemWatcher = new FileSystemWatcher(_FileInfo.DirectoryName ?? throw new ArgumentNullException(), _FileInfo.Name);
            _FileSystemWatcher.EnableRaisingEvents = true;
            _FileSystemWatcher.IncludeSubdirectories = false;
            _FileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName;
            _FileSystemWatcher.Filter = _FileInfo.Name;
            _FileSystemWatcher.Deleted += FileWatcher_OnChanged;
            _FileSystemWatcher.Created += FileWatcher_OnChanged;
            _FileSystemWatcher.Changed += FileWatcher_OnChanged;
        }

        /// <summary>
        /// Returns null both when the file is missing and when opening, decrypting or parsing
        /// fails, so callers cannot tell these cases apart. FileShare.ReadWrite allows the read
        /// while a writer still has the file open.
        /// </summary>
        private LicenceFile Reload()
        {
            _FileInfo.Refresh();

            if (!_FileInfo.Exists)
            {
                return null;
            }

            try
            {
                using (var stream = _FileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    return Load(stream);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Joins two 16-byte GUID arrays into 32 bytes, matching KeySize 256; Load and Save both
        /// call it, so changing it makes existing files unreadable.
        /// </summary>
        private static byte[] InitializeKey()
        {
            var guids = new[]
                        {
                            Guid.Parse("00000000-0000-0000-0000-000000000000"),
                            Guid.Parse("00000000-0000-0000-0000-000000000000")
                        };

            return guids.SelectMany(guid => guid.ToByteArray()).ToArray();
        }

        /// <summary>
        /// Also 2 × 16 = 32 bytes, which the 256-bit BlockSize requires of an IV.
        /// </summary>
        private static byte[] InitializeIv()
        {
            var guids = new[]
                        {
                            Guid.Parse("00000000-0000-0000-0000-000000000000"),
                            Guid.Parse("00000000-0000-0000-0000-000000000000")
                        };

            return guids.SelectMany(guid => guid.ToByteArray()).ToArray();
        }

        /// <summary>
        /// Reloads before taking the lock, so file I/O never blocks other holders. A null result
        /// clears UserId and LicenceBuffer, and the change is raised while the lock is still held.
        /// </summary>
        private void FileWatcher_OnChanged(object sender, FileSystemEventArgs eventArgs)
        {
            var licenceFile = Reload();

            lock (_Lock)
            {
                _UserId = licenceFile?.UserId;
                _LicenceBuffer = licenceFile?.LicenceBuffer;
                OnChanged(ChangeOrigin.File);
            }
        }

        #endregion

        #region Event Raising

        public event EventHandler Changed
        {
            add { _Changed += value; }
            remove { _Changed -= value; }
        }

        #endregion

        /// <summary>
        /// Copies the whole source into memory, sized by stream.Length cast to int, then decrypts
        /// and deserializes from that copy. A wrong key, bad padding or bad JSON throws here, and
        /// Reload turns that into null.
        /// </summary>
        private static LicenceFile Load(Stream stream)
        {
            using (var memoryStream = new MemoryStream((int)stream.Length))
            {
                stream.CopyTo(memoryStream);
                memoryStream.Position = 0;

                using (var rijndaelManaged = new RijndaelManaged { BlockSize = 256, KeySize = 256 })
                {
                    var decryptTransform = rijndaelManaged.CreateDecryptor(InitializeKey(), InitializeIv());
                    using (var cryptoStream = new CryptoStream(memoryStream, decryptTransform, CryptoStreamMode.Read))
                    {
                        return JsonSerializer.Create(new JsonSerializerSettings { ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor }).Deserialize<LicenceFile>(new JsonTextReader(new StreamReader(cryptoStream)));
                    }
                }
            }
        }

        /// <summary>
        /// Disposing the StreamWriter and CryptoStream flushes the last padded block into
        /// memoryStream, so the buffer is taken only after the using block; ToArray still works on
        /// a closed MemoryStream.
        /// </summary>
        private static void Save(Stream stream, LicenceFile licenceFile)
        {
            using (var memoryStream = new MemoryStream())
            {
                using (var rijndaelManaged = new RijndaelManaged { BlockSize = 256, KeySize = 256 })
                {
                    var encryptTransform = rijndaelManaged.CreateEncryptor(InitializeKey(), InitializeIv());
                    using (var cryptoStream = new CryptoStream(memoryStream, encryptTransform, CryptoStreamMode.Write))
                    using (var streamWriter = new StreamWriter(cryptoStream))
                    {
                        var serializer = JsonSerializer.Create();
                        serializer.Serialize(streamWriter, licenceFile);
                    }
                }

                var buffer = memoryStream.ToArray();
                stream.Write(buffer, 0, buffer.Length);
            }
        }
    }
}
