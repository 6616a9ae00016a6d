using System.IO;
using System.Linq;

namespace 安装包主程序.Net_Framework_4._5._2
{
    public static class MemoryInfo
    {
        public static long GetHardDiskFreeSpace_Byte(string drive)
        {
            return new DriveInfo(drive).AvailableFreeSpace;
        }

        //剩余空间最大的本地磁盘盘符
        public static string GetBiggestHardDisk()
        {
            return DriveInfo.GetDrives()
                .Where(d => d.DriveType == DriveType.Fixed && d.IsReady)
                .OrderByDescending(d => d.AvailableFreeSpace)
                .First().Name.Substring(0, 1);
        }
    }
}
