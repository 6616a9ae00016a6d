using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using Xunit;
using 安装包主程序.Net_Framework_4._5._2;

namespace Installer.Tests
{
    public class WizardTests
    {
        [Fact]
        public void OpensOnThePackagesTexts()
        {
            string package = Wizard.Pack(Wizard.Source(), "--name", "星辰", "--agreement", "协议文本", "--note", "须知文本",
                "--cmds", "甲?cmd echo a?true?true|乙?cmd echo b?true?false|丙?cmd echo c?false?true");
            Wizard.Run(package, form =>
            {
                Wizard.Open(form);
                Assert.Equal("星辰 - 安装向导", form.Text);
                Assert.Contains("“星辰”", Wizard.Get<MetroLabel>(form, "lb_wellcome").Text);
                Assert.Equal("协议文本", Wizard.Get<MetroTextBox>(form, "tb_agreement").Text);
                Assert.Equal("须知文本", Wizard.Get<MetroLabel>(form, "lb_note").Text);
                MetroCheckBox[] boxes = Wizard.Get<MetroCheckBox[]>(form, "checkboxs");
                Assert.Equal(new[] { "1. 甲", "2. 乙" }, Array.ConvertAll(boxes, b => b.Text));
                Assert.Equal(new[] { true, false }, Array.ConvertAll(boxes, b => b.Checked));
            });
        }

        [Fact]
        public void ButtonsWalkThePagesAndTabClicksDoNothing()
        {
            string package = Wizard.Pack(Wizard.Source());
            Wizard.Run(package, form =>
            {
                Wizard.Open(form);
                MetroTabControl tab = Wizard.Get<MetroTabControl>(form, "tab");
                IntPtr handle = tab.Handle;
                MetroButton next = Wizard.Get<MetroButton>(form, "bt_next");
                Wizard.Get<MetroTextBox>(form, "tb_path").Text = Wizard.NewDir();
                Wizard.Call(form, "bt_next_Click", null, EventArgs.Empty);
                Assert.Equal(1, tab.SelectedIndex);
                Assert.Equal("我接受", next.Text);
                Wizard.Call(form, "bt_next_Click", null, EventArgs.Empty);
                Assert.Equal(2, tab.SelectedIndex);
                Assert.Equal("安装", next.Text);
                tab.SelectedIndex = 3;
                Assert.Equal(2, tab.SelectedIndex);
                Wizard.Call(form, "bt_last_Click", null, EventArgs.Empty);
                Assert.Equal(1, tab.SelectedIndex);
                Wizard.Call(form, "bt_last_Click", null, EventArgs.Empty);
                Assert.Equal(0, tab.SelectedIndex);
                Assert.Equal("下一步", next.Text);
            });
        }

