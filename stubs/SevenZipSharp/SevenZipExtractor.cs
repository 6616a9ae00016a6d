// Stand-in for the SevenZipSharp archive library (not served by NuGet; it drives the Windows-only
// 7z.dll): only what Form1 calls. The reading and decoding of the 7z archive is handed to SharpCompress.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SharpCompress.Archives.SevenZip;
using SharpCompress.Readers;

namespace SevenZip
{
    public class SevenZipBase
    {
        public static string LibraryPath { get; private set; }

        public static void SetLibraryPath(string libraryPath)
        {
            LibraryPath = libraryPath;
        }
    }

    public class ArchiveFileInfo
    {
        public ulong Size { get; set; }
    }

    public class ProgressEventArgs : EventArgs
    {
    }

    public class FileInfoEventArgs : EventArgs
    {
        public ArchiveFileInfo FileInfo { get; set; }
        public bool Cancel { get; set; }
    }

    public class FileOverwriteEventArgs : EventArgs
    {
        public string FileName { get; set; }
        public bool Cancel { get; set; }
    }

    public class SevenZipExtractor : SevenZipBase, IDisposable
    {
        private readonly SevenZipArchive archive;

        public event EventHandler<ProgressEventArgs> Extracting;
        public event EventHandler<FileOverwriteEventArgs> FileExists;
        public event EventHandler<FileInfoEventArgs> FileExtractionStarted;
        public event EventHandler<FileInfoEventArgs> FileExtractionFinished;
        public event EventHandler<EventArgs> ExtractionFinished;

        public SevenZipExtractor(Stream archiveStream, string password)
        {
            ReaderOptions options = new ReaderOptions();
            options.LeaveStreamOpen = true;
            options.Password = password == "" ? null : password;
            archive = SevenZipArchive.Open(archiveStream, options);
            ArchiveFileData = archive.Entries.Select(entry => new ArchiveFileInfo { Size = (ulong)entry.Size }).ToList();
        }

        public List<ArchiveFileInfo> ArchiveFileData { get; private set; }

        public uint FilesCount
        {
            get { return (uint)ArchiveFileData.Count; }
        }

        public void ExtractArchive(string directory)
        {
            Extract(directory, action => action());
        }

        //在工作线程上解压，事件经调用时的同步上下文回到该线程
        public void BeginExtractArchive(string directory)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            Task.Run(() => Extract(directory, action =>
            {
                if (context == null)
                {
                    action();
                }
                else
                {
                    context.Send(state => action(), null);
                }
            }));
        }

        private void Extract(string directory, Action<Action> raise)
        {
            IReader reader = archive.ExtractAllEntries();
            while (reader.MoveToNextEntry())
            {
                string target = Path.Combine(directory, reader.Entry.Key);
                if (reader.Entry.IsDirectory)
                {
                    Directory.CreateDirectory(target);
                    continue;
                }
                FileInfoEventArgs info = new FileInfoEventArgs { FileInfo = new ArchiveFileInfo { Size = (ulong)reader.Entry.Size } };
                raise(() => FileExtractionStarted?.Invoke(this, info));
                if (File.Exists(target))
                {
                    FileOverwriteEventArgs overwrite = new FileOverwriteEventArgs { FileName = target };
                    raise(() => FileExists?.Invoke(this, overwrite));
                    if (overwrite.Cancel)
                    {
                        break;
                    }
                }
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                using (FileStream file = new FileStream(target, FileMode.Create))
                {
                    reader.WriteEntryTo(file);
                }
                raise(() => FileExtractionFinished?.Invoke(this, info));
                if (info.Cancel)
                {
                    break;
                }
                raise(() => Extracting?.Invoke(this, new ProgressEventArgs()));
            }
            raise(() => ExtractionFinished?.Invoke(this, EventArgs.Empty));
        }

        public void Dispose()
        {
            archive.Dispose();
        }
    }
}
