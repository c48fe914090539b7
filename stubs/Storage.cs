// Stand-in for Microsoft.Xna.Framework.Storage, the XNA storage device, which MonoGame does not
// have. The one device is a folder on disk: the folder named by the environment variable
// TORROVO_STORAGE, or else "torrovo" under the user's data folder. A container is a sub-folder of
// it, and the container's files are real files there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageDevice
    {
        static readonly List<StorageResult> pendingSelectors = new List<StorageResult>();
        readonly string folder;

        StorageDevice(string folder)
        {
            this.folder = folder;
        }

        public bool IsConnected
        {
            get { return Directory.Exists(folder); }
        }

        /// <summary>
        /// Opens the device selector; it stays pending until the GamerServicesComponent's next
        /// Update completes it with the one device.
        /// </summary>
        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            StorageResult result = new StorageResult(callback, state);
            lock (pendingSelectors)
                pendingSelectors.Add(result);
            return result;
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)((StorageResult)result).Value;
        }

        internal static void CompletePendingSelectors()
        {
            StorageResult[] ready;
            lock (pendingSelectors)
            {
                ready = pendingSelectors.ToArray();
                pendingSelectors.Clear();
            }
            string folder = Environment.GetEnvironmentVariable("TORROVO_STORAGE");
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "torrovo");
            Directory.CreateDirectory(folder);
            foreach (StorageResult result in ready)
                result.Complete(new StorageDevice(folder));
        }

        /// <summary>Opens the container at once: the sub-folder named displayName.</summary>
        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            StorageResult result = new StorageResult(callback, state);
            result.Complete(new StorageContainer(Path.Combine(folder, displayName)));
            return result;
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return (StorageContainer)((StorageResult)result).Value;
        }
    }

    public sealed class StorageContainer : IDisposable
    {
        readonly string folder;

        internal StorageContainer(string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
        }

        public bool FileExists(string file)
        {
            return File.Exists(Path.Combine(folder, file));
        }

        public void DeleteFile(string file)
        {
            File.Delete(Path.Combine(folder, file));
        }

        public Stream CreateFile(string file)
        {
            return File.Create(Path.Combine(folder, file));
        }

        public Stream OpenFile(string file, FileMode mode)
        {
            return File.Open(Path.Combine(folder, file), mode);
        }

        /// <summary>Files are written straight to disk, so there is nothing left to commit.</summary>
        public void Dispose()
        {
        }
    }

    sealed class StorageResult : IAsyncResult
    {
        readonly AsyncCallback callback;
        readonly ManualResetEvent done = new ManualResetEvent(false);

        internal StorageResult(AsyncCallback callback, object state)
        {
            this.callback = callback;
            AsyncState = state;
        }

        internal object Value { get; private set; }

        public object AsyncState { get; }

        public WaitHandle AsyncWaitHandle
        {
            get { return done; }
        }

        public bool CompletedSynchronously
        {
            get { return false; }
        }

        public bool IsCompleted { get; private set; }

        internal void Complete(object value)
        {
            Value = value;
            IsCompleted = true;
            done.Set();
            if (callback != null)
                callback(this);
        }
    }
}