        [Fact]
        public void FolderPageOffersTheBiggestDiskAndRefusesChinesePaths()
        {
            string package = Wizard.Pack(Wizard.Source(), "--next-level", "Game");
            Wizard.Run(package, form =>
            {
                Wizard.Open(form);
                Wizard.Call(form, "InitializeUI_after");
                MetroTextBox path = Wizard.Get<MetroTextBox>(form, "tb_path");
                Assert.Equal(MemoryInfo.GetBiggestHardDisk() + ":\\PRIVATIX\\Game", path.Text);
                Wizard.ToFolderPage(form, Path.Combine(Wizard.NewDir(), "游戏"));
                string[] dialogs = Wizard.Answering(form, DialogResult.OK, "", () => Wizard.Call(form, "bt_next_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { "非法路径" }, dialogs);
                Assert.Equal(2, Wizard.Get<MetroTabControl>(form, "tab").SelectedIndex);
            });
        }

        [Fact]
        public void WrongOrEmptyPasswordStopsTheInstall()
        {
            string package = Wizard.Pack(Wizard.Source(), "--password", "pw", "--ask-password", "true");
            string target = Wizard.NewDir();
            Wizard.Run(package, form =>
            {
                Wizard.Open(form);
                Wizard.ToFolderPage(form, target);
                Assert.Equal(new[] { "密码校验", "Error" }, Wizard.Answering(form, DialogResult.OK, "wrong", () => Wizard.Call(form, "bt_next_Click", null, EventArgs.Empty)));
                Assert.Equal(new[] { "密码校验" }, Wizard.Answering(form, DialogResult.OK, "", () => Wizard.Call(form, "bt_next_Click", null, EventArgs.Empty)));
                Assert.Equal(2, Wizard.Get<MetroTabControl>(form, "tab").SelectedIndex);
            });
            Assert.Empty(Directory.GetFileSystemEntries(target));
        }

        [Fact]
        public void Mode1PackageInstallsWithTheRightPassword()
        {
            string source = Wizard.Source();
            string package = Wizard.Pack(source, "--password", "pw", "--ask-password", "true");
            string target = Wizard.NewDir();
            Wizard.Run(package, form =>
            {
                Wizard.Open(form);
                Wizard.ToFolderPage(form, target);
                Assert.Equal(new[] { "密码校验", "警告：" }, Wizard.Answering(form, DialogResult.OK, "pw", () => Wizard.Call(form, "bt_next_Click", null, EventArgs.Empty)));
                Wizard.PumpUntil(() => Wizard.Get<MetroButton>(form, "bt_next").Text == "完成");
                Assert.Contains("完成安装", Wizard.Get<MetroLabel>(form, "lb_installing").Text);
            });
            Wizard.AssertSameFiles(source, target);
        }

        [Fact]
        public void Mode2PackageInstallsFromPartsWithHeads()
        {
            string source = Wizard.Source();
            string package = Wizard.Pack(source, "--mode", "2", "--parts", "3", "--head", "1000");
            string target = Wizard.NewDir();
            Wizard.Run(package, form =>
            {
                Wizard.Open(form);
                Wizard.Get<MetroTextBox>(form, "tb_path").Text = target;
                Wizard.Call(form, "Start_install");
                Wizard.PumpUntil(() => Wizard.Get<MetroButton>(form, "bt_next").Text == "完成");
                //完成后分卷文件已关闭
                foreach (string part in Directory.GetFiles(package, "*.part*"))
                {
                    new FileStream(part, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
                }
            });
            Wizard.AssertSameFiles(source, target);
        }

        [Fact]
        public void DataAppendedToTheExeReadsAsInstallDataBin()
        {
            string source = Wizard.Source();
            string exe = Path.Combine(Wizard.NewDir(), "Setup.exe");
            File.WriteAllBytes(exe, new byte[] { 77, 90, 1, 2, 3 });
            string[] fields = { "--name", "星辰", "--note", "须知", "--cmds", "甲?cmd echo a?true?true", "--head", "7", "--ask-password", "true" };
            string bin = Path.Combine(Wizard.Pack(new[] { source }.Concat(fields).ToArray()), "InstallData.bin");
            string appended = Path.Combine(Wizard.Pack(new[] { source, "--exe", exe }.Concat(fields).ToArray()), "Setup.exe");
            Assert.Equal(Fields(bin), Fields(appended));
            Assert.Equal("星辰", Fields(bin)[2]);
        }

        //按 ReadInstallData 的顺序读出模式 1 的各个字段
        private static string[] Fields(string path)
        {
            MyCore.InstallData data = new MyCore.InstallData(path);
            List<string> fields = new List<string> { data.GetNextBytes_Size().ToString() };
            byte[] archive = new byte[data.GetNextBytes_Size()];
            data.GetNextBytes(archive);
            fields.Add(Convert.ToBase64String(archive));
            for (int i = 0; i < 10; i++)
            {
                fields.Add(data.GetNextString());
            }
            byte[] head = new byte[data.GetNextBytes_Size()];
            data.GetNextBytes(head);
            fields.Add(BitConverter.ToInt64(head, 0).ToString());
            fields.Add(data.GetNextString());
            return fields.ToArray();
        }

        [Fact]
        public void PartStreamSkipsHeadsAndSeeksAcrossParts()
        {
            string dir = Wizard.NewDir();
            File.WriteAllBytes(Path.Combine(dir, "a"), new byte[] { 0, 0, 1, 2, 3 });
            File.WriteAllBytes(Path.Combine(dir, "b"), new byte[] { 0, 0, 4, 5 });
            File.WriteAllBytes(Path.Combine(dir, "c"), new byte[] { 0, 0, 6, 7, 8 });
            Environment.CurrentDirectory = dir;
            var stream = new N_CutHeadFilesStreams.CutHeadFilesStreams(new[] { "a", "b", "c" }, 2);
            Assert.Equal(8, stream.Length);
            stream.Seek(-6, SeekOrigin.End);
            byte[] buffer = new byte[5];
            int read = 0;
            while (read < buffer.Length)
            {
                read += stream.Read(buffer, read, buffer.Length - read);
            }
            Assert.Equal(new byte[] { 3, 4, 5, 6, 7 }, buffer);
            Assert.Equal(1, stream.Read(buffer, 0, 5));
            Assert.Equal(0, stream.Read(buffer, 0, 5));
            stream.MyDispose();
        }

        [Fact]
        public void FinishMakesTheDesktopShortcuts()
        {
            string desktop = Wizard.NewDir();
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            string package = Wizard.Pack(Wizard.Source(), "--main", "Game.exe", "--shortcut", "true", "--shortcut-name", "主程序",
                "--shortcuts", "工具?描述?bin/data/level.bin:a;b");
            string target = Wizard.NewDir();
            Wizard.Run(package, form =>
            {
                Wizard.Open(form);
                Wizard.Set(form, "extract_to", TextHelper.FormatPath(target));
                Wizard.Call(form, "Finish_install");
            });
            Assert.Equal(new[] { "TargetPath=" + target + "/Game.exe", "WorkingDirectory=" + target, "WindowStyle=1", "Description=主程序", "Arguments=", "IconLocation=" },
                File.ReadAllLines(Path.Combine(desktop, "主程序.lnk")));
            Assert.Equal(new[] { "TargetPath=" + target + "/bin/data/level.bin", "WorkingDirectory=" + target + "/bin/data", "WindowStyle=1", "Description=描述", "Arguments=a:b", "IconLocation=" },
                File.ReadAllLines(Path.Combine(desktop, "工具.lnk")));
        }

        [Fact]
        public void CmdCommandRunsInTheInstallFolder()
        {
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Wizard.Root, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
            string target = Wizard.NewDir();
            Wizard.Run(Wizard.Pack(Wizard.Source()), form =>
            {
                Wizard.Open(form);
                Wizard.Get<MetroTextBox>(form, "tb_path").Text = target + "/";
                Wizard.Call(form, "runCmd", "cmd echo done > #InstallPath#/out.txt");
            });
            Assert.Equal("done\n", File.ReadAllText(Path.Combine(target, "out.txt")));
        }

        [Fact]
        public void PathRules()
        {
            Assert.Equal("a" + Path.DirectorySeparatorChar, TextHelper.FormatPath("a"));
            Assert.Equal("a\\", TextHelper.FormatPath("a\\"));
            Assert.Equal("a/", TextHelper.FormatPath("a/"));
            Assert.Equal("c:\\x", TextHelper.CutEnd("c:\\x\\"));
            Assert.Equal("/x", TextHelper.CutEnd("/x"));
            Assert.Equal("/x/b\\", TextHelper.GetDirectory("/x/b\\c.exe"));
            Assert.Equal("-a:1 -b:2", TextHelper.SwitchArg("-a;1 -b;2"));
            Assert.True(TextHelper.WordsIScn("D:\\游戏"));
            Assert.False(TextHelper.WordsIScn("D:\\Games"));
        }

        [Fact]
        public void DiskLabelShowsNeededAndFreeSpace()
        {
            Wizard.Run(Wizard.Pack(Wizard.Source()), form =>
            {
                Wizard.Open(form);
                Wizard.Get<MetroTextBox>(form, "tb_path").Text = Wizard.NewDir();
                Assert.True((bool)Wizard.Call(form, "RefereshDisk"));
                Assert.StartsWith("所需空间：195.31 KB\n剩余空间：", Wizard.Get<MetroLabel>(form, "lb_disk").Text);
            });
        }
    }
}
