/*
 * Runs a four-page install wizard: it reads settings and archive data from an InstallData.bin file
 * next to the program, or from the executable itself, and extracts a 7z archive with SevenZipSharp
 * into a folder the user picks. Once the form is shown, a background task waits a second and then
 * marshals back to the UI thread to load the 7z library, parse the install data, open the archive,
 * fill in the UI texts and reveal the wizard, in that order. Users cannot switch tabs directly.
 * Only the navigation buttons change pages, and each sets a one-shot flag that the Selecting
 * handler consumes. Extractor events drive the progress bar, the overwrite prompt and completion.
 * Completion creates desktop shortcuts, and the final click runs the chosen post-install commands
 * and exits.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using Registry = Microsoft.Win32.Registry;
using SevenZip;
using System.Reflection;
using Microsoft.VisualBasic;
using System.Linq;
using System.Threading.Tasks;

namespace 安装包主程序.Net_Framework_4._5._2
{
    public partial class Form1 : MetroFramework.Forms.MetroForm
    {
        //从自身读取
        //游戏名称
        private string d_gameName = "刺客信条 重置版";
        /// <summary>
        /// Archive source read first from the install data. A value of 1 means the archive bytes
        /// are embedded and wrapped in ms. A value of 2 means the archive is spread across the part
        /// files listed in d_fileList_parts. Any other value leaves ex unset.
        /// </summary>
        private long d_installMode;
        private string d_anotherPath = "";
        /// <summary>
        /// Raw archive bytes in mode 1, kept alive as the backing buffer of ms.
        /// </summary>
        private byte[] d_bytes_totle;
        /// <summary>
        /// Part file names in mode 2, split from a '|'-separated list and resolved against the
        /// current directory.
        /// </summary>
        private string[] d_fileList_parts;
        /// <summary>
        /// Head length handed to CutHeadFilesStreams in mode 2. It is decoded with
        /// BitConverter.ToInt64 from a length-prefixed block of the install data.
        /// </summary>
        private long d_headLength;
        //主程序位置
        private string d_mainPath = "";
        /// <summary>
        /// Every post-install command parsed from d_cmd, split by the visible flag. Visible ones
        /// get a checkbox. Hidden ones run without asking if their choosed flag is "true". Each
        /// split array is null when it would be empty.
        /// </summary>
        private cmdPack[] d_cmds;
        private cmdPack[] d_cmds_visible;
        private cmdPack[] d_cmds_heiden;

        /// <summary>
        /// Flags are kept as strings and compared literally with "true". Any other text, including
        /// "True", counts as false.
        /// </summary>
        private string d_createShortCut = "false";
        //密码
        //协议
        //安装须知
        private string d_password = "";
        /// <summary>
        /// d_password is passed to SevenZipExtractor and also compared with what the user types at
        /// install time. The literal "NULL" suppresses the prompt.
        /// </summary>
        private string d_agreement = "协议";
        private string d_note = "游戏路径不要含有中文，关闭你的杀毒软件！";
        /// <summary>
        /// When "true", paths that TextHelper.WordsIScn flags are refused both in the browse dialog
        /// and on the install step. ReadInstallData never assigns it, so it keeps this default.
        /// </summary>
        private string d_disableCN = "true";

        //运行时
        //大文件大小
        private uint bigFileSize = 524288000;
        //临时的目录
        private string tempPath = "";
        //7z.dll目录
        private string libPath = "";
        //解压到
        private string extract_to = "";

        //条件运行参数和其组合
        private string d_cmd = "";
        //创建的快捷方式名称
        private string d_shortCutName = "";
        //创建的快捷方式组合
        private string d_shortCuts = "";

        /// <summary>
        /// Extra desktop shortcuts parsed from d_shortCuts. Each entry is
        /// "name?description?target", and entries are separated by '|'.
        /// </summary>
        private shortCutPack[] d_shortCuts_pack;

        //是否只存在一层目录
        private string d_nextLevelDirectroyName = "";

        /// <summary>
        /// "true" means the user must type the password before extraction starts, unless d_password
        /// is "NULL".
        /// </summary>
        private string d_isInputPassword = "";
        /// <summary>
        /// Mode 1 archive stream. It is closed in Finish_install once extraction completes.
        /// </summary>
        private System.IO.MemoryStream ms;
        /// <summary>
        /// Mode 2 multi-file stream. It is released through MyDispose in Finish_install.
        /// </summary>
        private MultiStream.FilesStreams filesstreams;
        /// <summary>
        /// One checkbox per visible command. Index i always matches d_cmds_visible[i]. It stays
        /// null when there are no visible commands.
        /// </summary>
        private MetroFramework.Controls.MetroCheckBox[] checkboxs;
        /// <summary>
        /// One-shot permission for a tab change. A button sets it just before assigning
        /// tab.SelectedIndex, and metroTabControl1_Selecting clears it again.
        /// </summary>
        private bool canSelect = false;
        /// <summary>
        /// start_install is true from Start_install until Finish_install. start_and_finish marks
        /// completion. Clearing allow_install asks the next file-finished event to cancel.
        /// close_afterNotAllowIntall makes that event also end the process.
        /// </summary>
        private bool start_install = false;
        private bool start_and_finish = false;
        private bool allow_install = false;
        private bool close_afterNotAllowIntall = false;
        /// <summary>
        /// Trace text built up by AddDebug inside runCmd and reset at the start of each call.
        /// </summary>
        private string debug = "";
        private SevenZipExtractor ex;
        /// <summary>
        /// Sum of the uncompressed sizes of all archive entries. It serves both as the required
        /// disk space and as the progress denominator.
        /// </summary>
        private ulong totleSize;
        /// <summary>
        /// Running total of bytes from files already extracted.
        /// </summary>
        private ulong nowSize;
        /// <summary>
        /// Set once the user approves one overwrite. Every later overwrite event then passes
        /// without another prompt.
        /// </summary>
        private bool isNoted = false;
        private uint filesCount;


        /// <summary>
        /// Builds the designer controls, then hides the tabs and buttons so only the initializing
        /// label is visible until Form1_Shown finishes setup.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            InitializeUI_front();
        }
        private void Form1_Shown(object sender, EventArgs e)
        {
            // The one-second sleep on a pool thread lets the form paint its initializing state
            // first. The setup calls then run inside Invoke on the UI thread, because they create
            // and touch controls. The order matters: libPath must exist before InitInstallCom, the
            // parsed data must exist before SetInstallData, and totleSize must be computed before
            // InitializeUI_after checks free space.
            Task.Run(() =>
            {
                Thread.Sleep(1000);
                Invoke(new Action(() =>
                {
                    InitLib();
                    ReadInstallData();
                    InitInstallCom();
                    SetInstallData();
                    InitializeUI_after();
                }));
            });
        }
        private void InitializeUI_front()
        {
            bt_last.Text = "上一步";
            bt_next.Text = "下一步";
            bt_cancel.Text = "取消";
            bt_last.Visible = false;
            bt_next.Visible = false;
            bt_cancel.Visible = false;
            tab.Visible = false;
            tab.SelectedIndex = 0;
            // Moves the initializing label toward the centre of the 562×378 client area while
            // every other control is hidden.
            lb_init.Location = new Point(150, 170);
        }
        /// <summary>
        /// Chooses the 7z library to load. It uses insCore.dll in the current directory if present.
        /// Otherwise it uses a copy in the user's local Temp folder, and if that is missing it
        /// writes the embedded resource there in 4096-byte chunks. Any exception shows its message
        /// and exits the process.
        /// </summary>
        private void InitLib()
        {
            try
            {
                libPath = TextHelper.FormatPath(Environment.CurrentDirectory) + "insCore.dll";
                if (File.Exists(libPath))
                {
                    return;
                }
                Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The Temp folder path is built from the profile folder plus AppData\Local\Temp,
                // not from Path.GetTempPath.
                tempPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\AppData\\Local\\Temp";
                libPath = tempPath + "\\launch_7z32_insCore.dll";
                // An existing file at this path is reused without comparing it to the embedded
                // resource.
                if (File.Exists(libPath))
                {
                    return;
                }
                System.IO.BufferedStream bufferedStream = new System.IO.BufferedStream(assembly.GetManifestResourceStream(@"安装包主程序.Net_Framework_4._5._2._7zLib.7z.dll"));
                FileStream fs = new FileStream(libPath, FileMode.Create);
                byte[] buffer = new byte[4096];
                int readLength = 0;
                while ((readLength = bufferedStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    fs.Write(buffer, 0, readLength);
                }
                bufferedStream.Close();
                fs.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error_InitLib", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// Reads fields from the sequential InstallData reader in a fixed order that must match how
        /// the data was written. The order is: mode, mode-specific payload, ten strings, a
        /// size-prefixed block holding the head length, then the password-prompt flag. Reading out
        /// of order shifts every later field. Any exception shows the message and exits.
        /// </summary>
        private void ReadInstallData()
        {
            try
            {
                MyCore.InstallData l_installData = null;
                long l_data = 0;
                //环境自身判断
                string l_exePath = Application.ExecutablePath;
                // A standalone InstallData.bin beside the program takes precedence over data
                // carried inside the executable.
                string l_dataPath = Environment.CurrentDirectory + "\\InstallData.bin";
                if (File.Exists(l_dataPath))
                {
                    l_installData = new MyCore.InstallData(l_dataPath);
                }
                else
                {
                    l_installData = new MyCore.InstallData(l_exePath);
                }

                // The first value read is the install mode, taken from a size field rather than a
                // string.
                d_installMode = l_installData.GetNextBytes_Size();
                if (d_installMode == 1)
                {
                    // Mode 1 payload is a byte count followed by exactly that many archive bytes.
                    l_data = l_installData.GetNextBytes_Size();
                    d_bytes_totle = new byte[l_data];
                    l_installData.GetNextBytes(d_bytes_totle);
                    ms = new MemoryStream(d_bytes_totle);
                }
                else if (d_installMode == 2)
                {
                    string l_fileList = l_installData.GetNextString();
                    // For example, "setup.001|setup.002" yields two part names, each checked for
                    // existence beside the program.
                    d_fileList_parts = l_fileList.Split('|');
                    string strpath = Environment.CurrentDirectory;
                    string errPath = "无法找到安装包：\n";
                    // Every missing part is collected before reporting, so the user sees all
                    // absent files in one message before the process exits.
                    d_fileList_parts.ToList().ForEach(file =>
                    {
                        if (!File.Exists(strpath + "\\" + file))
                        {
                            errPath += file + "\n";
                        }
                    });
                    // If the message still equals its header, no missing file was appended.
                    if (errPath != "无法找到安装包：\n")
                    {
                        errPath += "-----------\n1.确保所有文件都下载完成\n2.不要在网盘里打开安装向导\n3.去下载后的目录里打开安装向导\n3.安装向导必须和其他文件在一起\n-----------";
                        MessageBox.Show(errPath,"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Environment.Exit(0);
                    }
                }

                d_gameName = l_installData.GetNextString();
                d_mainPath = l_installData.GetNextString();
                d_createShortCut = l_installData.GetNextString();
                d_password = l_installData.GetNextString();
                d_agreement = l_installData.GetNextString();
                d_note = l_installData.GetNextString();
                d_cmd = l_installData.GetNextString();
                d_shortCutName = l_installData.GetNextString();
                d_shortCuts = l_installData.GetNextString();
                d_nextLevelDirectroyName = l_installData.GetNextString();
                // The head length arrives as size-prefixed bytes. ToInt64 needs at least eight of
                // them, otherwise it throws and the catch exits.
                l_data = l_installData.GetNextBytes_Size();
                {
                    byte[] l_dataB = new byte[l_data];
                    l_installData.GetNextBytes(l_dataB);
                    d_headLength = BitConverter.ToInt64(l_dataB, 0);
                }
                d_isInputPassword = l_installData.GetNextString();

                // Each '|'-separated entry of d_cmd must be "title?cmd?visible?choosed". Fewer
                // than four '?' parts throws IndexOutOfRange and exits through the catch. For
                // example, "Readme?open readme.txt?true?false" becomes a visible entry whose
                // checkbox starts unchecked.
                if (d_cmd != "")
                {
                    string[] l_array = d_cmd.Split('|');
                    d_cmds = new cmdPack[l_array.Length];
                    for (int i = 0; i < d_cmds.Length; i++)
                    {
                        string[] l_pack = l_array[i].Split('?');
                        d_cmds[i].title = l_pack[0];
                        d_cmds[i].cmd = l_pack[1];
                        d_cmds[i].visible = l_pack[2];
                        d_cmds[i].choosed = l_pack[3];
                    }
                    // The first pass counts hidden entries (visible flag anything but "true") to
                    // size both arrays. The second pass copies entries into them, preserving the
                    // original order.
                    int heidenLength = 0;
                    for (int i = 0; i < d_cmds.Length; i++)
                    {
                        if (d_cmds[i].visible != "true")
                        {
                            heidenLength++;
                        }
                    }
                    int visibleLength = d_cmds.Length - heidenLength;
                    if (heidenLength == 0)
                    {
                        d_cmds_heiden = null;
                    }
                    else
                    {
                        d_cmds_heiden = new cmdPack[heidenLength];
                    }
                    if (visibleLength == 0)
                    {
                        d_cmds_visible = null;
                    }
                    else
                    {
                        d_cmds_visible = new cmdPack[visibleLength];
                    }
                    int heidenIndex = 0;
                    int visibleIndex = 0;

                    for (int i = 0; i < d_cmds.Length; i++)
                    {
                        if (d_cmds[i].visible != "true")
                        {
                            d_cmds_heiden[heidenIndex].title = d_cmds[i].title;
                            d_cmds_heiden[heidenIndex].cmd = d_cmds[i].cmd;
                            d_cmds_heiden[heidenIndex].visible = d_cmds[i].visible;
                            d_cmds_heiden[heidenIndex].choosed = d_cmds[i].choosed;
                            heidenIndex++;
                        }
                        else
                        {
                            d_cmds_visible[visibleIndex].title = d_cmds[i].title;
                            d_cmds_visible[visibleIndex].cmd = d_cmds[i].cmd;
                            d_cmds_visible[visibleIndex].visible = d_cmds[i].visible;
                            d_cmds_visible[visibleIndex].choosed = d_cmds[i].choosed;
                            visibleIndex++;
                        }
                    }

                }
                // Every shortcut entry must split into exactly three '?' parts. Anything else
                // shows an error and exits before the arrays are used.
                if (d_shortCuts != "")
                {
                    string[] l_shortCutPackArray = d_shortCuts.Split('|');
                    d_shortCuts_pack = new shortCutPack[l_shortCutPackArray.Length];
                    for (int i = 0; i < l_shortCutPackArray.Length; i++)
                    {
                        string[] l_shortCutPack = l_shortCutPackArray[i].Split('?');
                        if (l_shortCutPack.Length != 3)
                        {
                            MessageBox.Show("快捷方式数据错误，请管理员检查参数中是否含有违规字符", "Error_ReadInstallData", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Environment.Exit(0);
                        }
                        d_shortCuts_pack[i].name = l_shortCutPack[0];
                        d_shortCuts_pack[i].description = l_shortCutPack[1];
                        d_shortCuts_pack[i].target = l_shortCutPack[2];
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error_ReadInstallData", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// Points SevenZipSharp at libPath, which must happen before any extractor is created. It
        /// then opens the archive, either from memory (mode 1) or from the concatenated part files
        /// (mode 2), with the password, subscribes the matching event set, and sums totleSize from
        /// every entry. Failures show the message and exit.
        /// </summary>
        private void InitInstallCom()
        {
            try
            {
                SevenZipBase.SetLibraryPath(libPath);
                if (d_installMode == 1)
                {
                    ex = new SevenZipExtractor(ms, d_password);
                    filesCount = ex.FilesCount;
                    // This method already runs on the UI thread via Form1_Shown, so Invoke
                    // executes the subscriptions immediately. The mode 1 handlers are the
                    // *_MemoryStream set.
                    Invoke(new Action(() =>
                    {
                        ex.Extracting += Ex_Extracting_MemoryStream;
                        ex.FileExists += Ex_FileExists_MemoryStream;
                        ex.ExtractionFinished += Ex_ExtractionFinished_MemoryStream;
                        ex.FileExtractionFinished += Ex_FileExtractionFinished_MemoryStream;
                        ex.FileExtractionStarted += Ex_FileExtractionStarted_MemoryStream;
                    }));
                    for (int i = 0; i < ex.ArchiveFileData.Count; i++)
                    {
                        totleSize += ex.ArchiveFileData[i].Size;
                    }
                }
                else if (d_installMode == 2)
                {
                    // The 64-bit head length is narrowed to int for CutHeadFilesStreams.
                    filesstreams = new N_CutHeadFilesStreams.CutHeadFilesStreams(d_fileList_parts, (int)d_headLength);
                    ex = new SevenZipExtractor(filesstreams, d_password);
                    filesCount = ex.FilesCount;
                    ex.Extracting += Ex_Extracting;
                    ex.FileExists += Ex_FileExists;
                    ex.ExtractionFinished += Ex_ExtractionFinished;
                    ex.FileExtractionStarted += Ex_FileExtractionStarted;
                    ex.FileExtractionFinished += Ex_FileExtractionFinished;
                    for (int i = 0; i < ex.ArchiveFileData.Count; i++)
                    {
                        totleSize += ex.ArchiveFileData[i].Size;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error_InitInstallCom", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// Writes the game name, agreement and note into the labels and the form title. If there
        /// are visible commands, it builds one checkbox per command inside the still-hidden
        /// metroPanel1, pre-checked when its choosed flag is "true", and stacks them in a centred
        /// column. Failures exit.
        /// </summary>
        private void SetInstallData()
        {
            try
            {
                //初始化安装向导参数
                lb_title.Text = d_gameName + " - 安装向导";
                lb_wellcome.Text = "这个向导将指引你完成“" + d_gameName + "”的安装进程。\n\n在开始安装之前，建议先关闭其他所有应用程序。这将允许“安装程序”更新指定的系统文件，而不需要重新启动你的计算机。\n\n单击 [下一步] 继续。";
                tb_agreement.Text = d_agreement;
                lb_pathIntro.Text = "安装向导将安装 “" + d_gameName + "” 在下列文件夹。要安装到不同文件夹，单击 [浏览] 并选择其他的文件夹。单击 [安装] 开始安装进程。";
                lb_note.Text = d_note;
                Text = d_gameName + " - 安装向导";
                if (d_cmds_visible != null)
                {
                    int left = 0;
                    int averageWidth = 0;
                    int rowHeight = 0;
                    int top = 0;
                    checkboxs = new MetroFramework.Controls.MetroCheckBox[d_cmds_visible.Length];
                    metroPanel1.SuspendLayout();
                    for (int i = 0; i < d_cmds_visible.Length; i++)
                    {
                        checkboxs[i] = new MetroFramework.Controls.MetroCheckBox();
                        metroPanel1.Controls.Add(checkboxs[i]);
                        checkboxs[i].AutoSize = true;
                        checkboxs[i].Location = new System.Drawing.Point(3, 129);
                        checkboxs[i].Name = "metroCheckBox" + i.ToString();
                        checkboxs[i].Size = new System.Drawing.Size(114, 15);
                        checkboxs[i].TabIndex = i;
                        checkboxs[i].Text = (i + 1).ToString() + ". " + d_cmds_visible[i].title;
                        checkboxs[i].UseSelectable = true;
                        if (d_cmds_visible[i].choosed == "true")
                        {
                            checkboxs[i].Checked = true;
                        }


                    }
                    for (int i = 0; i < checkboxs.Length; i++)
                    {
                        averageWidth += checkboxs[i].Size.Width;
                    }
                    // Worked layout with three checkboxes averaging 114 px wide: rowHeight = 150 /
                    // 3 = 50, left = (470 − 114) / 2 + 5 = 183, top = (50 − 15) / 2 = 17. The
                    // boxes therefore sit at y = 17, 67 and 117 inside the 470×150 panel.
                    averageWidth /= checkboxs.Length;
                    rowHeight = 150 / checkboxs.Length;
                    left = (470 - averageWidth) / 2 + 5;
                    top = (rowHeight - 15) / 2;
                    for (int i = 0; i < checkboxs.Length; i++)
                    {
                        checkboxs[i].Location = new System.Drawing.Point(left, i * rowHeight + top);
                    }
                    metroPanel1.ResumeLayout();
                    metroPanel1.PerformLayout();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error_SetInstallData", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// Reveals the wizard on page 0. It proposes a default path in a PRIVATIX folder on the
        /// disk from MemoryInfo.GetBiggestHardDisk and warns when that disk's free space is below
        /// totleSize. An exception whose message exactly matches the not-ready-device text lets the
        /// user continue or exit. Any other error is only shown, and the wizard stays open.
        /// </summary>
        private void InitializeUI_after()
        {
            try
            {
                tab.SelectedIndex = 0;
                tab.Visible = true;
                lb_init.Visible = false;
                bt_cancel.Visible = true;
                bt_last.Visible = true;
                bt_next.Visible = true;
                if (d_nextLevelDirectroyName != "")
                {
                    // For example, if the biggest disk is D and the next-level name is "Game", the
                    // proposed path is D:\PRIVATIX\Game.
                    tb_path.Text = MemoryInfo.GetBiggestHardDisk() + ":\\PRIVATIX\\" + d_nextLevelDirectroyName;
                }
                else
                {
                    tb_path.Text = MemoryInfo.GetBiggestHardDisk() + ":\\PRIVATIX\\";
                }
                if ((ulong)MemoryInfo.GetHardDiskFreeSpace_Byte(MemoryInfo.GetBiggestHardDisk()) < totleSize)
                {
                    MessageBox.Show("检测到你电脑上最大的剩余硬盘分区容量不足以将内容完整安装，建议清理磁盘空间以腾出空间来安装", "温馨提示：", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception e)
            {

                if (e.Message == "设备未就绪。")
                {
                    if (MessageBox.Show("检测到未准备就绪的设备，是否继续？", "高危警告：", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        Environment.Exit(0);
                    }
                }
                else
                {
                    MessageBox.Show(e.Message, "Error_InitializeUI_after", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        //私有过程

        private void bt_path_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog l_fb = new FolderBrowserDialog();
            l_fb.ShowDialog();
            if (l_fb.SelectedPath != "")
            {
                if (d_disableCN == "true" && TextHelper.WordsIScn(l_fb.SelectedPath))
                {
                    MessageBox.Show("不支持中文路径，请重新选择", "非法路径", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                tb_path.Text = l_fb.SelectedPath;
                RefereshDisk();
            }
        }
        /// <summary>
        /// Cancels every tab change the user starts by clicking a tab header. Only a change
        /// preceded by a button setting canSelect goes through, and the flag is reset here, so it
        /// allows exactly one change.
        /// </summary>
        private void metroTabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (canSelect)
            {
                canSelect = false;
                return;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Page 1 goes back to 0 and hides the back button. Page 2 goes back to 1 and restores the
        /// accept caption. Pages 0 and 3 ignore the click.
        /// </summary>
        private void bt_last_Click(object sender, EventArgs e)
        {
            if (tab.SelectedIndex == 1)
            {
                canSelect = true;
                bt_last.Visible = false;
                bt_next.Text = "下一步";
                tab.SelectedIndex = 0;
            }
            else if (tab.SelectedIndex == 2)
            {
                canSelect = true;
                bt_last.Visible = true;
                bt_next.Text = "我接受";
                tab.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Advances the wizard. Page 0 goes to the agreement and refreshes the space label. Page 1
        /// goes to the path page. Page 2 validates the path, checks the password if required, asks
        /// for confirmation, then moves to page 3 and starts extraction. Page 3, once extraction
        /// has finished and the button has been re-enabled, runs the chosen commands and exits.
        /// </summary>
        private void bt_next_Click(object sender, EventArgs e)
        {
            if (tab.SelectedIndex == 0)
            {
                canSelect = true;
                bt_last.Visible = true;
                bt_next.Text = "我接受";
                tab.SelectedIndex = 1;
                // Select(0, 0) clears any selection, so the text box is not shown highlighted.
                tb_agreement.Select(0, 0);
                RefereshDisk();
            }
            else if (tab.SelectedIndex == 1)
            {
                canSelect = true;
                bt_last.Visible = true;
                bt_next.Text = "安装";
                tab.SelectedIndex = 2;
                tb_path.Select(0, 0);
            }
            else if (tab.SelectedIndex == 2)
            {
                if (d_disableCN == "true" && TextHelper.WordsIScn(tb_path.Text))
                {
                    MessageBox.Show("不支持中文路径，请重新选择", "非法路径", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (d_isInputPassword == "true" && d_password != "NULL")
                {
                    // An empty answer (InputBox also returns an empty string on cancel) aborts
                    // quietly, and a wrong answer shows an error. In both cases the wizard stays
                    // on page 2.
                    string l_str = Microsoft.VisualBasic.Interaction.InputBox("请输入安装包密码", "密码校验");
                    if (l_str != "")
                    {
                        if (l_str != d_password)
                        {
                            MessageBox.Show("密码错误！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bt_next.Enabled = true;
                            return;
                        }
                    }
                    else
                    {
                        bt_next.Enabled = true;
                        return;
                    }
                }
                if (MessageBox.Show("请确保您已关闭360安全软件,其他安全软件无需关闭\n" +
                    "请确保您已关闭360安全软件,其他安全软件无需关闭\n" +
                    "请确保您已关闭360安全软件,其他安全软件无需关闭", "警告：", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
                // During extraction the back button is hidden and Next is disabled. Finish_install
                // re-enables Next with the completion caption.
                canSelect = true;
                bt_last.Visible = false;
                bt_next.Enabled = false;
                tab.SelectedIndex = 3;
                Start_install();
            }
            else if (tab.SelectedIndex == 3)
            {
                Finish_install_click();
            }
        }

        /// <summary>
        /// After confirmation, CloseInstall decides whether to run commands, cancel an extraction
        /// in progress, or exit immediately.
        /// </summary>
        private void bt_cancel_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("确定要取消安装吗？", "信息：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                CloseInstall();
            }

        }

        /// <summary>
        /// The close is always cancelled here. The process ends only through the Environment.Exit
        /// calls reached from CloseInstall or from the extraction handlers.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (MessageBox.Show("确定要取消安装吗？", "信息：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                CloseInstall();
            }
            e.Cancel = true;
        }
        /// <summary>
        /// Rechecks disk space first. RefereshDisk shows its own warning, and answering No to the
        /// follow-up question exits. It then sets the running flags and resolves extract_to. Mode 1
        /// extracts synchronously inside Invoke from a pool task, while mode 2 starts
        /// SevenZipSharp's asynchronous extraction. Any failure exits.
        /// </summary>
        private void Start_install()
        {
            try
            {
                if (!RefereshDisk())
                {
                    if (MessageBox.Show("所选盘符所在分区的剩余空间不足，是否继续安装", "高危警告：", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        Environment.Exit(0);
                    }
                }
                allow_install = true;
                start_install = true;
                extract_to = TextHelper.FormatPath(tb_path.Text);
                if (d_installMode == 1)
                {
                    Task.Run(() =>
                    {
                        Invoke(new Action(() =>
                        {
                            metroProgressBar1.Maximum = 100;
                            metroProgressBar1.Value = 0;
                            // Because this call runs inside Invoke, the UI thread is held until
                            // extraction ends. Ex_Extracting_MemoryStream's DoEvents keeps the
                            // window repainting and the buttons clickable meanwhile.
                            ex.ExtractArchive(extract_to);
                        }));
                    });
                }
                else if (d_installMode == 2)
                {
                    metroProgressBar1.Maximum = 100;
                    metroProgressBar1.Value = 0;
                    ex.BeginExtractArchive(extract_to);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error_Start_install", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }

        }
        /// <summary>
        /// Switches the status text to the long-wait message for entries of at least 500 MiB.
        /// </summary>
        private void Ex_FileExtractionStarted(object sender, FileInfoEventArgs e)
        {
            if (e.FileInfo.Size >= bigFileSize)
            {
                lb_installing.Text = "当前文件较大，请耐心等待，不要取消！等待即可！";
            }
            else
            {
                lb_installing.Text = "正在安装，请务必耐心等待，不要取消！等待即可！";
            }
        }
        /// <summary>
        /// Cancellation happens one file at a time. CloseInstall clears allow_install, so the next
        /// finished file sets e.Cancel and, when a close was requested, ends the process. Progress
        /// is the share of bytes done: 300 MB of 1200 MB gives 0.25 × 100 = 25.
        /// </summary>
        private void Ex_FileExtractionFinished(object sender, FileInfoEventArgs e)
        {

            if (!allow_install)
            {
                e.Cancel = true;
                if (close_afterNotAllowIntall)
                {
                    Close();
                    Environment.Exit(0);
                }
            }
            nowSize += e.FileInfo.Size;
            metroProgressBar1.Value = (int)((double)nowSize / totleSize * 100);
        }
        private void Ex_ExtractionFinished(object sender, EventArgs e)
        {
            // Called once the whole archive has been processed, which triggers the completion
            // steps.
            Finish_install();
        }
        /// <summary>
        /// Only the first conflicting file prompts. Yes sets isNoted so later conflicts overwrite
        /// silently. No cancels and ends the process.
        /// </summary>
        private void Ex_FileExists(object sender, FileOverwriteEventArgs e)
        {
            if (isNoted)
                return;
            if (MessageBox.Show("在安装目录中检测到同名文件 " + e.FileName + " (等)需要覆盖, 如果你确定要覆盖则点击<是>，终止安装点击<否>。\n\n如果你选择<是>则需要留意360等杀毒软件的误报，将软件放行，由于某些软件的“无脑”报毒，对于覆盖文件的操作会进行拦截，甚至是误报成勒索病毒，望悉知！", "是否覆盖同名文件", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                isNoted = true;
            }
            else
            {
                e.Cancel = true;
                Close();
                Environment.Exit(0);
            }
        }
        private void Ex_Extracting(object sender, ProgressEventArgs e)
        {

        }
        //安装流处理
        private void Ex_FileExtractionStarted_MemoryStream(object sender, FileInfoEventArgs e)
        {
            // Same behaviour as Ex_FileExtractionStarted, wrapped in Invoke so the label is
            // updated on the UI thread.
            Invoke(new Action(() =>
            {
                if (e.FileInfo.Size >= bigFileSize)
                {
                    lb_installing.Text = "当前文件较大，请耐心等待，不要取消！等待即可！";
                }
                else
                {
                    lb_installing.Text = "正在安装，请务必耐心等待，不要取消！等待即可！";
                }
            }));

        }
        /// <summary>
        /// Mode 1 counterpart of Ex_FileExtractionFinished, with the same cooperative cancel and
        /// percentage progress, done through Invoke.
        /// </summary>
        private void Ex_FileExtractionFinished_MemoryStream(object sender, FileInfoEventArgs e)
        {
            Invoke(new Action(() =>
            {
                //单文件解压完成
                if (!allow_install)
                {
                    e.Cancel = true;
                    if (close_afterNotAllowIntall)
                    {
                        Close();
                        Environment.Exit(0);
                    }
                }
                nowSize += e.FileInfo.Size;
                metroProgressBar1.Value = (int)((double)nowSize / totleSize * 100);

            }));

        }
        /// <summary>
        /// Runs the completion steps on the UI thread after the mode 1 extraction ends.
        /// </summary>
        private void Ex_ExtractionFinished_MemoryStream(object sender, EventArgs e)
        {
            Invoke(new Action(() =>
            {
                Finish_install();
            }));
        }
        /// <summary>
        /// Mode 1 counterpart of Ex_FileExists: it prompts only once, and refusing ends the
        /// process.
        /// </summary>
        private void Ex_FileExists_MemoryStream(object sender, FileOverwriteEventArgs e)
        {
            Invoke(new Action(() =>
            {
                if (isNoted)
                    return;
                if (MessageBox.Show("在安装目录中检测到同名文件 " + e.FileName + " (等)需要覆盖, 如果你确定要覆盖则点击<是>，终止安装点击<否>。\n\n如果你选择<是>则需要留意360等杀毒软件的误报，将软件放行，由于某些软件的“无脑”报毒，对于覆盖文件的操作会进行拦截，甚至是误报成勒索病毒，望悉知！", "是否覆盖同名文件", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    isNoted = true;
                }
                else
                {
                    e.Cancel = true;
                    Close();
                    Environment.Exit(0);
                }
            }));

        }
        /// <summary>
        /// While the UI thread is inside ExtractArchive, pumping pending messages on each progress
        /// event keeps the form responsive.
        /// </summary>
        private void Ex_Extracting_MemoryStream(object sender, ProgressEventArgs e)
        {
            Application.DoEvents();
        }

        //完成部分
        private void Finish_install()
        {
            // Marks the finished state, so a later cancel or close runs the post-install commands
            // instead of stopping an extraction. It then releases whichever archive stream was
            // used and shows either a completion message or the command checkboxes. After that it
            // creates the main shortcut when enabled, plus each extra shortcut on the desktop.
            start_install = false;
            allow_install = false;
            start_and_finish = true;
            bt_cancel.Visible = false;
            if (ms != null)
            {
                ms.Close();
            }
            if (filesstreams != null)
            {
                filesstreams.MyDispose();
            }
            bt_next.Enabled = true;
            bt_next.Text = "完成";
            metroProgressBar1.Visible = false;
            if (checkboxs == null)
            {
                lb_installing.Text = "                                 完成安装！";
            }
            else
            {
                metroPanel1.Visible = true;
            }
            // The one-second pause occurs on the calling thread, before any shortcut is written.
            Thread.Sleep(1000);
            string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (d_createShortCut == "true")
            {
                // The main shortcut targets extract_to + d_mainPath, and its working directory is
                // that file's folder, passed through CutEnd.
                ShortCut.CreateShortCut(
                        TextHelper.FormatPath(desktopPath) + d_shortCutName + ".lnk",
                        extract_to + d_mainPath,
                        TextHelper.CutEnd(TextHelper.GetDirectory(extract_to + d_mainPath)),
                        1,
                        d_shortCutName,
                        "",
                        ""
                    );
            }
            if (d_shortCuts_pack != null)
            {
                for (int i = 0; i < d_shortCuts_pack.Length; i++)
                {
                    // A target such as "bin\app.exe:-x" splits at ':' into a path and an argument
                    // converted by SwitchArg. With no ':', the whole text is the path. More than
                    // one ':' shows an error and exits.
                    string[] l_SplitTarget = d_shortCuts_pack[i].target.Split(':');
                    string l_arg = "";
                    string l_target = "";
                    if (l_SplitTarget == null)
                    {
                        MessageBox.Show("d_shortCuts_pack[i].target.Split=null Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Environment.Exit(0);
                    }
                    else if (l_SplitTarget.Length == 1)
                    {
                        l_target = l_SplitTarget[0];
                    }
                    else if (l_SplitTarget.Length == 2)
                    {
                        l_target = l_SplitTarget[0];
                        l_arg = TextHelper.SwitchArg(l_SplitTarget[1]);
                    }
                    else
                    {
                        MessageBox.Show("d_shortCuts_pack[i].target.Split.Length>2 Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Environment.Exit(0);
                    }
                    ShortCut.CreateShortCut(
                        TextHelper.FormatPath(desktopPath) + d_shortCuts_pack[i].name + ".lnk",
                        extract_to + l_target,
                        TextHelper.CutEnd(TextHelper.GetDirectory(extract_to + l_target)),
                        1,
                        d_shortCuts_pack[i].description,
                        l_arg,
                        ""
                    );
                }
            }
        }
        //清理并结束程序
        private void Finish_install_click()
        {
            // Hidden commands with choosed "true" run without being offered to the user. Visible
            // commands run when their checkbox is ticked, matched by index. The process then
            // always exits.
            if (d_cmds_heiden != null)
            {
                for (int i = 0; i < d_cmds_heiden.Length; i++)
                {
                    if (d_cmds_heiden[i].choosed == "true")
                    {
                        runCmd(d_cmds_heiden[i].cmd);
                    }
                }
            }
            if (checkboxs != null)
            {
                for (int i = 0; i < checkboxs.Length; i++)
                {
                    if (checkboxs[i].Checked == true)
                    {
                        runCmd(d_cmds_visible[i].cmd);
                    }
                }
            }
            Environment.Exit(0);
        }
        private void CloseInstall()
        {
            // After completion, this runs the chosen commands and exits. During extraction it only
            // requests a cancel and disables the cancel button, leaving the handlers to end the
            // process. Before extraction it disposes the extractor and exits.
            if (start_and_finish)
            {
                Finish_install_click();
            }
            if (start_install)
            {
                bt_cancel.Enabled = false;
                lb_installing.Text = "正在结束安装，请耐心等待。。。";
                allow_install = false;
                close_afterNotAllowIntall = true;
            }
            else
            {
                if (ex != null)
                {
                    ex.Dispose();
                }
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Dispatches on the first three characters of a command string, so strings shorter than
        /// three characters throw. "htt" in three casings opens the text as a URL with the
        /// registered http handler. "cmd " runs the rest in a hidden cmd.exe. "open " or "opengm "
        /// starts a file under extract_to. Anything else shows an error.
        /// </summary>
        private void runCmd(string cmd)
        {
            ClearDebug();
            string actType = cmd.Substring(0, 3);
            #region http
            if (actType == "htt" || actType == "Htt" || actType == "HTT")
            {
                // Takes the default http handler command from HKCR\http\shell\open\command and
                // keeps it up to the quote found from index 2 onward. For example,
                // "\"C:\x\web.exe\" -- \"%1\"" becomes "\"C:\x\web.exe\"".
                string l_SubKey_FullName = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command\").GetValue("").ToString();
                string l_FilePath = l_SubKey_FullName.Substring(0, l_SubKey_FullName.IndexOf('"', 2) + 1);
                Process.Start(l_FilePath, cmd);
            }
            #endregion
            #region cmd
            else if (actType == "cmd")
            {
                AddDebug("ActType:cmd");
                string path = "";
                Invoke(new Action(() =>
                {
                    path = tb_path.Text;
                }));
                // Strips the four-character "cmd " prefix and substitutes the install path, passed
                // through CutEnd, for every #InstallPath# token.
                string realCmd = cmd.Substring(4, cmd.Length - 4).Replace("#InstallPath#", TextHelper.CutEnd(path));
                AddDebug("RealCmd:" + realCmd);
                Process process = new Process();
                process.StartInfo.FileName = "cmd.exe";
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.Verb = "runas";
                process.Start();
                // Appending "&exit" makes the shell leave after the command, so WaitForExit
                // returns. Only the first line of output is recorded in the debug text.
                process.StandardInput.WriteLine(realCmd + "&exit");
                process.StandardInput.AutoFlush = true;
                //获取输出信息
                AddDebug("StandardOutput:" + process.StandardOutput.ReadLine());
                //等待程序执行完退出进程
                process.WaitForExit();
                process.Close();
            }
            #endregion
            #region open
            else if (actType == "ope")
            {
                if (cmd.Substring(0, 4) == "open")
                {
                    // The path starts after "open " (five characters) or, for the elevated form,
                    // after "opengm " (seven characters).
                    string l_realPath = cmd.Substring(5, cmd.Length - 5);
                    bool l_isgm = false;
                    if (cmd.Substring(0, 6) == "opengm")
                    {
                        l_realPath = cmd.Substring(7, cmd.Length - 7);
                        l_isgm = true;
                    }
                    string l_path = "";
                    string l_arg = "";
                    // Any ':' in the remainder is treated as a separator. The text before it is
                    // the file relative to extract_to, and the text after it is an argument
                    // converted by SwitchArg.
                    if (l_realPath.IndexOf(':') == -1)
                    {
                        l_path = l_realPath;
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.FileName = extract_to + l_path;
                        startInfo.WorkingDirectory = extract_to;
                        // Only targets ending in "exe", in any case, with the opengm prefix are
                        // launched through the shell with the runas verb to request elevation.
                        if (l_path.Substring(l_path.Length - 3, 3).ToLower() == "exe")
                        {
                            if (l_isgm)
                            {
                                startInfo.Verb = "runas";////以管理员权限运行，保证游戏正常启动
                                startInfo.UseShellExecute = true;
                            }
                        }
                        Process.Start(startInfo);
                    }
                    else
                    {
                        string[] l_splitPath = l_realPath.Split(':');
                        l_path = l_splitPath[0];
                        l_arg = l_splitPath[1];
                        ProcessStartInfo l_startInfo = new ProcessStartInfo();
                        l_startInfo.FileName = extract_to + l_path;
                        l_startInfo.Arguments = TextHelper.SwitchArg(l_arg);
                        l_startInfo.WorkingDirectory = extract_to;
                        if (l_path.Substring(l_path.Length - 3, 3).ToLower() == "exe")
                        {
                            if (l_isgm)
                            {
                                l_startInfo.UseShellExecute = true;
                                l_startInfo.Verb = "runas";
                            }
                        }
                        Process.Start(l_startInfo);
                    }
                }
            }
            #endregion
            else { MessageBox.Show("CMD参数错误", "Error_runCmd", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Compares totleSize with the free space on the drive whose letter is the first character
        /// of tb_path. Both values are shown in KB, MB or GB, truncated to two decimals. If the
        /// need exceeds the free space, it warns and returns false. For example, 1610612736 bytes
        /// formats as "1.500000", which becomes "1.50 GB".
        /// </summary>
        private bool RefereshDisk()
        {
            long l_space = (long)totleSize;
            // The drive letter comes from the path text alone, so it assumes a path of the form
            // "X:\...".
            long l_freeSpace = MemoryInfo.GetHardDiskFreeSpace_Byte(tb_path.Text.Substring(0, 1).ToUpper());
            string strSpace = "";
            string strFreeSpace = "";
            try
            {
                if (l_space < 1024 * 1024)
                {
                    strSpace = ((double)l_space / 1024).ToString("F6");
                    // Cutting at the '.' plus three characters keeps two decimals without
                    // rounding: "12.349999" becomes "12.34".
                    strSpace = strSpace.Substring(0, strSpace.IndexOf('.') + 3) + " KB";
                }
                else if (l_space < 1024 * 1024 * 1024)
                {
                    strSpace = ((double)l_space / (1024 * 1024)).ToString("F6");
                    strSpace = strSpace.Substring(0, strSpace.IndexOf('.') + 3) + " MB";
                }
                else
                {
                    strSpace = ((double)l_space / (1024 * 1024 * 1024)).ToString("F6");
                    strSpace = strSpace.Substring(0, strSpace.IndexOf('.') + 3) + " GB";
                }
                if (l_freeSpace < 1024 * 1024)
                {
                    strFreeSpace = ((double)l_freeSpace / 1024).ToString("F6");
                    strFreeSpace = strFreeSpace.Substring(0, strFreeSpace.IndexOf('.') + 3) + " KB";
                }
                else if (l_freeSpace < 1024 * 1024 * 1024)
                {
                    strFreeSpace = ((double)l_freeSpace / (1024 * 1024)).ToString("F6");
                    strFreeSpace = strFreeSpace.Substring(0, strFreeSpace.IndexOf('.') + 3) + "MB";
                }
                else
                {
                    strFreeSpace = ((double)l_freeSpace / (1024 * 1024 * 1024)).ToString("F6");
                    strFreeSpace = strFreeSpace.Substring(0, strFreeSpace.IndexOf('.') + 3) + "GB";
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error_RefereshDisk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }

            lb_disk.Text = "所需空间：" + strSpace + "\n剩余空间：" + strFreeSpace;
            if (l_space > l_freeSpace)
            {
                MessageBox.Show("你选择的该盘符所在分区的剩余容量不足，建议清理空间后再安装", "警告：", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        //debug
        private void ClearDebug()
        {
            debug = "";
        }
        /// <summary>
        /// Appends one trace line, ending in a newline, to the debug text.
        /// </summary>
        private void AddDebug(string s)
        {
            debug += (s + "\n");
        }
        private void ShowDebug()
        {

        }

        /// <summary>
        /// Opens the site named on the link label through URL.OpenURL.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            URL.OpenURL("www.starfun.example");
        }

        private void lb_installing_Click(object sender, EventArgs e)
        {

        }
    }
}
