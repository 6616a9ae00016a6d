using IWshRuntimeLibrary;

namespace 安装包主程序.Net_Framework_4._5._2
{
    public static class ShortCut
    {
        public static void CreateShortCut(string shortcutPath, string targetPath, string workingDirectory, int windowStyle, string description, string arguments, string iconLocation)
        {
            WshShell shell = new WshShell();
            IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(shortcutPath);
            shortcut.TargetPath = targetPath;
            shortcut.WorkingDirectory = workingDirectory;
            shortcut.WindowStyle = windowStyle;
            shortcut.Description = description;
            shortcut.Arguments = arguments;
            shortcut.IconLocation = iconLocation;
            shortcut.Save();
        }
    }
}
