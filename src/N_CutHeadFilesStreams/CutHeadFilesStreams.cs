using System;
using System.IO;
using System.Linq;

namespace N_CutHeadFilesStreams
{
    //当前目录中的分卷文件，跳过每个分卷的文件头
    public class CutHeadFilesStreams : MultiStream.FilesStreams
    {
        public CutHeadFilesStreams(string[] files, int headLength)
            : base(files.Select(f => Path.Combine(Environment.CurrentDirectory, f)).ToArray(), headLength)
        {
        }
    }
}
