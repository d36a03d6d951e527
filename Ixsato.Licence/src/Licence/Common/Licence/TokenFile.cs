/*
 * Keeps a token's state, type and value in an encrypted JSON file and in step with it. Save
 * serializes the object, encrypts it with Rijndael into a memory buffer and writes that over the
 * file; Load decrypts and deserializes a whole file. A running watcher reacts to create, change
 * and delete by reloading the file outside the lock, copying the fields in under the caller's lock
 * and raising a change with ChangeOrigin.File. All changes to the watcher and the fields happen
 * under the lock object passed to the constructor.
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
    public partial class TokenFile
    {
        #region Private Fields

        /// <summary>
        /// Comes from the caller and may be shared with other objects; deserialized instances leave
        /// it null.
        /// </summary>
        [NonSerialized]
        private object _Lock;

        /// <summary>
        /// FileInfo caches existence and size, which is why Reload calls Refresh before checking
        /// Exists.
        /// </summary>
        [NonSerialized]
        private readonly FileInfo _FileInfo;

        [NonSerialized]
        private FileSystemWatcher _FileSystemWatcher;

        #endregion

        #region Internal Fields

        private TokenState _TokenState;

        private TokenType _TokenType;

        private Token _Token;

        /// <summary>
        /// Subscribers of Changed; the NonSerialized attribute keeps delegates out of serialized
        /// data.
        /// </summary>
        [NonSerialized]
        private EventHandler _Changed;

        #endregion

        #region Constructors

        /// <summary>
        /// Reached only by the deserializer in Load, through AllowNonPublicDefaultConstructor; such
        /// an instance has no file or lock and just carries stored values.
        /// </summary>
        private TokenFile()
        {

        }

        public TokenFile(string filePath, object @lock)
        {
            _Lock = @lock;
            _FileInfo = new FileInfo(filePath);
        }

        #endregion

        #region Public Properties

        public TokenState TokenState
        {
            get { return _TokenState; }
            set { _TokenState = value; }
        }

        public TokenType TokenType
        {
            get { return _TokenType; }
            set { _TokenType = value; }
        }

        public Token Token
        {
            get { return _Token; }
            set { _Token = value; }
        }

        /// <summary>
        /// True exactly while a watcher exists, because stopping sets the field back to null.
        /// </summary>
        public bool FileWatcherIsStarted
        {
            get { return _FileSystemWatcher != null; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Tears down any previous watcher first so handlers are never subscribed twice. Reentering
        /// the same lock inside StopFileWatcher is allowed by Monitor. A path with a null
        /// DirectoryName throws ArgumentNullException.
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
        /// Sets access control first, then FileMode.Create replaces the old contents.
        /// FileShare.Read still lets Reload open the file, and with the watcher running the write
        /// can trigger its own reload and change event.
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
        /// Teardown without locking; the caller must already hold _Lock.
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
        /// Creates and subscribes a watcher without locking or stopping the old one. The caller
        /// must hold _Lock and clear any existing watcher first, or two stay subscribed.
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
        /// Yields null for a missing file and for any failure to open, decrypt or parse, so the
        /// handler treats an unreadable file the same as a deleted one.
        /// </summary>
        private TokenFile Reload()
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
        /// Two 16-byte GUID arrays give 32 bytes for the 256-bit key; Load and Save share it, so
        /// any change breaks reading files already written.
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
        /// Also 32 bytes, as the 256-bit BlockSize requires for the IV.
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
        /// File access happens before the lock is taken. When the reload gives null, the fields
        /// fall back to TokenState.Invalid, TokenType.Empty and a null Token, and the change is
        /// raised before the lock is released.
        /// </summary>
        private void FileWatcher_OnChanged(object sender, FileSystemEventArgs eventArgs)
        {
            var tokenFile = Reload();

            lock (_Lock)
            {
                _TokenState = tokenFile == null ? TokenState.Invalid : tokenFile.TokenState;
                _TokenType = tokenFile == null ? TokenType.Empty : tokenFile.TokenType;
                _Token = tokenFile?.Token;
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
        /// Buffers the whole input in memory, with capacity from stream.Length cast to int, then
        /// decrypts and parses the JSON from that buffer; decryption or JSON errors propagate as
        /// exceptions that Reload catches.
        /// </summary>
        private static TokenFile Load(Stream stream)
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
                        return JsonSerializer.Create(new JsonSerializerSettings { ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor }).Deserialize<TokenFile>(new JsonTextReader(new StreamReader(cryptoStream)));
                    }
                }
            }
        }

        /// <summary>
        /// The using block must close before ToArray: disposing the writer and CryptoStream writes
        /// the final padded block, and MemoryStream.ToArray remains valid after closing. The target
        /// stream then gets the ciphertext in one Write.
        /// </summary>
        private static void Save(Stream stream, TokenFile tokenFile)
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
                        serializer.Serialize(streamWriter, tokenFile);
                    }
                }

                var buffer = memoryStream.ToArray();
                stream.Write(buffer, 0, buffer.Length);
            }
        }
    }
}
