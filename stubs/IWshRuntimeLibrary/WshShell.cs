// Stand-in for the Windows Script Host shortcut interop (COM, Windows only): only the members
// that ShortCut uses. Save writes the shortcut at its path as plain text, one Name=value line per property.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        int WindowStyle { get; set; }
        string Description { get; set; }
        string Arguments { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }

        private class WshShortcut : IWshShortcut
        {
            private readonly string fullName;

            public WshShortcut(string pathLink)
            {
                fullName = pathLink;
            }

            public string TargetPath { get; set; }
            public string WorkingDirectory { get; set; }
            public int WindowStyle { get; set; }
            public string Description { get; set; }
            public string Arguments { get; set; }
            public string IconLocation { get; set; }

            public void Save()
            {
                File.WriteAllLines(fullName, new string[]
                {
                    "TargetPath=" + TargetPath,
                    "WorkingDirectory=" + WorkingDirectory,
                    "WindowStyle=" + WindowStyle,
                    "Description=" + Description,
                    "Arguments=" + Arguments,
                    "IconLocation=" + IconLocation
                });
            }
        }
    }
}
