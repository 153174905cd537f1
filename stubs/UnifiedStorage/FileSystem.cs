// Stand-in for UnifiedStorage's platform file system: real folders and files through System.IO.
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace UnifiedStorage
{
    public class FileSystem : IFileSystem
    {
        public Task<IDirectory> GetDirectoryFromPathAsync(string path)
        {
            if (!Directory.Exists(path))
            {
                throw new DirectoryNotFoundException($"Directory {path} does not exist.");
            }

            return Task.FromResult<IDirectory>(new FileSystemDirectory(Path.GetFullPath(path)));
        }

        private class FileSystemDirectory : IDirectory
        {
            public FileSystemDirectory(string path)
            {
                Path = path;
            }

            private string Path { get; }

            public Task<IFile> CreateFileAsync(string name)
            {
                string path = System.IO.Path.Combine(Path, name);
                File.Create(path).Dispose();
                return Task.FromResult<IFile>(new FileSystemFile(path));
            }
        }

        private class FileSystemFile : IFile
        {
            public FileSystemFile(string path)
            {
                Path = path;
            }

            public string Path { get; }

            public Task<Stream> OpenAsync(FileAccessOption option, CancellationToken cancellationToken)
            {
                cancellationToken.ThrowIfCancellationRequested();
                return Task.FromResult<Stream>(new FileStream(Path, FileMode.OpenOrCreate, FileAccess.Write));
            }
        }
    }
}
