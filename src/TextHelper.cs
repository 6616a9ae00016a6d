using System.Linq;

namespace 安装包主程序.Net_Framework_4._5._2
{
    public static class TextHelper
    {
        //以目录分隔符结尾
        public static string FormatPath(string path)
        {
            if (path.EndsWith("\\") || path.EndsWith("/"))
            {
                return path;
            }
            return path + System.IO.Path.DirectorySeparatorChar;
        }

        //去掉结尾的目录分隔符
        public static string CutEnd(string path)
        {
            if (path.EndsWith("\\") || path.EndsWith("/"))
            {
                return path.Substring(0, path.Length - 1);
            }
            return path;
        }

        //文件所在目录，含最后的分隔符
        public static string GetDirectory(string path)
        {
            return path.Substring(0, path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }

        //参数中不能含有':'，以';'代替
        public static string SwitchArg(string arg)
        {
            return arg.Replace(';', ':');
        }

        //是否含有中文
        public static bool WordsIScn(string text)
        {
            return text.Any(c => c >= 0x4e00 && c <= 0x9fff);
        }
    }
}
