namespace obnoza
{
    partial class ObnoZaMainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObnoZaMainForm));
            this.buttonSignIn = new System.Windows.Forms.Button();
            this.imageList_Icons = new System.Windows.Forms.ImageList(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAboutFenreraHub = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageAccount = new System.Windows.Forms.TabPage();
            this.checkBoxAutoLoginAtSysStart = new System.Windows.Forms.CheckBox();
            this.groupBox_Hub = new System.Windows.Forms.GroupBox();
            this.textBoxHubName = new System.Windows.Forms.TextBox();
            this.groupBox_Account = new System.Windows.Forms.GroupBox();
            this.pictureBox_UserImg = new System.Windows.Forms.PictureBox();
            this.label_AccountName = new System.Windows.Forms.Label();
            this.label_DisplayName = new System.Windows.Forms.Label();
            this.button_LinkAccount = new System.Windows.Forms.Button();
            this.checkBoxAutoLoginAtAppStart = new System.Windows.Forms.CheckBox();
            this.labelAppEventMsg = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tabPageSetting = new System.Windows.Forms.TabPage();
            this.groupBoxSharedFolders = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonAddShareFolder = new System.Windows.Forms.Button();
            this.buttonRemoveShareFolder = new System.Windows.Forms.Button();
            this.btnRemoveAllFolders = new System.Windows.Forms.Button();
            this.btnScanFiles = new System.Windows.Forms.Button();
            this.listBoxShareFolders = new System.Windows.Forms.ListBox();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listViewStreamingDevices = new System.Windows.Forms.ListView();
            this.columnHeader_UserName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Device = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_FileName = new System.Windows.Forms.ColumnHeader();
            this.imageListRosterImg = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxHubAccess = new System.Windows.Forms.GroupBox();
            this.checkBoxAllowFriendAccess = new System.Windows.Forms.CheckBox();
            this.groupBoxConcurrentStreaming = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericMaxConcurrentStreaming = new System.Windows.Forms.NumericUpDown();
            this.publicFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip_PublicFolder = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageAccount.SuspendLayout();
            this.groupBox_Hub.SuspendLayout();
            this.groupBox_Account.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_UserImg)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabPageSetting.SuspendLayout();
            this.groupBoxSharedFolders.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tabPageAdvanced.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxHubAccess.SuspendLayout();
            this.groupBoxConcurrentStreaming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxConcurrentStreaming)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSignIn
            // 
            resources.ApplyResources(this.buttonSignIn, "buttonSignIn");
            this.buttonSignIn.ImageList = this.imageList_Icons;
            this.buttonSignIn.MaximumSize = new System.Drawing.Size(150, 40);
            this.buttonSignIn.MinimumSize = new System.Drawing.Size(150, 50);
            this.buttonSignIn.Name = "buttonSignIn";
            this.buttonSignIn.UseVisualStyleBackColor = true;
            this.buttonSignIn.Click += new System.EventHandler(this.buttonSignIn_Click);
            // 
            // imageList_Icons
            // 
            this.imageList_Icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Icons.ImageStream")));
            this.imageList_Icons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Icons.Images.SetKeyName(0, "ic_action_android.png");
            this.imageList_Icons.Images.SetKeyName(1, "ic_action_exit.png");
            this.imageList_Icons.Images.SetKeyName(2, "ic_action_export.png");
            this.imageList_Icons.Images.SetKeyName(3, "ic_action_gear.png");
            this.imageList_Icons.Images.SetKeyName(4, "ic_action_globe.png");
            this.imageList_Icons.Images.SetKeyName(5, "ic_action_heart.png");
            this.imageList_Icons.Images.SetKeyName(6, "ic_action_help.png");
            this.imageList_Icons.Images.SetKeyName(7, "ic_action_home.png");
            this.imageList_Icons.Images.SetKeyName(8, "ic_action_import.png");
            this.imageList_Icons.Images.SetKeyName(9, "ic_action_info.png");
            this.imageList_Icons.Images.SetKeyName(10, "ic_action_list.png");
            this.imageList_Icons.Images.SetKeyName(11, "ic_action_list_2.png");
            this.imageList_Icons.Images.SetKeyName(12, "ic_action_reload.png");
            this.imageList_Icons.Images.SetKeyName(13, "ic_action_share_2.png");
            this.imageList_Icons.Images.SetKeyName(14, "ic_action_user.png");
            this.imageList_Icons.Images.SetKeyName(15, "ic_action_warning.png");
            this.imageList_Icons.Images.SetKeyName(16, "ic_action_lock_open.png");
            this.imageList_Icons.Images.SetKeyName(17, "ic_action_wizard.png");
            this.imageList_Icons.Images.SetKeyName(18, "ic_action_link.png");
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.BalloonTipClicked += new System.EventHandler(this.notifyIcon1_BalloonTipClicked);
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSettings,
            this.menuItemUpdate,
            this.menuItemAboutFenreraHub,
            this.menuItemExit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // menuItemSettings
            // 
            resources.ApplyResources(this.menuItemSettings, "menuItemSettings");
            this.menuItemSettings.Name = "menuItemSettings";
            this.menuItemSettings.Click += new System.EventHandler(this.menuItemSettings_Click);
            // 
            // menuItemUpdate
            // 
            resources.ApplyResources(this.menuItemUpdate, "menuItemUpdate");
            this.menuItemUpdate.Name = "menuItemUpdate";
            this.menuItemUpdate.Click += new System.EventHandler(this.menuItemOpenCheckUpdate_Click);
            // 
            // menuItemAboutFenreraHub
            // 
            resources.ApplyResources(this.menuItemAboutFenreraHub, "menuItemAboutFenreraHub");
            this.menuItemAboutFenreraHub.Name = "menuItemAboutFenreraHub";
            this.menuItemAboutFenreraHub.Click += new System.EventHandler(this.menuItemAboutFenreraHub_Click);
            // 
            // menuItemExit
            // 
            resources.ApplyResources(this.menuItemExit, "menuItemExit");
            this.menuItemExit.Name = "menuItemExit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageAccount);
            this.tabControl1.Controls.Add(this.tabPageSetting);
            this.tabControl1.Controls.Add(this.tabPageAdvanced);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.ImageList = this.imageList_Icons;
            this.tabControl1.MinimumSize = new System.Drawing.Size(416, 363);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            // 
            // tabPageAccount
            // 
            this.tabPageAccount.BackColor = System.Drawing.Color.White;
            this.tabPageAccount.Controls.Add(this.checkBoxAutoLoginAtSysStart);
            this.tabPageAccount.Controls.Add(this.groupBox_Hub);
            this.tabPageAccount.Controls.Add(this.groupBox_Account);
            this.tabPageAccount.Controls.Add(this.checkBoxAutoLoginAtAppStart);
            this.tabPageAccount.Controls.Add(this.labelAppEventMsg);
            this.tabPageAccount.Controls.Add(this.flowLayoutPanel1);
            this.tabPageAccount.Controls.Add(this.linkLabel2);
            this.tabPageAccount.Controls.Add(this.linkLabel1);
            resources.ApplyResources(this.tabPageAccount, "tabPageAccount");
            this.tabPageAccount.Name = "tabPageAccount";
            // 
            // checkBoxAutoLoginAtSysStart
            // 
            resources.ApplyResources(this.checkBoxAutoLoginAtSysStart, "checkBoxAutoLoginAtSysStart");
            this.checkBoxAutoLoginAtSysStart.Name = "checkBoxAutoLoginAtSysStart";
            this.checkBoxAutoLoginAtSysStart.UseVisualStyleBackColor = true;
            this.checkBoxAutoLoginAtSysStart.CheckedChanged += new System.EventHandler(this.checkBoxAutoLoginAtSysStart_CheckedChanged);
            // 
            // groupBox_Hub
            // 
            this.groupBox_Hub.Controls.Add(this.textBoxHubName);
            resources.ApplyResources(this.groupBox_Hub, "groupBox_Hub");
            this.groupBox_Hub.Name = "groupBox_Hub";
            this.groupBox_Hub.TabStop = false;
            // 
            // textBoxHubName
            // 
            resources.ApplyResources(this.textBoxHubName, "textBoxHubName");
            this.textBoxHubName.Name = "textBoxHubName";
            this.textBoxHubName.TextChanged += new System.EventHandler(this.textBoxHubName_TextChanged);
            // 
            // groupBox_Account
            // 
            resources.ApplyResources(this.groupBox_Account, "groupBox_Account");
            this.groupBox_Account.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Account.Controls.Add(this.pictureBox_UserImg);
            this.groupBox_Account.Controls.Add(this.label_AccountName);
            this.groupBox_Account.Controls.Add(this.label_DisplayName);
            this.groupBox_Account.Controls.Add(this.button_LinkAccount);
            this.groupBox_Account.Name = "groupBox_Account";
            this.groupBox_Account.TabStop = false;
            // 
            // pictureBox_UserImg
            // 
            this.pictureBox_UserImg.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_UserImg, "pictureBox_UserImg");
            this.pictureBox_UserImg.Name = "pictureBox_UserImg";
            this.pictureBox_UserImg.TabStop = false;
            this.pictureBox_UserImg.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxUserImage_Paint);
            // 
            // label_AccountName
            // 
            resources.ApplyResources(this.label_AccountName, "label_AccountName");
            this.label_AccountName.Name = "label_AccountName";
            // 
            // label_DisplayName
            // 
            resources.ApplyResources(this.label_DisplayName, "label_DisplayName");
            this.label_DisplayName.Name = "label_DisplayName";
            // 
            // button_LinkAccount
            // 
            resources.ApplyResources(this.button_LinkAccount, "button_LinkAccount");
            this.button_LinkAccount.AutoEllipsis = true;
            this.button_LinkAccount.ImageList = this.imageList_Icons;
            this.button_LinkAccount.Name = "button_LinkAccount";
            this.button_LinkAccount.UseVisualStyleBackColor = true;
            this.button_LinkAccount.Click += new System.EventHandler(this.button_LinkAccount_Click);
            // 
            // checkBoxAutoLoginAtAppStart
            // 
            resources.ApplyResources(this.checkBoxAutoLoginAtAppStart, "checkBoxAutoLoginAtAppStart");
            this.checkBoxAutoLoginAtAppStart.Name = "checkBoxAutoLoginAtAppStart";
            this.checkBoxAutoLoginAtAppStart.UseVisualStyleBackColor = true;
            this.checkBoxAutoLoginAtAppStart.CheckedChanged += new System.EventHandler(this.checkBoxAutoLoginAtAppStart_CheckedChanged);
            // 
            // labelAppEventMsg
            // 
            this.labelAppEventMsg.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.labelAppEventMsg, "labelAppEventMsg");
            this.labelAppEventMsg.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelAppEventMsg.Name = "labelAppEventMsg";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.buttonSignIn);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // linkLabel2
            // 
            resources.ApplyResources(this.linkLabel2, "linkLabel2");
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabStop = true;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // tabPageSetting
            // 
            this.tabPageSetting.Controls.Add(this.groupBoxSharedFolders);
            resources.ApplyResources(this.tabPageSetting, "tabPageSetting");
            this.tabPageSetting.Name = "tabPageSetting";
            this.tabPageSetting.UseVisualStyleBackColor = true;
            // 
            // groupBoxSharedFolders
            // 
            this.groupBoxSharedFolders.Controls.Add(this.flowLayoutPanel2);
            this.groupBoxSharedFolders.Controls.Add(this.listBoxShareFolders);
            resources.ApplyResources(this.groupBoxSharedFolders, "groupBoxSharedFolders");
            this.groupBoxSharedFolders.Name = "groupBoxSharedFolders";
            this.groupBoxSharedFolders.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.buttonAddShareFolder);
            this.flowLayoutPanel2.Controls.Add(this.buttonRemoveShareFolder);
            this.flowLayoutPanel2.Controls.Add(this.btnRemoveAllFolders);
            this.flowLayoutPanel2.Controls.Add(this.btnScanFiles);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // buttonAddShareFolder
            // 
            resources.ApplyResources(this.buttonAddShareFolder, "buttonAddShareFolder");
            this.buttonAddShareFolder.ImageList = this.imageList_Icons;
            this.buttonAddShareFolder.Name = "buttonAddShareFolder";
            this.buttonAddShareFolder.UseVisualStyleBackColor = true;
            this.buttonAddShareFolder.Click += new System.EventHandler(this.buttonAddShareFolder_Click);
            // 
            // buttonRemoveShareFolder
            // 
            resources.ApplyResources(this.buttonRemoveShareFolder, "buttonRemoveShareFolder");
            this.buttonRemoveShareFolder.ImageList = this.imageList_Icons;
            this.buttonRemoveShareFolder.Name = "buttonRemoveShareFolder";
            this.buttonRemoveShareFolder.UseVisualStyleBackColor = true;
            this.buttonRemoveShareFolder.Click += new System.EventHandler(this.buttonRemoveShareFolder_Click);
            // 
            // btnRemoveAllFolders
            // 
            resources.ApplyResources(this.btnRemoveAllFolders, "btnRemoveAllFolders");
            this.btnRemoveAllFolders.Name = "btnRemoveAllFolders";
            this.btnRemoveAllFolders.UseVisualStyleBackColor = true;
            this.btnRemoveAllFolders.Click += new System.EventHandler(this.btnRemoveAllFolders_Click);
            // 
            // btnScanFiles
            // 
            resources.ApplyResources(this.btnScanFiles, "btnScanFiles");
            this.btnScanFiles.Name = "btnScanFiles";
            this.btnScanFiles.UseVisualStyleBackColor = true;
            this.btnScanFiles.Click += new System.EventHandler(this.btnScanFiles_Click);
            // 
            // listBoxShareFolders
            // 
            this.listBoxShareFolders.AllowDrop = true;
            this.listBoxShareFolders.BackColor = System.Drawing.SystemColors.Window;
            this.listBoxShareFolders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.listBoxShareFolders, "listBoxShareFolders");
            this.listBoxShareFolders.FormattingEnabled = true;
            this.listBoxShareFolders.Name = "listBoxShareFolders";
            this.listBoxShareFolders.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.toolTip_PublicFolder.SetToolTip(this.listBoxShareFolders, resources.GetString("listBoxShareFolders.ToolTip"));
            this.listBoxShareFolders.DragDrop += new System.Windows.Forms.DragEventHandler(this.ListBoxShareFolders_DragDrop);
            this.listBoxShareFolders.DragEnter += new System.Windows.Forms.DragEventHandler(this.ListBoxShareFolders_DragEnter);
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.Controls.Add(this.groupBox1);
            this.tabPageAdvanced.Controls.Add(this.groupBoxHubAccess);
            this.tabPageAdvanced.Controls.Add(this.groupBoxConcurrentStreaming);
            resources.ApplyResources(this.tabPageAdvanced, "tabPageAdvanced");
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listViewStreamingDevices);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // listViewStreamingDevices
            // 
            this.listViewStreamingDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_UserName,
            this.columnHeader_Device,
            this.columnHeader_FileName});
            resources.ApplyResources(this.listViewStreamingDevices, "listViewStreamingDevices");
            this.listViewStreamingDevices.LargeImageList = this.imageListRosterImg;
            this.listViewStreamingDevices.MultiSelect = false;
            this.listViewStreamingDevices.Name = "listViewStreamingDevices";
            this.listViewStreamingDevices.SmallImageList = this.imageListRosterImg;
            this.listViewStreamingDevices.UseCompatibleStateImageBehavior = false;
            this.listViewStreamingDevices.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_UserName
            // 
            resources.ApplyResources(this.columnHeader_UserName, "columnHeader_UserName");
            // 
            // columnHeader_Device
            // 
            resources.ApplyResources(this.columnHeader_Device, "columnHeader_Device");
            // 
            // columnHeader_FileName
            // 
            resources.ApplyResources(this.columnHeader_FileName, "columnHeader_FileName");
            // 
            // imageListRosterImg
            // 
            this.imageListRosterImg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListRosterImg.ImageStream")));
            this.imageListRosterImg.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListRosterImg.Images.SetKeyName(0, "ic_action_android.png");
            // 
            // groupBoxHubAccess
            // 
            this.groupBoxHubAccess.Controls.Add(this.checkBoxAllowFriendAccess);
            resources.ApplyResources(this.groupBoxHubAccess, "groupBoxHubAccess");
            this.groupBoxHubAccess.Name = "groupBoxHubAccess";
            this.groupBoxHubAccess.TabStop = false;
            // 
            // checkBoxAllowFriendAccess
            // 
            resources.ApplyResources(this.checkBoxAllowFriendAccess, "checkBoxAllowFriendAccess");
            this.checkBoxAllowFriendAccess.Name = "checkBoxAllowFriendAccess";
            this.checkBoxAllowFriendAccess.UseVisualStyleBackColor = true;
            this.checkBoxAllowFriendAccess.CheckedChanged += new System.EventHandler(this.checkBoxAllowFriendAccess_CheckedChanged);
            // 
            // groupBoxConcurrentStreaming
            // 
            this.groupBoxConcurrentStreaming.Controls.Add(this.label1);
            this.groupBoxConcurrentStreaming.Controls.Add(this.numericMaxConcurrentStreaming);
            resources.ApplyResources(this.groupBoxConcurrentStreaming, "groupBoxConcurrentStreaming");
            this.groupBoxConcurrentStreaming.Name = "groupBoxConcurrentStreaming";
            this.groupBoxConcurrentStreaming.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numericMaxConcurrentStreaming
            // 
            resources.ApplyResources(this.numericMaxConcurrentStreaming, "numericMaxConcurrentStreaming");
            this.numericMaxConcurrentStreaming.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericMaxConcurrentStreaming.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericMaxConcurrentStreaming.Name = "numericMaxConcurrentStreaming";
            this.numericMaxConcurrentStreaming.ReadOnly = true;
            this.numericMaxConcurrentStreaming.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericMaxConcurrentStreaming.ValueChanged += new System.EventHandler(this.numericMaxConcurrentStreaming_ValueChanged);
            // 
            // publicFolderBrowserDialog
            // 
            this.publicFolderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // ObnoZaMainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tabControl1);
            this.Name = "ObnoZaMainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageAccount.ResumeLayout(false);
            this.tabPageAccount.PerformLayout();
            this.groupBox_Hub.ResumeLayout(false);
            this.groupBox_Hub.PerformLayout();
            this.groupBox_Account.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_UserImg)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tabPageSetting.ResumeLayout(false);
            this.groupBoxSharedFolders.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.tabPageAdvanced.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBoxHubAccess.ResumeLayout(false);
            this.groupBoxHubAccess.PerformLayout();
            this.groupBoxConcurrentStreaming.ResumeLayout(false);
            this.groupBoxConcurrentStreaming.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxConcurrentStreaming)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonSignIn;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageAccount;
        private System.Windows.Forms.TabPage tabPageSetting;
        private System.Windows.Forms.ImageList imageList_Icons;
        private System.Windows.Forms.GroupBox groupBoxSharedFolders;
        private System.Windows.Forms.ListBox listBoxShareFolders;
        private System.Windows.Forms.FolderBrowserDialog publicFolderBrowserDialog;
        private System.IO.FileSystemWatcher publicFolderWatcher;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItemExit;
        private System.Windows.Forms.ToolStripMenuItem menuItemUpdate;
        private System.Windows.Forms.ToolStripMenuItem menuItemSettings;
        private FenreraFileSystem.FenreraDirectoryMonitor dirMonitor;
        private System.Windows.Forms.Button buttonRemoveShareFolder;
        private System.Windows.Forms.Button buttonAddShareFolder;
    }
}
