using System.Diagnostics;

namespace 安装包主程序.Net_Framework_4._5._2
{
    public static class URL
    {
        public static void OpenURL(string address)
        {
            Process.Start("http://" + address);
        }
    }
}
