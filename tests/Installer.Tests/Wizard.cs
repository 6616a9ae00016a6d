using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using 安装包主程序.Net_Framework_4._5._2;

namespace Installer.Tests
{
    //测试辅助：打包、在界面线程上运行 Form1、调用其私有成员、应答弹出的对话框
    public static class Wizard
    {
        public static readonly string Root = FindRoot();

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Installer.sln")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir;
        }

        public static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        //一个小的游戏目录：子目录中的文件
        public static string Source()
        {
            string dir = NewDir();
            Directory.CreateDirectory(Path.Combine(dir, "bin", "data"));
            File.WriteAllText(Path.Combine(dir, "Game.exe"), "main");
            byte[] bytes = new byte[200000];
            new Random(1).NextBytes(bytes);
            File.WriteAllBytes(Path.Combine(dir, "bin", "data", "level.bin"), bytes);
            return dir;
        }

        public static string Pack(params string[] args)
        {
            string outDir = NewDir();
            ProcessStartInfo info = new ProcessStartInfo("python3", Path.Combine(Root, "stubs", "pack") + " " + outDir + " " + string.Join(" ", args.Select(a => "\"" + a + "\"")));
            info.UseShellExecute = false;
            Process.Start(info).WaitForExit();
            return outDir;
        }

        //所有测试共用一个界面线程：Mono 的 WindowsFormsSynchronizationContext 只认第一个用到它的线程
        private static readonly BlockingCollection<Action> work = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            BlockingCollection<Action> queue = new BlockingCollection<Action>();
            //InitLib 把 7z 库复制到这里
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "AppData", "Local", "Temp"));
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action action in queue.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return queue;
        }

        //在界面线程上，于安装包目录中打开 Form1
        public static void Run(string packageDir, Action<Form1> body)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(() =>
            {
                try
                {
                    Environment.CurrentDirectory = packageDir;
                    using (Form1 form = new Form1())
                    {
                        IntPtr handle = form.Handle;
                        body(form);
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
                done.Set();
            });
            done.WaitOne();
            if (error != null)
            {
                throw new Exception("on the UI thread", error);
            }
        }

        public static object Call(Form1 form, string method, params object[] args)
        {
            try
            {
                return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Get<T>(Form1 form, string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Set(Form1 form, string field, object value)
        {
            typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        //打开安装包：Form1_Shown 中的步骤
        public static void Open(Form1 form)
        {
            Call(form, "InitLib");
            Call(form, "ReadInstallData");
            Call(form, "InitInstallCom");
            Call(form, "SetInstallData");
        }

        public static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        //运行 action，期间对每个弹出的对话框：记下其标题，在输入框中填入 input，按 answer 关闭
        public static string[] Answering(Form1 form, DialogResult answer, string input, Action action)
        {
            var captions = new System.Collections.Generic.List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
                {
                    captions.Add(dialog.Text);
                    foreach (TextBox box in dialog.Controls.OfType<TextBox>())
                    {
                        box.Text = input;
                    }
                    dialog.DialogResult = answer;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return captions.ToArray();
        }

        public static void ToFolderPage(Form1 form, string target)
        {
            Get<MetroFramework.Controls.MetroTextBox>(form, "tb_path").Text = target;
            Set(form, "canSelect", true);
            Get<MetroFramework.Controls.MetroTabControl>(form, "tab").SelectedIndex = 2;
        }

        public static void AssertSameFiles(string expected, string actual)
        {
            string[] files = Directory.GetFiles(expected, "*", SearchOption.AllDirectories).Select(f => f.Substring(expected.Length)).OrderBy(f => f).ToArray();
            Xunit.Assert.Equal(files, Directory.GetFiles(actual, "*", SearchOption.AllDirectories).Select(f => f.Substring(actual.Length)).OrderBy(f => f).ToArray());
            foreach (string file in files)
            {
                Xunit.Assert.Equal(File.ReadAllBytes(expected + file), File.ReadAllBytes(actual + file));
            }
        }
    }
}
