// Stand-in for the XNA 4.0 Microsoft.Xna.Framework.Storage namespace (StorageDevice,
// StorageContainer), not the real library: MonoGame does not ship it. It has only the members the
// game calls. There is no device selector: every operation completes at once, and a container is
// the folder <LocalApplicationData>/<container name> (created on open), so what one run writes the
// next run reads. On Linux .NET takes LocalApplicationData from XDG_DATA_HOME (default
// ~/.local/share), so setting that variable moves the saves.
using System;
using System.IO;
using System.Threading;

namespace Microsoft.Xna.Framework.Storage
{
    /// <summary>
    /// The user's storage. Selecting and opening complete synchronously; the results are already
    /// completed, and their wait handles are signalled.
    /// </summary>
    public sealed class StorageDevice
    {
        private StorageDevice()
        {
        }

        public static IAsyncResult BeginShowSelector(AsyncCallback callback, object state)
        {
            return CompletedResult.Complete(new StorageDevice(), callback, state);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)((CompletedResult)result).Value;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            return CompletedResult.Complete(displayName, callback, state);
        }

        /// <summary>
        /// Opens (and creates if needed) the folder of the container named in BeginOpenContainer.
        /// </summary>
        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            string displayName = (string)((CompletedResult)result).Value;
            string baseFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            string folder = Path.Combine(baseFolder, displayName);
            Directory.CreateDirectory(folder);
            return new StorageContainer(folder);
        }

        /// <summary>
        /// An operation that has already completed; each one owns its wait handle, because callers
        /// close it.
        /// </summary>
        private sealed class CompletedResult : IAsyncResult
        {
            public object Value;
            private object asyncState;
            private WaitHandle waitHandle = new ManualResetEvent(true);

            public static CompletedResult Complete(object value, AsyncCallback callback, object state)
            {
                CompletedResult result = new CompletedResult();
                result.Value = value;
                result.asyncState = state;
                if (callback != null)
                    callback(result);
                return result;
            }

            public object AsyncState { get { return asyncState; } }
            public WaitHandle AsyncWaitHandle { get { return waitHandle; } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }

    /// <summary>
    /// One container: a folder on disk. File names are relative to that folder.
    /// </summary>
    public sealed class StorageContainer : IDisposable
    {
        private string folder;

        internal StorageContainer(string folder)
        {
            this.folder = folder;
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

        public Stream OpenFile(string file, FileMode fileMode)
        {
            return File.Open(Path.Combine(folder, file), fileMode);
        }

        /// <summary>
        /// Files are written through their own streams, so there is nothing left to commit.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
