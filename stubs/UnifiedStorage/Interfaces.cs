// Stand-in for UnifiedStorage's file system contracts: IFileSystem, IDirectory, IFile, FileAccessOption.
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace UnifiedStorage
{
    public enum FileAccessOption
    {
        WriteCreateOrOpen
    }

    public interface IFileSystem
    {
        Task<IDirectory> GetDirectoryFromPathAsync(string path);
    }

    public interface IDirectory
    {
        /// <summary>
        /// Creates the file in this directory, empty (an existing one is replaced).
        /// </summary>
        Task<IFile> CreateFileAsync(string name);
    }

    public interface IFile
    {
        string Path { get; }

        Task<Stream> OpenAsync(FileAccessOption option, CancellationToken cancellationToken);
    }
}
