namespace 安装包主程序.Net_Framework_4._5._2
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tab = new MetroFramework.Controls.MetroTabControl();
            this.metroTabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.lb_wellcome = new MetroFramework.Controls.MetroLabel();
            this.metroTabPage2 = new MetroFramework.Controls.MetroTabPage();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.tb_agreement = new MetroFramework.Controls.MetroTextBox();
            this.metroTabPage3 = new MetroFramework.Controls.MetroTabPage();
            this.lb_note = new MetroFramework.Controls.MetroLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lb_disk = new MetroFramework.Controls.MetroLabel();
            this.bt_path = new MetroFramework.Controls.MetroButton();
            this.tb_path = new MetroFramework.Controls.MetroTextBox();
            this.lb_pathIntro = new MetroFramework.Controls.MetroLabel();
            this.metroTabPage4 = new MetroFramework.Controls.MetroTabPage();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroProgressBar1 = new MetroFramework.Controls.MetroProgressBar();
            this.lb_installing = new MetroFramework.Controls.MetroLabel();
            this.lb_init = new MetroFramework.Drawing.Html.HtmlLabel();
            this.bt_last = new MetroFramework.Controls.MetroButton();
            this.lb_title = new MetroFramework.Drawing.Html.HtmlLabel();
            this.bt_next = new MetroFramework.Controls.MetroButton();
            this.bt_cancel = new MetroFramework.Controls.MetroButton();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tab.SuspendLayout();
            this.metroTabPage1.SuspendLayout();
            this.metroTabPage2.SuspendLayout();
            this.metroTabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.metroTabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab
            // 
            this.tab.AccessibleRole = System.Windows.Forms.AccessibleRole.StatusBar;
            this.tab.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tab.Controls.Add(this.metroTabPage1);
            this.tab.Controls.Add(this.metroTabPage2);
            this.tab.Controls.Add(this.metroTabPage3);
            this.tab.Controls.Add(this.metroTabPage4);
            this.tab.FontWeight = MetroFramework.MetroTabControlWeight.Regular;
            this.tab.ItemSize = new System.Drawing.Size(80, 37);
            this.tab.Location = new System.Drawing.Point(23, 62);
            this.tab.Margin = new System.Windows.Forms.Padding(2);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(521, 277);
            this.tab.Style = MetroFramework.MetroColorStyle.Blue;
            this.tab.TabIndex = 0;
            this.tab.UseSelectable = true;
            this.tab.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.metroTabControl1_Selecting);
            // 
            // metroTabPage1
            // 
            this.metroTabPage1.Controls.Add(this.lb_wellcome);
            this.metroTabPage1.HorizontalScrollbarBarColor = true;
            this.metroTabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.HorizontalScrollbarSize = 10;
            this.metroTabPage1.Location = new System.Drawing.Point(4, 41);
            this.metroTabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.metroTabPage1.Name = "metroTabPage1";
            this.metroTabPage1.Size = new System.Drawing.Size(513, 232);
            this.metroTabPage1.TabIndex = 0;
            this.metroTabPage1.Text = "欢迎使用";
            this.metroTabPage1.VerticalScrollbarBarColor = true;
            this.metroTabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.VerticalScrollbarSize = 10;
            // 
            // lb_wellcome
            // 
            this.lb_wellcome.Location = new System.Drawing.Point(23, 24);
            this.lb_wellcome.Name = "lb_wellcome";
            this.lb_wellcome.Size = new System.Drawing.Size(468, 181);
            this.lb_wellcome.TabIndex = 2;
            this.lb_wellcome.Text = "这个向导将指引你完成“V1.0”的安装进程。\r\n\r\n在开始安装之前，建议先关闭其他所有应用程序。这将允许“安装程序”更新" +
    "指定的系统文件，而不需要重新启动你的计算机。\r\n\r\n单击 [下一步] 继续。";
            this.lb_wellcome.WrapToLine = true;
            // 
            // metroTabPage2
            // 
            this.metroTabPage2.Controls.Add(this.metroLabel1);
            this.metroTabPage2.Controls.Add(this.tb_agreement);
            this.metroTabPage2.HorizontalScrollbarBarColor = true;
            this.metroTabPage2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage2.HorizontalScrollbarSize = 10;
            this.metroTabPage2.Location = new System.Drawing.Point(4, 41);
            this.metroTabPage2.Margin = new System.Windows.Forms.Padding(2);
            this.metroTabPage2.Name = "metroTabPage2";
            this.metroTabPage2.Size = new System.Drawing.Size(513, 232);
            this.metroTabPage2.TabIndex = 1;
            this.metroTabPage2.Text = "许可协议";
            this.metroTabPage2.VerticalScrollbarBarColor = true;
            this.metroTabPage2.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage2.VerticalScrollbarSize = 10;
            // 
            // metroLabel1
            // 
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroLabel1.Location = new System.Drawing.Point(16, 191);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(480, 41);
            this.metroLabel1.TabIndex = 3;
            this.metroLabel1.Text = "如果你接受协议中的条款，单击 [我接受] 继续安装。如果你选定 [取消] ，安装程序将会关闭。" +
    "必须接受协议才能安装本程序。";
            this.metroLabel1.WrapToLine = true;
            // 
            // tb_agreement
            // 
            this.tb_agreement.CustomButton.Image = null;
            this.tb_agreement.CustomButton.Location = new System.Drawing.Point(310, 1);
            this.tb_agreement.CustomButton.Name = "";
            this.tb_agreement.CustomButton.Size = new System.Drawing.Size(169, 169);
            this.tb_agreement.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.tb_agreement.CustomButton.TabIndex = 1;
            this.tb_agreement.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tb_agreement.CustomButton.UseSelectable = true;
            this.tb_agreement.CustomButton.Visible = false;
            this.tb_agreement.Lines = new string[] {
        "metroTextBox1"};
            this.tb_agreement.Location = new System.Drawing.Point(16, 13);
            this.tb_agreement.MaxLength = 32767;
            this.tb_agreement.Multiline = true;
            this.tb_agreement.Name = "tb_agreement";
            this.tb_agreement.PasswordChar = '\0';
            this.tb_agreement.ReadOnly = true;
            this.tb_agreement.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_agreement.SelectedText = "";
            this.tb_agreement.SelectionLength = 0;
            this.tb_agreement.SelectionStart = 0;
            this.tb_agreement.ShortcutsEnabled = true;
            this.tb_agreement.Size = new System.Drawing.Size(480, 171);
            this.tb_agreement.TabIndex = 2;
            this.tb_agreement.Text = "metroTextBox1";
            this.tb_agreement.UseSelectable = true;
            this.tb_agreement.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tb_agreement.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroTabPage3
            // 
            this.metroTabPage3.Controls.Add(this.lb_note);
            this.metroTabPage3.Controls.Add(this.groupBox1);
            this.metroTabPage3.Controls.Add(this.lb_pathIntro);
            this.metroTabPage3.HorizontalScrollbarBarColor = true;
            this.metroTabPage3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage3.HorizontalScrollbarSize = 10;
            this.metroTabPage3.Location = new System.Drawing.Point(4, 41);
            this.metroTabPage3.Margin = new System.Windows.Forms.Padding(2);
            this.metroTabPage3.Name = "metroTabPage3";
            this.metroTabPage3.Size = new System.Drawing.Size(513, 232);
            this.metroTabPage3.TabIndex = 2;
            this.metroTabPage3.Text = "选择路径";
            this.metroTabPage3.VerticalScrollbarBarColor = true;
            this.metroTabPage3.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage3.VerticalScrollbarSize = 10;
            // 
            // lb_note
            // 
            this.lb_note.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lb_note.Location = new System.Drawing.Point(24, 51);
            this.lb_note.Name = "lb_note";
            this.lb_note.Size = new System.Drawing.Size(471, 50);
            this.lb_note.TabIndex = 6;
            this.lb_note.Text = "游戏路径不要含有中文，关闭你的杀毒软件！";
            this.lb_note.WrapToLine = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.lb_disk);
            this.groupBox1.Controls.Add(this.bt_path);
            this.groupBox1.Controls.Add(this.tb_path);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(24, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(471, 116);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "浏览文件夹";
            // 
            // lb_disk
            // 
            this.lb_disk.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lb_disk.Location = new System.Drawing.Point(16, 70);
            this.lb_disk.Name = "lb_disk";
            this.lb_disk.Size = new System.Drawing.Size(275, 37);
            this.lb_disk.TabIndex = 7;
            this.lb_disk.WrapToLine = true;
            // 
            // bt_path
            // 
            this.bt_path.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.bt_path.Location = new System.Drawing.Point(357, 37);
            this.bt_path.Name = "bt_path";
            this.bt_path.Size = new System.Drawing.Size(96, 23);
            this.bt_path.TabIndex = 1;
            this.bt_path.Text = "浏览目录";
            this.bt_path.UseSelectable = true;
            this.bt_path.Click += new System.EventHandler(this.bt_path_Click);
            // 
            // tb_path
            // 
            this.tb_path.CustomButton.Image = null;
            this.tb_path.CustomButton.Location = new System.Drawing.Point(312, 1);
            this.tb_path.CustomButton.Name = "";
            this.tb_path.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.tb_path.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.tb_path.CustomButton.TabIndex = 1;
            this.tb_path.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tb_path.CustomButton.UseSelectable = true;
            this.tb_path.CustomButton.Visible = false;
            this.tb_path.Lines = new string[] {
        "C:\\Program Files\\"};
            this.tb_path.Location = new System.Drawing.Point(16, 37);
            this.tb_path.MaxLength = 32767;
            this.tb_path.Name = "tb_path";
            this.tb_path.PasswordChar = '\0';
            this.tb_path.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_path.SelectedText = "";
            this.tb_path.SelectionLength = 0;
            this.tb_path.SelectionStart = 0;
            this.tb_path.ShortcutsEnabled = true;
            this.tb_path.Size = new System.Drawing.Size(334, 23);
            this.tb_path.TabIndex = 0;
            this.tb_path.Text = "C:\\Program Files\\";
            this.tb_path.UseSelectable = true;
            this.tb_path.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tb_path.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lb_pathIntro
            // 
            this.lb_pathIntro.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lb_pathIntro.Location = new System.Drawing.Point(3, 10);
            this.lb_pathIntro.Name = "lb_pathIntro";
            this.lb_pathIntro.Size = new System.Drawing.Size(507, 41);
            this.lb_pathIntro.TabIndex = 4;
            this.lb_pathIntro.Text = "安装向导将安装 “V1.0” 在下列文件夹。要安装到不同文件夹，单击 [浏览] 并选择其他的" +
    "文件夹。单击 [安装] 开始安装进程。";
            this.lb_pathIntro.WrapToLine = true;
            // 
            // metroTabPage4
            // 
            this.metroTabPage4.Controls.Add(this.metroPanel1);
            this.metroTabPage4.Controls.Add(this.metroProgressBar1);
            this.metroTabPage4.Controls.Add(this.lb_installing);
            this.metroTabPage4.HorizontalScrollbarBarColor = true;
            this.metroTabPage4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage4.HorizontalScrollbarSize = 10;
            this.metroTabPage4.Location = new System.Drawing.Point(4, 41);
            this.metroTabPage4.Margin = new System.Windows.Forms.Padding(2);
            this.metroTabPage4.Name = "metroTabPage4";
            this.metroTabPage4.Size = new System.Drawing.Size(513, 232);
            this.metroTabPage4.TabIndex = 3;
            this.metroTabPage4.Text = "开始安装";
            this.metroTabPage4.VerticalScrollbarBarColor = true;
            this.metroTabPage4.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage4.VerticalScrollbarSize = 10;
            // 
            // metroPanel1
            // 
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(21, 19);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(470, 150);
            this.metroPanel1.TabIndex = 5;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            this.metroPanel1.Visible = false;
            // 
            // metroProgressBar1
            // 
            this.metroProgressBar1.Location = new System.Drawing.Point(3, 188);
            this.metroProgressBar1.Name = "metroProgressBar1";
            this.metroProgressBar1.Size = new System.Drawing.Size(507, 17);
            this.metroProgressBar1.TabIndex = 3;
            this.metroProgressBar1.Value = 50;
            // 
            // lb_installing
            // 
            this.lb_installing.AutoSize = true;
            this.lb_installing.Location = new System.Drawing.Point(85, 79);
            this.lb_installing.Name = "lb_installing";
            this.lb_installing.Size = new System.Drawing.Size(317, 57);
            this.lb_installing.TabIndex = 2;
            this.lb_installing.Text = "正在安装，请务必耐心等待，不要取消！等待即可\r\n如果安装程序闪退，请校验安装包完整。\r\n星辰娱乐 -" +
    " WWW.STARFUN.EXAMPLE";
            this.lb_installing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_installing.Click += new System.EventHandler(this.lb_installing_Click);
            // 
            // lb_init
            // 
            this.lb_init.AutoScroll = true;
            this.lb_init.AutoScrollMinSize = new System.Drawing.Size(263, 38);
            this.lb_init.AutoSize = false;
            this.lb_init.BackColor = System.Drawing.SystemColors.Window;
            this.lb_init.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_init.Location = new System.Drawing.Point(4, 6);
            this.lb_init.Name = "lb_init";
            this.lb_init.Size = new System.Drawing.Size(263, 38);
            this.lb_init.TabIndex = 8;
            this.lb_init.Text = "正在初始化，请稍等。。。";
            // 
            // bt_last
            // 
            this.bt_last.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.bt_last.Location = new System.Drawing.Point(255, 344);
            this.bt_last.Margin = new System.Windows.Forms.Padding(2);
            this.bt_last.Name = "bt_last";
            this.bt_last.Size = new System.Drawing.Size(91, 23);
            this.bt_last.TabIndex = 3;
            this.bt_last.Text = "上一步";
            this.bt_last.UseSelectable = true;
            this.bt_last.Click += new System.EventHandler(this.bt_last_Click);
            // 
            // lb_title
            // 
            this.lb_title.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_title.AutoScroll = true;
            this.lb_title.AutoScrollMinSize = new System.Drawing.Size(144, 36);
            this.lb_title.AutoSize = false;
            this.lb_title.BackColor = System.Drawing.SystemColors.Window;
            this.lb_title.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_title.Enabled = false;
            this.lb_title.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_title.Location = new System.Drawing.Point(29, 24);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(512, 37);
            this.lb_title.TabIndex = 4;
            this.lb_title.Text = "安装向导初始化";
            // 
            // bt_next
            // 
            this.bt_next.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.bt_next.Location = new System.Drawing.Point(351, 344);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new System.Drawing.Size(91, 23);
            this.bt_next.TabIndex = 5;
            this.bt_next.Text = "下一步";
            this.bt_next.UseSelectable = true;
            this.bt_next.Click += new System.EventHandler(this.bt_next_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.bt_cancel.Location = new System.Drawing.Point(448, 344);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(91, 23);
            this.bt_cancel.TabIndex = 6;
            this.bt_cancel.Text = "取消";
            this.bt_cancel.UseSelectable = true;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel1.Location = new System.Drawing.Point(25, 344);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(161, 20);
            this.linkLabel1.TabIndex = 9;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "星辰娱乐 WWW.STARFUN.EXAMPLE";
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 378);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_next);
            this.Controls.Add(this.lb_init);
            this.Controls.Add(this.lb_title);
            this.Controls.Add(this.bt_last);
            this.Controls.Add(this.tab);
            this.DisplayHeader = false;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Padding = new System.Windows.Forms.Padding(20, 30, 20, 20);
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.AeroShadow;
            this.Style = MetroFramework.MetroColorStyle.Default;
            this.TextAlign = MetroFramework.Forms.MetroFormTextAlign.Center;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.tab.ResumeLayout(false);
            this.metroTabPage1.ResumeLayout(false);
            this.metroTabPage2.ResumeLayout(false);
            this.metroTabPage3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.metroTabPage4.ResumeLayout(false);
            this.metroTabPage4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroTabControl tab;
        private MetroFramework.Controls.MetroTabPage metroTabPage1;
        private MetroFramework.Controls.MetroTabPage metroTabPage2;
        private MetroFramework.Controls.MetroTabPage metroTabPage3;
        private MetroFramework.Controls.MetroTabPage metroTabPage4;
        private MetroFramework.Controls.MetroButton bt_last;
        private MetroFramework.Drawing.Html.HtmlLabel lb_title;
        private MetroFramework.Controls.MetroButton bt_next;
        private MetroFramework.Controls.MetroButton bt_cancel;
        private MetroFramework.Controls.MetroLabel lb_wellcome;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox tb_agreement;
        private MetroFramework.Controls.MetroLabel lb_pathIntro;
        private System.Windows.Forms.GroupBox groupBox1;
        private MetroFramework.Controls.MetroButton bt_path;
        private MetroFramework.Controls.MetroTextBox tb_path;
        private MetroFramework.Controls.MetroProgressBar metroProgressBar1;
        private MetroFramework.Controls.MetroLabel lb_installing;
        private MetroFramework.Controls.MetroLabel lb_note;
        private MetroFramework.Drawing.Html.HtmlLabel lb_init;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroLabel lb_disk;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
