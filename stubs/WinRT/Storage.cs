// Stands in for Windows.Storage (StorageFile, StorageFolder, ApplicationData, KnownFolders),
// Windows.ApplicationModel.Package and the System.IO storage extensions: real files and folders.
//   ms-appx:///x            = x in the program's folder (Package.Current.InstalledLocation)
//   ms-appdata:///local/x   = x in ApplicationData.Current.LocalFolder
// The app-data and known folders are folders under the one named by the environment variable
// QUADETIX_FOLDERS (default: <temp>/QuadetixFolders): LocalState, TempState, Pictures,
// RemovableDevices. They are made on first use.
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Storage
{
    public enum FileAccessMode { Read = 0, ReadWrite = 1 }
    public enum CreationCollisionOption { GenerateUniqueName = 0, ReplaceExisting = 1, FailIfExists = 2, OpenIfExists = 3 }

    public sealed class StorageFile
    {
        internal StorageFile(string path) { Path = global::System.IO.Path.GetFullPath(path); }
        public string Path { get; }
        public string Name => global::System.IO.Path.GetFileName(Path);
        public string DisplayName => global::System.IO.Path.GetFileNameWithoutExtension(Path);
        public string FileType => global::System.IO.Path.GetExtension(Path);

        public static IAsyncOperation<StorageFile> GetFileFromPathAsync(string path) => Task.Run(() =>
        {
            if (!File.Exists(path)) throw new FileNotFoundException("The system cannot find the file specified.", path);
            return new StorageFile(path);
        }).AsAsyncOperation();

        public static IAsyncOperation<StorageFile> GetFileFromApplicationUriAsync(Uri uri)
        {
            string rest = Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/');
            string root;
            if (uri.Scheme == "ms-appx")
                root = AppContext.BaseDirectory;
            else if (uri.Scheme == "ms-appdata" && rest.StartsWith("local/"))
            {
                root = ApplicationData.Current.LocalFolder.Path;
                rest = rest.Substring("local/".Length);
            }
            else if (uri.Scheme == "ms-appdata" && rest.StartsWith("temp/"))
            {
                root = ApplicationData.Current.TemporaryFolder.Path;
                rest = rest.Substring("temp/".Length);
            }
            else
                throw new ArgumentException("The parameter is incorrect.", nameof(uri));
            return GetFileFromPathAsync(global::System.IO.Path.Combine(root, rest));
        }

        public IAsyncOperation<IRandomAccessStream> OpenAsync(FileAccessMode accessMode) =>
            Task.FromResult<IRandomAccessStream>(new NetStream(accessMode == FileAccessMode.Read
                ? new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                : new FileStream(Path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))).AsAsyncOperation();

        public IAsyncOperation<IRandomAccessStreamWithContentType> OpenReadAsync() =>
            Task.FromResult<IRandomAccessStreamWithContentType>(new NetStream(
                new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), true, ContentTypeOf(FileType))).AsAsyncOperation();

        private static string ContentTypeOf(string ext)
        {
            switch (ext.ToLowerInvariant())
            {
                case ".bmp": return "image/bmp";
                case ".png": return "image/png";
                case ".jpg": case ".jpeg": return "image/jpeg";
                case ".gif": return "image/gif";
                default: return "application/octet-stream";
            }
        }
    }

    public sealed class StorageFolder
    {
        internal StorageFolder(string path) { Path = global::System.IO.Path.GetFullPath(path); }
        public string Path { get; }
        public string Name => global::System.IO.Path.GetFileName(Path.TrimEnd('/'));
        public string DisplayName => Name;

        public static IAsyncOperation<StorageFolder> GetFolderFromPathAsync(string path) => Task.Run(() =>
        {
            if (!Directory.Exists(path)) throw new FileNotFoundException("The system cannot find the file specified.", path);
            return new StorageFolder(path);
        }).AsAsyncOperation();

        public IAsyncOperation<StorageFile> GetFileAsync(string name) => StorageFile.GetFileFromPathAsync(global::System.IO.Path.Combine(Path, name));

        public IAsyncOperation<StorageFolder> GetFolderAsync(string name) => GetFolderFromPathAsync(global::System.IO.Path.Combine(Path, name));

        public IAsyncOperation<StorageFile> CreateFileAsync(string desiredName) => CreateFileAsync(desiredName, CreationCollisionOption.FailIfExists);

        public IAsyncOperation<StorageFile> CreateFileAsync(string desiredName, CreationCollisionOption options) => Task.Run(() =>
        {
            string path = global::System.IO.Path.Combine(Path, desiredName);
            bool exists = File.Exists(path);
            if (exists && options == CreationCollisionOption.FailIfExists)
                throw new IOException("Cannot create a file when that file already exists.");
            if (exists && options == CreationCollisionOption.GenerateUniqueName)
            {
                string stem = global::System.IO.Path.GetFileNameWithoutExtension(desiredName), ext = global::System.IO.Path.GetExtension(desiredName);
                for (int i = 2; File.Exists(path); i++)
                    path = global::System.IO.Path.Combine(Path, stem + " (" + i + ")" + ext);
                exists = false;
            }
            if (!exists || options == CreationCollisionOption.ReplaceExisting)
                File.WriteAllBytes(path, new byte[0]);
            return new StorageFile(path);
        }).AsAsyncOperation();

        public IAsyncOperation<StorageFolder> CreateFolderAsync(string desiredName) => CreateFolderAsync(desiredName, CreationCollisionOption.FailIfExists);

        public IAsyncOperation<StorageFolder> CreateFolderAsync(string desiredName, CreationCollisionOption options) => Task.Run(() =>
        {
            string path = global::System.IO.Path.Combine(Path, desiredName);
            if (Directory.Exists(path) && options == CreationCollisionOption.FailIfExists)
                throw new IOException("Cannot create a file when that file already exists.");
            // GenerateUniqueName and ReplaceExisting are not handled for folders in this stub: an
            // existing folder is returned as it is, where WinRT makes a new name or replaces the
            // folder.
            Directory.CreateDirectory(path);
            return new StorageFolder(path);
        }).AsAsyncOperation();

        /// <summary>A folder under the one named by QUADETIX_FOLDERS, made if missing.</summary>
        internal static StorageFolder Named(string name)
        {
            string root = Environment.GetEnvironmentVariable("QUADETIX_FOLDERS");
            if (string.IsNullOrEmpty(root))
                root = global::System.IO.Path.Combine(global::System.IO.Path.GetTempPath(), "QuadetixFolders");
            return new StorageFolder(Directory.CreateDirectory(global::System.IO.Path.Combine(root, name)).FullName);
        }
    }

    public sealed class ApplicationData
    {
        public static ApplicationData Current { get; } = new ApplicationData();
        public StorageFolder LocalFolder => StorageFolder.Named("LocalState");
        public StorageFolder TemporaryFolder => StorageFolder.Named("TempState");
    }

    public static class KnownFolders
    {
        public static StorageFolder PicturesLibrary => StorageFolder.Named("Pictures");
        public static StorageFolder RemovableDevices => StorageFolder.Named("RemovableDevices");
    }
}

namespace Windows.ApplicationModel
{
    public sealed class Package
    {
        public static Package Current { get; } = new Package();
        /// <summary>The program's folder.</summary>
        public Windows.Storage.StorageFolder InstalledLocation => new Windows.Storage.StorageFolder(AppContext.BaseDirectory);
    }
}

namespace System.IO
{
    using global::Windows.Storage;

    /// <summary>Stands in for System.IO.WindowsRuntimeStorageExtensions.</summary>
    public static class WindowsRuntimeStorageExtensions
    {
        public static Task<Stream> OpenStreamForReadAsync(this StorageFile file) =>
            Task.FromResult<Stream>(new FileStream(file.Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        public static Task<Stream> OpenStreamForWriteAsync(this StorageFile file) =>
            Task.FromResult<Stream>(new FileStream(file.Path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read));
    }
}
