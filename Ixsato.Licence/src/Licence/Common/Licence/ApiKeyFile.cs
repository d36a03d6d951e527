/*
 * Keeps an API key's name, key and admin flag in memory and mirrors them to an XML file. Every
 * property read and write runs under a lock object supplied by the caller. A setter stores the
 * value and, once the watcher has been started, rewrites the whole file. The watcher in turn
 * notices created or changed files at the path, waits until the file can be opened, reloads the
 * three values and raises Changed. Before StartFileWatcher is called, setters change memory only.
 */
using Ixsato.Licence.Database.Models;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Serialization;

namespace Ixsato.Licence.Common.Licence
{
    [Serializable]
    public class ApiKeyFile
    {
        /// <summary>
        /// Caller-owned lock guarding every field here. It is reentrant, so Serialize can read the
        /// locked properties while a setter already holds it.
        /// </summary>
        [NonSerialized]
        object _lock;

        // File Reading
        [NonSerialized]
        FileInfo _fileInfo;

        [NonSerialized]
        FileSystemWatcher _fileWatcher;

        /// <summary>
        /// These three are the only fields kept by binary serialization, and the only values
        /// written to the file.
        /// </summary>
        string _name;
        string _privateApiKey;
        bool _adminCreated;

        [NonSerialized]
        EventHandler _changed;

        // Private default constructor for Serialization
        ApiKeyFile() { }

        public ApiKeyFile(string filePath, object @lock)
        {
            _fileInfo = new FileInfo(filePath);
            _lock = @lock;
        }

        public string Name {
            get
            {
                lock (_lock)
                    return _name;
            }
            set
            {
                lock (_lock)
                {
                    _name = value;
                    Serialize();
                }
            }
        }
        public string ApiKey {
            get
            {
                lock (_lock)
                    return _privateApiKey;
            }
            set
            {
                lock (_lock)
                {
                    _privateApiKey = value;
                    Serialize();
                }
            }
        }
        public bool AdminCreated
        {
            get
            {
                lock (_lock)
                    return _adminCreated;
            }
            set
            {
                lock (_lock)
                {
                    _adminCreated = value;
                    Serialize();
                }
            }
        }

        /// <summary>
        /// Stays true after StopFileWatcher, which only disables events, so setters keep writing
        /// the file.
        /// </summary>
        public bool FileWatcherIsStarted => _fileWatcher != null;

        public void StartFileWatcher()
        {
            lock (_lock)
            {
                // The watcher needs an existing directory, so it is created first; Create does
                // nothing if the directory already exists.
                _fileInfo.Directory.Create();

                _fileWatcher = new FileSystemWatcher(
                    _fileInfo.DirectoryName,
                    _fileInfo.Name
                );

                _fileWatcher.Created += OnFileChanged;
                _fileWatcher.Changed += OnFileChanged;

                _fileWatcher.EnableRaisingEvents = true;
            }
        }
        public void StopFileWatcher()
        {
            lock (_lock)
            {
                _fileWatcher.EnableRaisingEvents = false;
            }
        }
        /// <summary>
        /// Only the path used for reading and writing changes. A running watcher keeps watching the
        /// old folder and name, and OnFileChanged then drops those events by its path check.
        /// </summary>
        public void SetFilePath(string filepath)
        {
            lock (_lock)
                _fileInfo = new FileInfo(filepath);
        }

        /// <summary>
        /// Rebuilds an ApiKey from the current values and overwrites the file as UTF-8 without a
        /// byte order mark. Such a write can itself raise the watcher's events, which reloads the
        /// same values and fires Changed.
        /// </summary>
        void Serialize()
        {
            if (!FileWatcherIsStarted) return;
            ApiKey apiKey = new ApiKey()
            {
                Name = Name,
                Key = ApiKey,
                AdminCreated = AdminCreated
            };
            var settings = new XmlWriterSettings()
            {
                Encoding = new System.Text.UTF8Encoding(encoderShouldEmitUTF8Identifier: false)
            };
            XmlSerializer serializer = new XmlSerializer(typeof(ApiKey));
            using (var stream = new StreamWriter(_fileInfo.FullName))
            using (var writer = XmlWriter.Create(stream, settings))
            {
                serializer.Serialize(writer, apiKey);
            }
        }

        /// <summary>
        /// Assigns fields directly rather than through the setters, so loading does not write the
        /// file back. Callers must hold the lock.
        /// </summary>
        void Deserialize()
        {

            ApiKey apiKey;

            using (var stream = _fileInfo.OpenRead())
                apiKey = GetApiKey(stream);

            _name = apiKey.Name;
            _privateApiKey = apiKey.Key;
            _adminCreated = apiKey.AdminCreated;
        }

        void OnFileChanged(object s, FileSystemEventArgs e)
        {
            if (e.FullPath != _fileInfo.FullName)
                return;

            // Polls once a second, with no upper limit, until the writer has released the file,
            // and only then reads it under the lock.
            while (true)
            {
                try
                {
                    _fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite).Dispose();
                    break;
                }
                catch (IOException)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }

            lock (_lock)
            {
                Deserialize();
                // Handlers run while the lock is still held.
                _changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler Changed
        {
            add
            {
                lock (_lock)
                    _changed += value;
            }

            remove
            {
                lock (_lock)
                    _changed -= value;
            }
        }
        static ApiKey GetApiKey(Stream stream)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ApiKey));
            return (ApiKey)serializer.Deserialize(stream);
        }
    }
}
