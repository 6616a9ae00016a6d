using System;
using System.IO;
using System.Text;

namespace MyCore
{
    //安装数据：文件最后8字节为数据起始位置，之后逐个字段读取
    public class InstallData
    {
        private readonly BinaryReader reader;

        public InstallData(string path)
        {
            reader = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read));
            reader.BaseStream.Seek(-8, SeekOrigin.End);
            reader.BaseStream.Seek(reader.ReadInt64(), SeekOrigin.Begin);
        }

        public long GetNextBytes_Size()
        {
            return reader.ReadInt64();
        }

        public void GetNextBytes(byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int read = reader.Read(buffer, offset, buffer.Length - offset);
                if (read == 0)
                {
                    throw new EndOfStreamException();
                }
                offset += read;
            }
        }

        public string GetNextString()
        {
            byte[] buffer = new byte[GetNextBytes_Size()];
            GetNextBytes(buffer);
            return Encoding.UTF8.GetString(buffer);
        }
    }
}
