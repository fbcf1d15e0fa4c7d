namespace BelneRel
{
    partial class MainForm
    {
        /// <summary>
        /// 设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (System.Exception ex)
            {
                service.DebugService debug = new service.DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
            }

        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menu = new System.Windows.Forms.Panel();
            this.panelLogBack = new System.Windows.Forms.Panel();
            this.Log = new System.Windows.Forms.Label();
            this.panelConnectBack = new System.Windows.Forms.Panel();
            this.Connection = new System.Windows.Forms.Label();
            this.panelAboutBack = new System.Windows.Forms.Panel();
            this.LbAbout = new System.Windows.Forms.Label();
            this.panelSettingsBack = new System.Windows.Forms.Panel();
            this.Settings = new System.Windows.Forms.Label();
            this.PLboxLog = new System.Windows.Forms.Panel();
            this.LBoxLog = new System.Windows.Forms.ListBox();
            this.PAbout = new System.Windows.Forms.Panel();
            this.copyRightTree = new System.Windows.Forms.TreeView();
            this.imageListTreeState = new System.Windows.Forms.ImageList(this.components);
            this.AboutLengthOne = new System.Windows.Forms.Label();
            this.AboutLengthTwo = new System.Windows.Forms.Label();
            this.AboutLengtheleven = new System.Windows.Forms.Label();
            this.AboutLengthTen = new System.Windows.Forms.Label();
            this.AboutLengthNine = new System.Windows.Forms.Label();
            this.AboutLengthEight = new System.Windows.Forms.Label();
            this.AboutLengthSeven = new System.Windows.Forms.Label();
            this.AboutLengthSix = new System.Windows.Forms.Label();
            this.AboutLengthFive = new System.Windows.Forms.Label();
            this.AboutLengthFour = new System.Windows.Forms.Label();
            this.AboutLengthThree = new System.Windows.Forms.Label();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.Lbminimize = new System.Windows.Forms.Label();
            this.PboxSettingsExit = new System.Windows.Forms.PictureBox();
            this.LbExit = new System.Windows.Forms.Label();
            this.PboxSettingsClose = new System.Windows.Forms.PictureBox();
            this.PboxSettingsDebug = new System.Windows.Forms.PictureBox();
            this.PboxSettingsAutomatic = new System.Windows.Forms.PictureBox();
            this.pBoxSettingsConnect = new System.Windows.Forms.PictureBox();
            this.LbSettingsCloseName = new System.Windows.Forms.Label();
            this.LbSettingsDebugName = new System.Windows.Forms.Label();
            this.LbSettingsAutomaticName = new System.Windows.Forms.Label();
            this.LbSettingsConnectOnName = new System.Windows.Forms.Label();
            this.connectionInfo = new System.Windows.Forms.GroupBox();
            this.lbRoutetwo = new System.Windows.Forms.Label();
            this.richTextBoxRoute = new System.Windows.Forms.RichTextBox();
            this.lbRouteone = new System.Windows.Forms.Label();
            this.lbRoute = new System.Windows.Forms.Label();
            this.lbDNStwo = new System.Windows.Forms.Label();
            this.lbDNSone = new System.Windows.Forms.Label();
            this.lbDNS = new System.Windows.Forms.Label();
            this.lbtimeconnect = new System.Windows.Forms.Label();
            this.LbInfoSSLCipherValue = new System.Windows.Forms.Label();
            this.LbSSLCipher = new System.Windows.Forms.Label();
            this.LbInfoClientIPValue = new System.Windows.Forms.Label();
            this.LbInfoClientIp = new System.Windows.Forms.Label();
            this.LbInfoServerValue = new System.Windows.Forms.Label();
            this.LbInfoServer = new System.Windows.Forms.Label();
            this.LbInfoStatusValue = new System.Windows.Forms.Label();
            this.LbInfoStatus = new System.Windows.Forms.Label();
            this.LbInfovpnNameValue = new System.Windows.Forms.Label();
            this.LbInfovpnName = new System.Windows.Forms.Label();
            this.listBoxroute = new System.Windows.Forms.ListBox();
            this.currentConnection = new System.Windows.Forms.GroupBox();
            this.tbcommentdisp = new System.Windows.Forms.TextBox();
            this.tbusernamedisp = new System.Windows.Forms.TextBox();
            this.LbPassword = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.tbState = new System.Windows.Forms.TextBox();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.tbServerName = new System.Windows.Forms.TextBox();
            this.LbComment = new System.Windows.Forms.Label();
            this.LbState = new System.Windows.Forms.Label();
            this.LbUserName = new System.Windows.Forms.Label();
            this.LbServer = new System.Windows.Forms.Label();
            this.pbAddOrList = new System.Windows.Forms.PictureBox();
            this.cbxVpnNames = new System.Windows.Forms.ComboBox();
            this.LbvpnName = new System.Windows.Forms.Label();
            this.gpStatisticsName = new System.Windows.Forms.GroupBox();
            this.PPutValue = new System.Windows.Forms.Label();
            this.LbTroughPut = new System.Windows.Forms.Label();
            this.ReceivedValue = new System.Windows.Forms.Label();
            this.LbReceived = new System.Windows.Forms.Label();
            this.LbSendValue = new System.Windows.Forms.Label();
            this.Lbsent = new System.Windows.Forms.Label();
            this.panelConnect = new System.Windows.Forms.Panel();
            this.PanelDisconnect = new System.Windows.Forms.Panel();
            this.OuterPanel = new System.Windows.Forms.Panel();
            this.pbvpnDisconnect = new System.Windows.Forms.PictureBox();
            this.PbvpnConnect = new System.Windows.Forms.PictureBox();
            this.PSalveDelete = new System.Windows.Forms.Panel();
            this.DeleteLog = new System.Windows.Forms.PictureBox();
            this.SaveLog = new System.Windows.Forms.PictureBox();
            this.PanelBlue = new System.Windows.Forms.Panel();
            this.title = new System.Windows.Forms.Panel();
            this.PbClose = new System.Windows.Forms.PictureBox();
            this.Pbmin = new System.Windows.Forms.PictureBox();
            this.StatisticsTimer = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.BelneRel = new System.Windows.Forms.NotifyIcon(this.components);
            this.ContenMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Show = new System.Windows.Forms.ToolStripMenuItem();
            this.Hide = new System.Windows.Forms.ToolStripMenuItem();
            this.Close = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbversion = new System.Windows.Forms.Label();
            this.toolTipMainForm = new System.Windows.Forms.ToolTip(this.components);
            this.menu.SuspendLayout();
            this.panelLogBack.SuspendLayout();
            this.panelConnectBack.SuspendLayout();
            this.panelAboutBack.SuspendLayout();
            this.panelSettingsBack.SuspendLayout();
            this.PLboxLog.SuspendLayout();
            this.PAbout.SuspendLayout();
            this.gbSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PboxSettingsExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PboxSettingsClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PboxSettingsDebug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PboxSettingsAutomatic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSettingsConnect)).BeginInit();
            this.connectionInfo.SuspendLayout();
            this.currentConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddOrList)).BeginInit();
            this.gpStatisticsName.SuspendLayout();
            this.OuterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbvpnDisconnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbvpnConnect)).BeginInit();
            this.PSalveDelete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveLog)).BeginInit();
            this.title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pbmin)).BeginInit();
            this.ContenMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.menu.Controls.Add(this.panelLogBack);
            this.menu.Controls.Add(this.panelConnectBack);
            this.menu.Controls.Add(this.panelAboutBack);
            this.menu.Controls.Add(this.panelSettingsBack);
            this.menu.ForeColor = System.Drawing.Color.Black;
            this.menu.Location = new System.Drawing.Point(0, 63);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(516, 26);
            this.menu.TabIndex = 1;
            // 
            // panelLogBack
            // 
            this.panelLogBack.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.panelLogBack.Controls.Add(this.Log);
            this.panelLogBack.Location = new System.Drawing.Point(373, 0);
            this.panelLogBack.Name = "panelLogBack";
            this.panelLogBack.Size = new System.Drawing.Size(71, 25);
            this.panelLogBack.TabIndex = 11;
            this.panelLogBack.Click += new System.EventHandler(this.LbLog_Click);
            // 
            // Log
            // 
            this.Log.AutoSize = true;
            this.Log.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Log.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Log.ForeColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.Log.Location = new System.Drawing.Point(0, -2);
            this.Log.Name = "Log";
            this.Log.Padding = new System.Windows.Forms.Padding(22, 6, 22, 7);
            this.Log.Size = new System.Drawing.Size(67, 25);
            this.Log.TabIndex = 2;
            this.Log.Text = "Log";
            this.Log.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Log.Click += new System.EventHandler(this.LbLog_Click);
            // 
            // panelConnectBack
            // 
            this.panelConnectBack.BackColor = System.Drawing.Color.DimGray;
            this.panelConnectBack.Controls.Add(this.Connection);
            this.panelConnectBack.Location = new System.Drawing.Point(204, -1);
            this.panelConnectBack.Name = "panelConnectBack";
            this.panelConnectBack.Size = new System.Drawing.Size(87, 25);
            this.panelConnectBack.TabIndex = 9;
            this.panelConnectBack.Click += new System.EventHandler(this.LbConnectionClick);
            // 
            // Connection
            // 
            this.Connection.AutoSize = true;
            this.Connection.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Connection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Connection.ForeColor = System.Drawing.Color.FromArgb(65, 63, 63);
            this.Connection.Location = new System.Drawing.Point(10, -1);
            this.Connection.Name = "Connection";
            this.Connection.Padding = new System.Windows.Forms.Padding(0, 6, 0, 7);
            this.Connection.Size = new System.Drawing.Size(77, 25);
            this.Connection.TabIndex = 0;
            this.Connection.Text = " Connection ";
            this.Connection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Connection.Click += new System.EventHandler(this.LbConnectionClick);
            // 
            // panelAboutBack
            // 
            this.panelAboutBack.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.panelAboutBack.Controls.Add(this.LbAbout);
            this.panelAboutBack.Location = new System.Drawing.Point(446, 0);
            this.panelAboutBack.Name = "panelAboutBack";
            this.panelAboutBack.Size = new System.Drawing.Size(70, 25);
            this.panelAboutBack.TabIndex = 12;
            this.panelAboutBack.Click += new System.EventHandler(this.LbAbout_Click);
            // 
            // LbAbout
            // 
            this.LbAbout.AutoSize = true;
            this.LbAbout.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.LbAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LbAbout.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.LbAbout.Location = new System.Drawing.Point(0, -2);
            this.LbAbout.Name = "LbAbout";
            this.LbAbout.Padding = new System.Windows.Forms.Padding(14, 6, 14, 7);
            this.LbAbout.Size = new System.Drawing.Size(63, 25);
            this.LbAbout.TabIndex = 3;
            this.LbAbout.Text = "About";
            this.LbAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LbAbout.Click += new System.EventHandler(this.LbAbout_Click);
            // 
            // panelSettingsBack
            // 
            this.panelSettingsBack.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.panelSettingsBack.Controls.Add(this.Settings);
            this.panelSettingsBack.Location = new System.Drawing.Point(292, -1);
            this.panelSettingsBack.Name = "panelSettingsBack";
            this.panelSettingsBack.Size = new System.Drawing.Size(79, 25);
            this.panelSettingsBack.TabIndex = 10;
            this.panelSettingsBack.Click += new System.EventHandler(this.LbSettings_Click);
            // 
            // Settings
            // 
            this.Settings.AutoSize = true;
            this.Settings.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Settings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Settings.ForeColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.Settings.Location = new System.Drawing.Point(1, -2);
            this.Settings.Name = "Settings";
            this.Settings.Padding = new System.Windows.Forms.Padding(10, 6, 10, 7);
            this.Settings.Size = new System.Drawing.Size(73, 25);
            this.Settings.TabIndex = 2;
            this.Settings.Text = "Settings";
            this.Settings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Settings.Click += new System.EventHandler(this.LbSettings_Click);
            // 
            // PLboxLog
            // 
            this.PLboxLog.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.PLboxLog.Controls.Add(this.LBoxLog);
            this.PLboxLog.Location = new System.Drawing.Point(4, 119);
            this.PLboxLog.Name = "PLboxLog";
            this.PLboxLog.Size = new System.Drawing.Size(503, 218);
            this.PLboxLog.TabIndex = 9;
            this.PLboxLog.Visible = false;
            // 
            // LBoxLog
            // 
            this.LBoxLog.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBoxLog.FormattingEnabled = true;
            this.LBoxLog.ItemHeight = 12;
            this.LBoxLog.Location = new System.Drawing.Point(5, 4);
            this.LBoxLog.Name = "LBoxLog";
            this.LBoxLog.Size = new System.Drawing.Size(493, 208);
            this.LBoxLog.TabIndex = 0;
            this.LBoxLog.Visible = false;
            // 
            // PAbout
            // 
            this.PAbout.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PAbout.Controls.Add(this.copyRightTree);
            this.PAbout.Controls.Add(this.AboutLengthOne);
            this.PAbout.Controls.Add(this.AboutLengthTwo);
            this.PAbout.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PAbout.Location = new System.Drawing.Point(11, 96);
            this.PAbout.Name = "PAbout";
            this.PAbout.Size = new System.Drawing.Size(490, 241);
            this.PAbout.TabIndex = 10;
            this.PAbout.Visible = false;
            // 
            // copyRightTree
            // 
            this.copyRightTree.BackColor = System.Drawing.Color.White;
            this.copyRightTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.copyRightTree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.copyRightTree.Font = new System.Drawing.Font("Verdana", 9F);
            this.copyRightTree.Location = new System.Drawing.Point(6, 57);
            this.copyRightTree.Name = "copyRightTree";
            this.copyRightTree.ShowLines = false;
            this.copyRightTree.ShowPlusMinus = false;
            this.copyRightTree.Size = new System.Drawing.Size(473, 202);
            this.copyRightTree.StateImageList = this.imageListTreeState;
            this.copyRightTree.TabIndex = 0;
            this.copyRightTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.copyRightTree_NodeMouseDoubleClick);
            this.copyRightTree.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.copyRightTree_DrawNode);
            this.copyRightTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.copyRightTree_NodeMouseClick);
            // 
            // imageListTreeState
            // 
            this.imageListTreeState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeState.ImageStream")));
            this.imageListTreeState.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTreeState.Images.SetKeyName(0, "about_open.png");
            this.imageListTreeState.Images.SetKeyName(1, "about_close.png");
            // 
            // AboutLengthOne
            // 
            this.AboutLengthOne.AutoSize = true;
            this.AboutLengthOne.Font = new System.Drawing.Font("Verdana", 9F);
            this.AboutLengthOne.Location = new System.Drawing.Point(6, 4);
            this.AboutLengthOne.Name = "AboutLengthOne";
            this.AboutLengthOne.Size = new System.Drawing.Size(49, 14);
            this.AboutLengthOne.TabIndex = 0;
            this.AboutLengthOne.Text = "label5";
            // 
            // AboutLengthTwo
            // 
            this.AboutLengthTwo.AutoSize = true;
            this.AboutLengthTwo.Font = new System.Drawing.Font("Verdana", 9F);
            this.AboutLengthTwo.Location = new System.Drawing.Point(6, 30);
            this.AboutLengthTwo.Name = "AboutLengthTwo";
            this.AboutLengthTwo.Size = new System.Drawing.Size(49, 14);
            this.AboutLengthTwo.TabIndex = 0;
            this.AboutLengthTwo.Text = "label6";
            // 
            // AboutLengtheleven
            // 
            this.AboutLengtheleven.AutoSize = true;
            this.AboutLengtheleven.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AboutLengtheleven.Location = new System.Drawing.Point(23, 178);
            this.AboutLengtheleven.Name = "AboutLengtheleven";
            this.AboutLengtheleven.Size = new System.Drawing.Size(41, 12);
            this.AboutLengtheleven.TabIndex = 10;
            this.AboutLengtheleven.Text = "label5";
            // 
            // AboutLengthTen
            // 
            this.AboutLengthTen.AutoSize = true;
            this.AboutLengthTen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AboutLengthTen.Location = new System.Drawing.Point(22, 161);
            this.AboutLengthTen.Name = "AboutLengthTen";
            this.AboutLengthTen.Size = new System.Drawing.Size(41, 12);
            this.AboutLengthTen.TabIndex = 9;
            this.AboutLengthTen.Text = "label5";
            // 
            // AboutLengthNine
            // 
            this.AboutLengthNine.AutoSize = true;
            this.AboutLengthNine.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AboutLengthNine.Location = new System.Drawing.Point(23, 145);
            this.AboutLengthNine.Name = "AboutLengthNine";
            this.AboutLengthNine.Size = new System.Drawing.Size(41, 12);
            this.AboutLengthNine.TabIndex = 8;
            this.AboutLengthNine.Text = "label5";
            // 
            // AboutLengthEight
            // 
            this.AboutLengthEight.AutoSize = true;
            this.AboutLengthEight.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AboutLengthEight.Location = new System.Drawing.Point(23, 128);
            this.AboutLengthEight.Name = "AboutLengthEight";
            this.AboutLengthEight.Size = new System.Drawing.Size(41, 12);
            this.AboutLengthEight.TabIndex = 7;
            this.AboutLengthEight.Text = "label5";
            // 
            // AboutLengthSeven
            // 
            this.AboutLengthSeven.AutoSize = true;
            this.AboutLengthSeven.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AboutLengthSeven.Location = new System.Drawing.Point(23, 111);
            this.AboutLengthSeven.Name = "AboutLengthSeven";
            this.AboutLengthSeven.Size = new System.Drawing.Size(41, 12);
            this.AboutLengthSeven.TabIndex = 6;
            this.AboutLengthSeven.Text = "label5";
            // 
            // AboutLengthSix
            // 
            this.AboutLengthSix.AutoSize = true;
            this.AboutLengthSix.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AboutLengthSix.Location = new System.Drawing.Point(23, 94);
            this.AboutLengthSix.Name = "AboutLengthSix";
            this.AboutLengthSix.Size = new System.Drawing.Size(41, 12);
            this.AboutLengthSix.TabIndex = 5;
            this.AboutLengthSix.Text = "label5";
            // 
            // AboutLengthFive
            // 
            this.AboutLengthFive.AutoSize = true;
            this.AboutLengthFive.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AboutLengthFive.Location = new System.Drawing.Point(24, 78);
            this.AboutLengthFive.Name = "AboutLengthFive";
            this.AboutLengthFive.Size = new System.Drawing.Size(41, 12);
            this.AboutLengthFive.TabIndex = 4;
            this.AboutLengthFive.Text = "label5";
            // 
            // AboutLengthFour
            // 
            this.AboutLengthFour.AutoSize = true;
            this.AboutLengthFour.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AboutLengthFour.Location = new System.Drawing.Point(24, 62);
            this.AboutLengthFour.Name = "AboutLengthFour";
            this.AboutLengthFour.Size = new System.Drawing.Size(41, 12);
            this.AboutLengthFour.TabIndex = 3;
            this.AboutLengthFour.Text = "label5";
            // 
            // AboutLengthThree
            // 
            this.AboutLengthThree.AutoSize = true;
            this.AboutLengthThree.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AboutLengthThree.Location = new System.Drawing.Point(24, 46);
            this.AboutLengthThree.Name = "AboutLengthThree";
            this.AboutLengthThree.Size = new System.Drawing.Size(41, 12);
            this.AboutLengthThree.TabIndex = 2;
            this.AboutLengthThree.Text = "label5";
            // 
            // gbSettings
            // 
            this.gbSettings.BackColor = System.Drawing.Color.Gainsboro;
            this.gbSettings.Controls.Add(this.Lbminimize);
            this.gbSettings.Controls.Add(this.PboxSettingsExit);
            this.gbSettings.Controls.Add(this.LbExit);
            this.gbSettings.Controls.Add(this.PboxSettingsClose);
            this.gbSettings.Controls.Add(this.PboxSettingsDebug);
            this.gbSettings.Controls.Add(this.PboxSettingsAutomatic);
            this.gbSettings.Controls.Add(this.pBoxSettingsConnect);
            this.gbSettings.Controls.Add(this.LbSettingsCloseName);
            this.gbSettings.Controls.Add(this.LbSettingsDebugName);
            this.gbSettings.Controls.Add(this.LbSettingsAutomaticName);
            this.gbSettings.Controls.Add(this.LbSettingsConnectOnName);
            this.gbSettings.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbSettings.ForeColor = System.Drawing.Color.Black;
            this.gbSettings.Location = new System.Drawing.Point(38, 116);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(439, 198);
            this.gbSettings.TabIndex = 9;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "groupBox1";
            this.gbSettings.Visible = false;
            // 
            // Lbminimize
            // 
            this.Lbminimize.AutoSize = true;
            this.Lbminimize.Location = new System.Drawing.Point(242, 116);
            this.Lbminimize.Name = "Lbminimize";
            this.Lbminimize.Size = new System.Drawing.Size(41, 12);
            this.Lbminimize.TabIndex = 10;
            this.Lbminimize.Text = "label5";
            // 
            // PboxSettingsExit
            // 
            this.PboxSettingsExit.Location = new System.Drawing.Point(221, 145);
            this.PboxSettingsExit.Name = "PboxSettingsExit";
            this.PboxSettingsExit.Size = new System.Drawing.Size(16, 16);
            this.PboxSettingsExit.TabIndex = 9;
            this.PboxSettingsExit.TabStop = false;
            this.PboxSettingsExit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PboxSettingsExit_MouseClick);
            // 
            // LbExit
            // 
            this.LbExit.AutoSize = true;
            this.LbExit.Location = new System.Drawing.Point(242, 145);
            this.LbExit.Name = "LbExit";
            this.LbExit.Size = new System.Drawing.Size(41, 12);
            this.LbExit.TabIndex = 8;
            this.LbExit.Text = "label5";
            // 
            // PboxSettingsClose
            // 
            this.PboxSettingsClose.Location = new System.Drawing.Point(221, 116);
            this.PboxSettingsClose.Name = "PboxSettingsClose";
            this.PboxSettingsClose.Size = new System.Drawing.Size(16, 16);
            this.PboxSettingsClose.TabIndex = 7;
            this.PboxSettingsClose.TabStop = false;
            this.PboxSettingsClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PboxSettingsClose_MouseClick);
            // 
            // PboxSettingsDebug
            // 
            this.PboxSettingsDebug.Location = new System.Drawing.Point(221, 90);
            this.PboxSettingsDebug.Name = "PboxSettingsDebug";
            this.PboxSettingsDebug.Size = new System.Drawing.Size(13, 13);
            this.PboxSettingsDebug.TabIndex = 6;
            this.PboxSettingsDebug.TabStop = false;
            this.PboxSettingsDebug.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PboxSettingsDebug_MouseClick);
            // 
            // PboxSettingsAutomatic
            // 
            this.PboxSettingsAutomatic.Location = new System.Drawing.Point(221, 62);
            this.PboxSettingsAutomatic.Name = "PboxSettingsAutomatic";
            this.PboxSettingsAutomatic.Size = new System.Drawing.Size(13, 13);
            this.PboxSettingsAutomatic.TabIndex = 5;
            this.PboxSettingsAutomatic.TabStop = false;
            this.PboxSettingsAutomatic.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PboxSettingsAutomatic_MouseClick);
            // 
            // pBoxSettingsConnect
            // 
            this.pBoxSettingsConnect.Location = new System.Drawing.Point(221, 34);
            this.pBoxSettingsConnect.Name = "pBoxSettingsConnect";
            this.pBoxSettingsConnect.Size = new System.Drawing.Size(13, 13);
            this.pBoxSettingsConnect.TabIndex = 4;
            this.pBoxSettingsConnect.TabStop = false;
            this.pBoxSettingsConnect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBoxSettingsConnect_MouseClick);
            // 
            // LbSettingsCloseName
            // 
            this.LbSettingsCloseName.AutoSize = true;
            this.LbSettingsCloseName.Location = new System.Drawing.Point(30, 116);
            this.LbSettingsCloseName.Name = "LbSettingsCloseName";
            this.LbSettingsCloseName.Size = new System.Drawing.Size(41, 12);
            this.LbSettingsCloseName.TabIndex = 3;
            this.LbSettingsCloseName.Text = "label5";
            // 
            // LbSettingsDebugName
            // 
            this.LbSettingsDebugName.AutoSize = true;
            this.LbSettingsDebugName.Location = new System.Drawing.Point(30, 88);
            this.LbSettingsDebugName.Name = "LbSettingsDebugName";
            this.LbSettingsDebugName.Size = new System.Drawing.Size(41, 12);
            this.LbSettingsDebugName.TabIndex = 2;
            this.LbSettingsDebugName.Text = "label5";
            // 
            // LbSettingsAutomaticName
            // 
            this.LbSettingsAutomaticName.AutoSize = true;
            this.LbSettingsAutomaticName.Location = new System.Drawing.Point(30, 60);
            this.LbSettingsAutomaticName.Name = "LbSettingsAutomaticName";
            this.LbSettingsAutomaticName.Size = new System.Drawing.Size(41, 12);
            this.LbSettingsAutomaticName.TabIndex = 1;
            this.LbSettingsAutomaticName.Text = "label5";
            // 
            // LbSettingsConnectOnName
            // 
            this.LbSettingsConnectOnName.AutoSize = true;
            this.LbSettingsConnectOnName.Location = new System.Drawing.Point(30, 32);
            this.LbSettingsConnectOnName.Name = "LbSettingsConnectOnName";
            this.LbSettingsConnectOnName.Size = new System.Drawing.Size(41, 12);
            this.LbSettingsConnectOnName.TabIndex = 0;
            this.LbSettingsConnectOnName.Text = "label5";
            // 
            // connectionInfo
            // 
            this.connectionInfo.Controls.Add(this.lbRoutetwo);
            this.connectionInfo.Controls.Add(this.richTextBoxRoute);
            this.connectionInfo.Controls.Add(this.lbRouteone);
            this.connectionInfo.Controls.Add(this.lbRoute);
            this.connectionInfo.Controls.Add(this.lbDNStwo);
            this.connectionInfo.Controls.Add(this.lbDNSone);
            this.connectionInfo.Controls.Add(this.lbDNS);
            this.connectionInfo.Controls.Add(this.lbtimeconnect);
            this.connectionInfo.Controls.Add(this.LbInfoSSLCipherValue);
            this.connectionInfo.Controls.Add(this.LbSSLCipher);
            this.connectionInfo.Controls.Add(this.LbInfoClientIPValue);
            this.connectionInfo.Controls.Add(this.LbInfoClientIp);
            this.connectionInfo.Controls.Add(this.LbInfoServerValue);
            this.connectionInfo.Controls.Add(this.LbInfoServer);
            this.connectionInfo.Controls.Add(this.LbInfoStatusValue);
            this.connectionInfo.Controls.Add(this.LbInfoStatus);
            this.connectionInfo.Controls.Add(this.LbInfovpnNameValue);
            this.connectionInfo.Controls.Add(this.LbInfovpnName);
            this.connectionInfo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.connectionInfo.ForeColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.connectionInfo.Location = new System.Drawing.Point(35, 101);
            this.connectionInfo.Name = "connectionInfo";
            this.connectionInfo.Size = new System.Drawing.Size(442, 232);
            this.connectionInfo.TabIndex = 2;
            this.connectionInfo.TabStop = false;
            this.connectionInfo.Text = " Connection Info ";
            this.connectionInfo.Visible = false;
            // 
            // lbRoutetwo
            // 
            this.lbRoutetwo.AutoSize = true;
            this.lbRoutetwo.Location = new System.Drawing.Point(273, 201);
            this.lbRoutetwo.Name = "lbRoutetwo";
            this.lbRoutetwo.Size = new System.Drawing.Size(41, 12);
            this.lbRoutetwo.TabIndex = 16;
            this.lbRoutetwo.Text = "label1";
            this.lbRoutetwo.Visible = false;
            // 
            // richTextBoxRoute
            // 
            this.richTextBoxRoute.BackColor = System.Drawing.Color.White;
            this.richTextBoxRoute.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxRoute.HideSelection = false;
            this.richTextBoxRoute.Location = new System.Drawing.Point(247, 175);
            this.richTextBoxRoute.Name = "richTextBoxRoute";
            this.richTextBoxRoute.ReadOnly = true;
            this.richTextBoxRoute.ShortcutsEnabled = false;
            this.richTextBoxRoute.Size = new System.Drawing.Size(185, 47);
            this.richTextBoxRoute.TabIndex = 11;
            this.richTextBoxRoute.Text = "";
            this.richTextBoxRoute.WordWrap = false;
            // 
            // lbRouteone
            // 
            this.lbRouteone.AutoSize = true;
            this.lbRouteone.Location = new System.Drawing.Point(273, 180);
            this.lbRouteone.Name = "lbRouteone";
            this.lbRouteone.Size = new System.Drawing.Size(41, 12);
            this.lbRouteone.TabIndex = 15;
            this.lbRouteone.Text = "label1";
            this.lbRouteone.Visible = false;
            // 
            // lbRoute
            // 
            this.lbRoute.AutoSize = true;
            this.lbRoute.Location = new System.Drawing.Point(71, 178);
            this.lbRoute.Name = "lbRoute";
            this.lbRoute.Size = new System.Drawing.Size(41, 12);
            this.lbRoute.TabIndex = 14;
            this.lbRoute.Text = "label1";
            // 
            // lbDNStwo
            // 
            this.lbDNStwo.AutoSize = true;
            this.lbDNStwo.Location = new System.Drawing.Point(246, 157);
            this.lbDNStwo.Name = "lbDNStwo";
            this.lbDNStwo.Size = new System.Drawing.Size(11, 12);
            this.lbDNStwo.TabIndex = 13;
            this.lbDNStwo.Text = "-";
            // 
            // lbDNSone
            // 
            this.lbDNSone.AutoSize = true;
            this.lbDNSone.Location = new System.Drawing.Point(246, 136);
            this.lbDNSone.Name = "lbDNSone";
            this.lbDNSone.Size = new System.Drawing.Size(11, 12);
            this.lbDNSone.TabIndex = 12;
            this.lbDNSone.Text = "-";
            // 
            // lbDNS
            // 
            this.lbDNS.AutoSize = true;
            this.lbDNS.Location = new System.Drawing.Point(71, 135);
            this.lbDNS.Name = "lbDNS";
            this.lbDNS.Size = new System.Drawing.Size(41, 12);
            this.lbDNS.TabIndex = 11;
            this.lbDNS.Text = "label1";
            // 
            // lbtimeconnect
            // 
            this.lbtimeconnect.AutoSize = true;
            this.lbtimeconnect.Location = new System.Drawing.Point(333, 49);
            this.lbtimeconnect.Name = "lbtimeconnect";
            this.lbtimeconnect.Size = new System.Drawing.Size(11, 12);
            this.lbtimeconnect.TabIndex = 10;
            this.lbtimeconnect.Text = "-";
            // 
            // LbInfoSSLCipherValue
            // 
            this.LbInfoSSLCipherValue.AutoSize = true;
            this.LbInfoSSLCipherValue.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.LbInfoSSLCipherValue.Location = new System.Drawing.Point(246, 114);
            this.LbInfoSSLCipherValue.Name = "LbInfoSSLCipherValue";
            this.LbInfoSSLCipherValue.Size = new System.Drawing.Size(11, 12);
            this.LbInfoSSLCipherValue.TabIndex = 9;
            this.LbInfoSSLCipherValue.Text = "-";
            // 
            // LbSSLCipher
            // 
            this.LbSSLCipher.AutoSize = true;
            this.LbSSLCipher.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.LbSSLCipher.Location = new System.Drawing.Point(71, 113);
            this.LbSSLCipher.Name = "LbSSLCipher";
            this.LbSSLCipher.Size = new System.Drawing.Size(65, 12);
            this.LbSSLCipher.TabIndex = 8;
            this.LbSSLCipher.Text = "SSL Cipher";
            // 
            // LbInfoClientIPValue
            // 
            this.LbInfoClientIPValue.AutoSize = true;
            this.LbInfoClientIPValue.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.LbInfoClientIPValue.Location = new System.Drawing.Point(246, 91);
            this.LbInfoClientIPValue.Name = "LbInfoClientIPValue";
            this.LbInfoClientIPValue.Size = new System.Drawing.Size(11, 12);
            this.LbInfoClientIPValue.TabIndex = 7;
            this.LbInfoClientIPValue.Text = "-";
            // 
            // LbInfoClientIp
            // 
            this.LbInfoClientIp.AutoSize = true;
            this.LbInfoClientIp.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.LbInfoClientIp.Location = new System.Drawing.Point(71, 90);
            this.LbInfoClientIp.Name = "LbInfoClientIp";
            this.LbInfoClientIp.Size = new System.Drawing.Size(59, 12);
            this.LbInfoClientIp.TabIndex = 6;
            this.LbInfoClientIp.Text = "Client IP";
            // 
            // LbInfoServerValue
            // 
            this.LbInfoServerValue.AutoSize = true;
            this.LbInfoServerValue.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.LbInfoServerValue.Location = new System.Drawing.Point(244, 71);
            this.LbInfoServerValue.Name = "LbInfoServerValue";
            this.LbInfoServerValue.Size = new System.Drawing.Size(11, 12);
            this.LbInfoServerValue.TabIndex = 5;
            this.LbInfoServerValue.Text = "-";
            // 
            // LbInfoServer
            // 
            this.LbInfoServer.AutoSize = true;
            this.LbInfoServer.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.LbInfoServer.Location = new System.Drawing.Point(71, 70);
            this.LbInfoServer.Name = "LbInfoServer";
            this.LbInfoServer.Size = new System.Drawing.Size(41, 12);
            this.LbInfoServer.TabIndex = 4;
            this.LbInfoServer.Text = "Server";
            // 
            // LbInfoStatusValue
            // 
            this.LbInfoStatusValue.AutoSize = true;
            this.LbInfoStatusValue.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.LbInfoStatusValue.Location = new System.Drawing.Point(245, 49);
            this.LbInfoStatusValue.Name = "LbInfoStatusValue";
            this.LbInfoStatusValue.Size = new System.Drawing.Size(11, 12);
            this.LbInfoStatusValue.TabIndex = 3;
            this.LbInfoStatusValue.Text = "-";
            // 
            // LbInfoStatus
            // 
            this.LbInfoStatus.AutoSize = true;
            this.LbInfoStatus.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.LbInfoStatus.Location = new System.Drawing.Point(71, 49);
            this.LbInfoStatus.Name = "LbInfoStatus";
            this.LbInfoStatus.Size = new System.Drawing.Size(41, 12);
            this.LbInfoStatus.TabIndex = 2;
            this.LbInfoStatus.Text = "Status";
            // 
            // LbInfovpnNameValue
            // 
            this.LbInfovpnNameValue.AutoSize = true;
            this.LbInfovpnNameValue.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.LbInfovpnNameValue.Location = new System.Drawing.Point(245, 29);
            this.LbInfovpnNameValue.Name = "LbInfovpnNameValue";
            this.LbInfovpnNameValue.Size = new System.Drawing.Size(11, 12);
            this.LbInfovpnNameValue.TabIndex = 1;
            this.LbInfovpnNameValue.Text = "-";
            // 
            // LbInfovpnName
            // 
            this.LbInfovpnName.AutoSize = true;
            this.LbInfovpnName.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.LbInfovpnName.Location = new System.Drawing.Point(71, 27);
            this.LbInfovpnName.Name = "LbInfovpnName";
            this.LbInfovpnName.Size = new System.Drawing.Size(53, 12);
            this.LbInfovpnName.TabIndex = 0;
            this.LbInfovpnName.Text = "VPN Name";
            // 
            // listBoxroute
            // 
            this.listBoxroute.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxroute.FormattingEnabled = true;
            this.listBoxroute.ItemHeight = 15;
            this.listBoxroute.Location = new System.Drawing.Point(596, 31);
            this.listBoxroute.Name = "listBoxroute";
            this.listBoxroute.Size = new System.Drawing.Size(141, 45);
            this.listBoxroute.TabIndex = 17;
            // 
            // currentConnection
            // 
            this.currentConnection.Controls.Add(this.tbcommentdisp);
            this.currentConnection.Controls.Add(this.tbusernamedisp);
            this.currentConnection.Controls.Add(this.LbPassword);
            this.currentConnection.Controls.Add(this.tbComment);
            this.currentConnection.Controls.Add(this.tbState);
            this.currentConnection.Controls.Add(this.tbUserName);
            this.currentConnection.Controls.Add(this.tbServerName);
            this.currentConnection.Controls.Add(this.LbComment);
            this.currentConnection.Controls.Add(this.LbState);
            this.currentConnection.Controls.Add(this.LbUserName);
            this.currentConnection.Controls.Add(this.LbServer);
            this.currentConnection.Controls.Add(this.pbAddOrList);
            this.currentConnection.Controls.Add(this.cbxVpnNames);
            this.currentConnection.Controls.Add(this.LbvpnName);
            this.currentConnection.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.currentConnection.ForeColor = System.Drawing.Color.Black;
            this.currentConnection.Location = new System.Drawing.Point(44, 104);
            this.currentConnection.Name = "currentConnection";
            this.currentConnection.Size = new System.Drawing.Size(429, 166);
            this.currentConnection.TabIndex = 5;
            this.currentConnection.TabStop = false;
            this.currentConnection.Text = " Current Connection ";
            // 
            // tbcommentdisp
            // 
            this.tbcommentdisp.BackColor = System.Drawing.Color.White;
            this.tbcommentdisp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbcommentdisp.ForeColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.tbcommentdisp.Location = new System.Drawing.Point(262, 132);
            this.tbcommentdisp.Name = "tbcommentdisp";
            this.tbcommentdisp.ReadOnly = true;
            this.tbcommentdisp.Size = new System.Drawing.Size(138, 14);
            this.tbcommentdisp.TabIndex = 17;
            this.tbcommentdisp.Text = "-";
            this.tbcommentdisp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbusernamedisp
            // 
            this.tbusernamedisp.BackColor = System.Drawing.Color.White;
            this.tbusernamedisp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbusernamedisp.ForeColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.tbusernamedisp.Location = new System.Drawing.Point(262, 85);
            this.tbusernamedisp.Name = "tbusernamedisp";
            this.tbusernamedisp.ReadOnly = true;
            this.tbusernamedisp.Size = new System.Drawing.Size(138, 14);
            this.tbusernamedisp.TabIndex = 16;
            this.tbusernamedisp.Text = "-";
            this.tbusernamedisp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LbPassword
            // 
            this.LbPassword.AutoSize = true;
            this.LbPassword.Location = new System.Drawing.Point(166, 135);
            this.LbPassword.Name = "LbPassword";
            this.LbPassword.Size = new System.Drawing.Size(47, 12);
            this.LbPassword.TabIndex = 15;
            this.LbPassword.Text = "label23";
            this.LbPassword.Visible = false;
            // 
            // tbComment
            // 
            this.tbComment.BackColor = System.Drawing.Color.White;
            this.tbComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbComment.ForeColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.tbComment.HideSelection = false;
            this.tbComment.Location = new System.Drawing.Point(262, 133);
            this.tbComment.Name = "tbComment";
            this.tbComment.ReadOnly = true;
            this.tbComment.Size = new System.Drawing.Size(138, 14);
            this.tbComment.TabIndex = 14;
            this.tbComment.Text = "-";
            this.tbComment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbComment.Visible = false;
            // 
            // tbState
            // 
            this.tbState.BackColor = System.Drawing.Color.White;
            this.tbState.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbState.ForeColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.tbState.Location = new System.Drawing.Point(262, 108);
            this.tbState.Name = "tbState";
            this.tbState.ReadOnly = true;
            this.tbState.Size = new System.Drawing.Size(138, 14);
            this.tbState.TabIndex = 13;
            this.tbState.Text = "-";
            this.tbState.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbUserName
            // 
            this.tbUserName.BackColor = System.Drawing.Color.White;
            this.tbUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbUserName.ForeColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.tbUserName.Location = new System.Drawing.Point(262, 86);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.ReadOnly = true;
            this.tbUserName.Size = new System.Drawing.Size(138, 14);
            this.tbUserName.TabIndex = 12;
            this.tbUserName.Text = "-";
            this.tbUserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbUserName.Visible = false;
            // 
            // tbServerName
            // 
            this.tbServerName.BackColor = System.Drawing.Color.White;
            this.tbServerName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbServerName.ForeColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.tbServerName.Location = new System.Drawing.Point(262, 60);
            this.tbServerName.Name = "tbServerName";
            this.tbServerName.ReadOnly = true;
            this.tbServerName.Size = new System.Drawing.Size(138, 14);
            this.tbServerName.TabIndex = 11;
            this.tbServerName.Text = "-";
            this.tbServerName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LbComment
            // 
            this.LbComment.AutoSize = true;
            this.LbComment.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbComment.Location = new System.Drawing.Point(27, 132);
            this.LbComment.Name = "LbComment";
            this.LbComment.Size = new System.Drawing.Size(47, 12);
            this.LbComment.TabIndex = 9;
            this.LbComment.Text = "Comment";
            // 
            // LbState
            // 
            this.LbState.AutoSize = true;
            this.LbState.Location = new System.Drawing.Point(27, 106);
            this.LbState.Name = "LbState";
            this.LbState.Size = new System.Drawing.Size(35, 12);
            this.LbState.TabIndex = 7;
            this.LbState.Text = "State";
            // 
            // LbUserName
            // 
            this.LbUserName.AutoSize = true;
            this.LbUserName.Location = new System.Drawing.Point(27, 80);
            this.LbUserName.Name = "LbUserName";
            this.LbUserName.Size = new System.Drawing.Size(59, 12);
            this.LbUserName.TabIndex = 5;
            this.LbUserName.Text = "User Name";
            // 
            // LbServer
            // 
            this.LbServer.AutoSize = true;
            this.LbServer.Location = new System.Drawing.Point(27, 54);
            this.LbServer.Name = "LbServer";
            this.LbServer.Size = new System.Drawing.Size(41, 12);
            this.LbServer.TabIndex = 3;
            this.LbServer.Text = "Server";
            // 
            // pbAddOrList
            // 
            this.pbAddOrList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbAddOrList.Location = new System.Drawing.Point(408, 27);
            this.pbAddOrList.Name = "pbAddOrList";
            this.pbAddOrList.Size = new System.Drawing.Size(16, 16);
            this.pbAddOrList.TabIndex = 2;
            this.pbAddOrList.TabStop = false;
            this.pbAddOrList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbAddOrList_MouseClick);
            this.pbAddOrList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbAddOrList_MouseDown);
            this.pbAddOrList.MouseHover += new System.EventHandler(this.pbAddOrList_MouseHover);
            this.pbAddOrList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbAddOrList_MouseUp);
            // 
            // cbxVpnNames
            // 
            this.cbxVpnNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVpnNames.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxVpnNames.FormattingEnabled = true;
            this.cbxVpnNames.Location = new System.Drawing.Point(262, 25);
            this.cbxVpnNames.Name = "cbxVpnNames";
            this.cbxVpnNames.Size = new System.Drawing.Size(144, 20);
            this.cbxVpnNames.TabIndex = 1;
            this.cbxVpnNames.SelectedIndexChanged += new System.EventHandler(this.cbxVpnNames_SelectedIndexChanged);
            // 
            // LbvpnName
            // 
            this.LbvpnName.AutoSize = true;
            this.LbvpnName.Location = new System.Drawing.Point(27, 28);
            this.LbvpnName.Name = "LbvpnName";
            this.LbvpnName.Size = new System.Drawing.Size(53, 12);
            this.LbvpnName.TabIndex = 0;
            this.LbvpnName.Text = "VPN Name";
            // 
            // gpStatisticsName
            // 
            this.gpStatisticsName.Controls.Add(this.PPutValue);
            this.gpStatisticsName.Controls.Add(this.LbTroughPut);
            this.gpStatisticsName.Controls.Add(this.ReceivedValue);
            this.gpStatisticsName.Controls.Add(this.LbReceived);
            this.gpStatisticsName.Controls.Add(this.LbSendValue);
            this.gpStatisticsName.Controls.Add(this.Lbsent);
            this.gpStatisticsName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gpStatisticsName.ForeColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.gpStatisticsName.Location = new System.Drawing.Point(36, 343);
            this.gpStatisticsName.Name = "gpStatisticsName";
            this.gpStatisticsName.Size = new System.Drawing.Size(444, 73);
            this.gpStatisticsName.TabIndex = 3;
            this.gpStatisticsName.TabStop = false;
            this.gpStatisticsName.Text = " Statistics ";
            this.gpStatisticsName.Visible = false;
            // 
            // PPutValue
            // 
            this.PPutValue.AutoSize = true;
            this.PPutValue.Location = new System.Drawing.Point(300, 75);
            this.PPutValue.Name = "PPutValue";
            this.PPutValue.Size = new System.Drawing.Size(11, 12);
            this.PPutValue.TabIndex = 5;
            this.PPutValue.Text = "-";
            this.PPutValue.Visible = false;
            // 
            // LbTroughPut
            // 
            this.LbTroughPut.AutoSize = true;
            this.LbTroughPut.Location = new System.Drawing.Point(40, 75);
            this.LbTroughPut.Name = "LbTroughPut";
            this.LbTroughPut.Size = new System.Drawing.Size(59, 12);
            this.LbTroughPut.TabIndex = 4;
            this.LbTroughPut.Text = "Troughput";
            this.LbTroughPut.Visible = false;
            // 
            // ReceivedValue
            // 
            this.ReceivedValue.AutoSize = true;
            this.ReceivedValue.Location = new System.Drawing.Point(248, 49);
            this.ReceivedValue.Name = "ReceivedValue";
            this.ReceivedValue.Size = new System.Drawing.Size(11, 12);
            this.ReceivedValue.TabIndex = 3;
            this.ReceivedValue.Text = "-";
            // 
            // LbReceived
            // 
            this.LbReceived.AutoSize = true;
            this.LbReceived.Location = new System.Drawing.Point(66, 51);
            this.LbReceived.Name = "LbReceived";
            this.LbReceived.Size = new System.Drawing.Size(53, 12);
            this.LbReceived.TabIndex = 2;
            this.LbReceived.Text = "Received";
            // 
            // LbSendValue
            // 
            this.LbSendValue.AutoSize = true;
            this.LbSendValue.Location = new System.Drawing.Point(248, 26);
            this.LbSendValue.Name = "LbSendValue";
            this.LbSendValue.Size = new System.Drawing.Size(11, 12);
            this.LbSendValue.TabIndex = 1;
            this.LbSendValue.Text = "-";
            // 
            // Lbsent
            // 
            this.Lbsent.AutoSize = true;
            this.Lbsent.Location = new System.Drawing.Point(66, 26);
            this.Lbsent.Name = "Lbsent";
            this.Lbsent.Size = new System.Drawing.Size(29, 12);
            this.Lbsent.TabIndex = 0;
            this.Lbsent.Text = "Sent";
            // 
            // panelConnect
            // 
            this.panelConnect.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panelConnect.Location = new System.Drawing.Point(0, 309);
            this.panelConnect.Name = "panelConnect";
            this.panelConnect.Size = new System.Drawing.Size(512, 34);
            this.panelConnect.TabIndex = 4;
            this.panelConnect.Visible = false;
            // 
            // PanelDisconnect
            // 
            this.PanelDisconnect.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.PanelDisconnect.Location = new System.Drawing.Point(1, 458);
            this.PanelDisconnect.Name = "PanelDisconnect";
            this.PanelDisconnect.Size = new System.Drawing.Size(512, 34);
            this.PanelDisconnect.TabIndex = 6;
            this.PanelDisconnect.Visible = false;
            // 
            // OuterPanel
            // 
            this.OuterPanel.BackColor = System.Drawing.Color.White;
            this.OuterPanel.Controls.Add(this.pbvpnDisconnect);
            this.OuterPanel.Controls.Add(this.PbvpnConnect);
            this.OuterPanel.Controls.Add(this.PAbout);
            this.OuterPanel.Controls.Add(this.menu);
            this.OuterPanel.Controls.Add(this.PSalveDelete);
            this.OuterPanel.Controls.Add(this.PanelBlue);
            this.OuterPanel.Controls.Add(this.PLboxLog);
            this.OuterPanel.Controls.Add(this.PanelDisconnect);
            this.OuterPanel.Controls.Add(this.gbSettings);
            this.OuterPanel.Controls.Add(this.gpStatisticsName);
            this.OuterPanel.Controls.Add(this.connectionInfo);
            this.OuterPanel.Controls.Add(this.title);
            this.OuterPanel.Controls.Add(this.currentConnection);
            this.OuterPanel.Controls.Add(this.panelConnect);
            this.OuterPanel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OuterPanel.Location = new System.Drawing.Point(1, -2);
            this.OuterPanel.Name = "OuterPanel";
            this.OuterPanel.Size = new System.Drawing.Size(512, 530);
            this.OuterPanel.TabIndex = 8;
            // 
            // pbvpnDisconnect
            // 
            this.pbvpnDisconnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbvpnDisconnect.Location = new System.Drawing.Point(228, 440);
            this.pbvpnDisconnect.Name = "pbvpnDisconnect";
            this.pbvpnDisconnect.Size = new System.Drawing.Size(69, 69);
            this.pbvpnDisconnect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbvpnDisconnect.TabIndex = 7;
            this.pbvpnDisconnect.TabStop = false;
            this.pbvpnDisconnect.Visible = false;
            this.pbvpnDisconnect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbvpnDisconnect_MouseClick);
            this.pbvpnDisconnect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbvpnDisconnect_MouseDown);
            this.pbvpnDisconnect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbvpnDisconnect_MouseUp);
            // 
            // PbvpnConnect
            // 
            this.PbvpnConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PbvpnConnect.Location = new System.Drawing.Point(228, 292);
            this.PbvpnConnect.Name = "PbvpnConnect";
            this.PbvpnConnect.Size = new System.Drawing.Size(69, 69);
            this.PbvpnConnect.TabIndex = 0;
            this.PbvpnConnect.TabStop = false;
            this.PbvpnConnect.Visible = false;
            this.PbvpnConnect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PbvpnConnect_MouseClick);
            this.PbvpnConnect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PbvpnConnect_MouseDown);
            this.PbvpnConnect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PbvpnConnect_MouseUp);
            // 
            // PSalveDelete
            // 
            this.PSalveDelete.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.PSalveDelete.Controls.Add(this.DeleteLog);
            this.PSalveDelete.Controls.Add(this.SaveLog);
            this.PSalveDelete.Location = new System.Drawing.Point(437, 92);
            this.PSalveDelete.Name = "PSalveDelete";
            this.PSalveDelete.Size = new System.Drawing.Size(66, 27);
            this.PSalveDelete.TabIndex = 9;
            this.PSalveDelete.Visible = false;
            // 
            // DeleteLog
            // 
            this.DeleteLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DeleteLog.Location = new System.Drawing.Point(38, 6);
            this.DeleteLog.Name = "DeleteLog";
            this.DeleteLog.Size = new System.Drawing.Size(16, 16);
            this.DeleteLog.TabIndex = 1;
            this.DeleteLog.TabStop = false;
            this.DeleteLog.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DeleteLog_MouseClick);
            this.DeleteLog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DeleteLog_MouseDown);
            this.DeleteLog.MouseHover += new System.EventHandler(this.DeleteLog_MouseHover);
            this.DeleteLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DeleteLog_MouseUp);
            // 
            // SaveLog
            // 
            this.SaveLog.AccessibleDescription = "";
            this.SaveLog.AccessibleName = "";
            this.SaveLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SaveLog.Location = new System.Drawing.Point(14, 6);
            this.SaveLog.Name = "SaveLog";
            this.SaveLog.Size = new System.Drawing.Size(16, 16);
            this.SaveLog.TabIndex = 0;
            this.SaveLog.TabStop = false;
            this.SaveLog.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SaveLog_MouseClick);
            this.SaveLog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SaveLog_MouseDown);
            this.SaveLog.MouseHover += new System.EventHandler(this.SaveLog_MouseHover);
            this.SaveLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SaveLog_MouseUp);
            // 
            // PanelBlue
            // 
            this.PanelBlue.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.PanelBlue.Location = new System.Drawing.Point(0, 346);
            this.PanelBlue.Name = "PanelBlue";
            this.PanelBlue.Size = new System.Drawing.Size(512, 34);
            this.PanelBlue.TabIndex = 9;
            this.PanelBlue.Visible = false;
            // 
            // title
            // 
            this.title.BackColor = System.Drawing.SystemColors.Control;
            this.title.Controls.Add(this.PbClose);
            this.title.Controls.Add(this.Pbmin);
            this.title.Location = new System.Drawing.Point(-1, 1);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(518, 62);
            this.title.TabIndex = 0;
            this.title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.title_MouseMove);
            this.title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.title_MouseDown);
            // 
            // PbClose
            // 
            this.PbClose.BackColor = System.Drawing.Color.Transparent;
            this.PbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PbClose.Location = new System.Drawing.Point(493, 8);
            this.PbClose.Name = "PbClose";
            this.PbClose.Size = new System.Drawing.Size(15, 13);
            this.PbClose.TabIndex = 3;
            this.PbClose.TabStop = false;
            this.PbClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PbClose_MouseClick);
            this.PbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PbClose_MouseDown);
            this.PbClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PbClose_MouseUp);
            // 
            // Pbmin
            // 
            this.Pbmin.BackColor = System.Drawing.Color.Transparent;
            this.Pbmin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pbmin.Location = new System.Drawing.Point(478, 9);
            this.Pbmin.Name = "Pbmin";
            this.Pbmin.Size = new System.Drawing.Size(17, 11);
            this.Pbmin.TabIndex = 2;
            this.Pbmin.TabStop = false;
            this.Pbmin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Pbmin_MouseClick);
            this.Pbmin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pbmin_MouseDown);
            this.Pbmin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pbmin_MouseUp);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "client.log";
            this.saveFileDialog1.Filter = "*.log|*.txt";
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // BelneRel
            // 
            this.BelneRel.ContextMenuStrip = this.ContenMenu;
            this.BelneRel.Icon = ((System.Drawing.Icon)(resources.GetObject("BelneRel.Icon")));
            this.BelneRel.Text = "Zalribex Neteye SSL VPN Client";
            this.BelneRel.Visible = true;
            this.BelneRel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // ContenMenu
            // 
            this.ContenMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Show,
            this.Hide,
            this.Close});
            this.ContenMenu.Name = "ContenMenu";
            this.ContenMenu.Size = new System.Drawing.Size(99, 70);
            // 
            // Show
            // 
            this.Show.Name = "Show";
            this.Show.Size = new System.Drawing.Size(98, 22);
            this.Show.Text = "显示";
            this.Show.Click += new System.EventHandler(this.Show_Click);
            // 
            // Hide
            // 
            this.Hide.Name = "Hide";
            this.Hide.Size = new System.Drawing.Size(98, 22);
            this.Hide.Text = "隐藏";
            this.Hide.Click += new System.EventHandler(this.Hide_Click);
            // 
            // Close
            // 
            this.Close.Name = "Close";
            this.Close.Size = new System.Drawing.Size(98, 22);
            this.Close.Text = "退出";
            this.Close.Click += new System.EventHandler(this.Close_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lbversion);
            this.panel1.Controls.Add(this.AboutLengtheleven);
            this.panel1.Controls.Add(this.AboutLengthEight);
            this.panel1.Controls.Add(this.AboutLengthFive);
            this.panel1.Controls.Add(this.AboutLengthThree);
            this.panel1.Controls.Add(this.AboutLengthSix);
            this.panel1.Controls.Add(this.AboutLengthNine);
            this.panel1.Controls.Add(this.AboutLengthTen);
            this.panel1.Controls.Add(this.AboutLengthSeven);
            this.panel1.Controls.Add(this.AboutLengthFour);
            this.panel1.Location = new System.Drawing.Point(1087, 307);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(77, 343);
            this.panel1.TabIndex = 9;
            // 
            // lbversion
            // 
            this.lbversion.AutoSize = true;
            this.lbversion.Location = new System.Drawing.Point(17, 5);
            this.lbversion.Name = "lbversion";
            this.lbversion.Size = new System.Drawing.Size(41, 15);
            this.lbversion.TabIndex = 1;
            this.lbversion.Text = "label1";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(38, 127, 227);
            this.ClientSize = new System.Drawing.Size(514, 529);
            this.Controls.Add(this.listBoxroute);
            this.Controls.Add(this.OuterPanel);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menu.ResumeLayout(false);
            this.panelLogBack.ResumeLayout(false);
            this.panelLogBack.PerformLayout();
            this.panelConnectBack.ResumeLayout(false);
            this.panelConnectBack.PerformLayout();
            this.panelAboutBack.ResumeLayout(false);
            this.panelAboutBack.PerformLayout();
            this.panelSettingsBack.ResumeLayout(false);
            this.panelSettingsBack.PerformLayout();
            this.PLboxLog.ResumeLayout(false);
            this.PAbout.ResumeLayout(false);
            this.PAbout.PerformLayout();
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PboxSettingsExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PboxSettingsClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PboxSettingsDebug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PboxSettingsAutomatic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSettingsConnect)).EndInit();
            this.connectionInfo.ResumeLayout(false);
            this.connectionInfo.PerformLayout();
            this.currentConnection.ResumeLayout(false);
            this.currentConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddOrList)).EndInit();
            this.gpStatisticsName.ResumeLayout(false);
            this.gpStatisticsName.PerformLayout();
            this.OuterPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbvpnDisconnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbvpnConnect)).EndInit();
            this.PSalveDelete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DeleteLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveLog)).EndInit();
            this.title.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pbmin)).EndInit();
            this.ContenMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox currentConnection;
        private System.Windows.Forms.Label LbvpnName;
        private System.Windows.Forms.ComboBox cbxVpnNames;
        public System.Windows.Forms.PictureBox pbAddOrList;
        private System.Windows.Forms.Label LbServer;
        private System.Windows.Forms.Label LbUserName;
        private System.Windows.Forms.Label LbComment;
        private System.Windows.Forms.Label LbState;
        private System.Windows.Forms.GroupBox gpStatisticsName;
        private System.Windows.Forms.Label LbSendValue;
        private System.Windows.Forms.Label Lbsent;
        private System.Windows.Forms.Label LbTroughPut;
        private System.Windows.Forms.Label ReceivedValue;
        private System.Windows.Forms.Label LbReceived;
        private System.Windows.Forms.Label PPutValue;
        private System.Windows.Forms.Panel panelConnect;
        private System.Windows.Forms.Panel PanelDisconnect;
        private System.Windows.Forms.PictureBox PbvpnConnect;
        public System.Windows.Forms.PictureBox pbvpnDisconnect;
        private System.Windows.Forms.GroupBox connectionInfo;
        private System.Windows.Forms.Label LbInfoServerValue;
        private System.Windows.Forms.Label LbInfoServer;
        private System.Windows.Forms.Label LbInfoStatusValue;
        private System.Windows.Forms.Label LbInfoStatus;
        private System.Windows.Forms.Label LbInfovpnNameValue;
        private System.Windows.Forms.Label LbInfovpnName;
        private System.Windows.Forms.Label LbInfoSSLCipherValue;
        private System.Windows.Forms.Label LbSSLCipher;
        private System.Windows.Forms.Label LbInfoClientIPValue;
        private System.Windows.Forms.Label LbInfoClientIp;
        private System.Windows.Forms.Panel OuterPanel;
        private System.Windows.Forms.Panel menu;
        private System.Windows.Forms.Label Connection;
        private System.Windows.Forms.Label LbAbout;
        private System.Windows.Forms.Label Settings;
        private System.Windows.Forms.Label Log;
        private System.Windows.Forms.Timer StatisticsTimer;
        public System.Windows.Forms.TextBox tbServerName;
        public System.Windows.Forms.TextBox tbComment;
        public System.Windows.Forms.TextBox tbState;
        public System.Windows.Forms.TextBox tbUserName;
        private System.Windows.Forms.Label LbPassword;
        private System.Windows.Forms.Panel PLboxLog;
        private System.Windows.Forms.ListBox LBoxLog;
        private System.Windows.Forms.Panel PSalveDelete;
        private System.Windows.Forms.PictureBox DeleteLog;
        private System.Windows.Forms.PictureBox SaveLog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.Label LbSettingsAutomaticName;
        private System.Windows.Forms.Label LbSettingsConnectOnName;
        private System.Windows.Forms.PictureBox PboxSettingsAutomatic;
        private System.Windows.Forms.PictureBox pBoxSettingsConnect;
        private System.Windows.Forms.Label LbSettingsCloseName;
        private System.Windows.Forms.Label LbSettingsDebugName;
        private System.Windows.Forms.PictureBox PboxSettingsDebug;
        private System.Windows.Forms.Label Lbminimize;
        private System.Windows.Forms.PictureBox PboxSettingsExit;
        private System.Windows.Forms.Label LbExit;
        private System.Windows.Forms.PictureBox PboxSettingsClose;
        private System.Windows.Forms.Panel PAbout;
        private System.Windows.Forms.Label AboutLengthTwo;
        private System.Windows.Forms.Label AboutLengthOne;
        private System.Windows.Forms.Panel PanelBlue;
        private System.Windows.Forms.Panel panelConnectBack;
        private System.Windows.Forms.Panel panelSettingsBack;
        private System.Windows.Forms.Panel panelLogBack;
        private System.Windows.Forms.Panel panelAboutBack;
        private System.Windows.Forms.Label AboutLengtheleven;
        private System.Windows.Forms.Label AboutLengthTen;
        private System.Windows.Forms.Label AboutLengthNine;
        private System.Windows.Forms.Label AboutLengthEight;
        private System.Windows.Forms.Label AboutLengthSeven;
        private System.Windows.Forms.Label AboutLengthSix;
        private System.Windows.Forms.Label AboutLengthFive;
        private System.Windows.Forms.Label AboutLengthFour;
        private System.Windows.Forms.Label AboutLengthThree;
        private System.Windows.Forms.NotifyIcon BelneRel;
        private System.Windows.Forms.Panel title;
        private System.Windows.Forms.PictureBox PbClose;
        private System.Windows.Forms.PictureBox Pbmin;
        private System.Windows.Forms.ContextMenuStrip ContenMenu;
        private System.Windows.Forms.ToolStripMenuItem Show;
        private System.Windows.Forms.ToolStripMenuItem Close;
        private System.Windows.Forms.ToolStripMenuItem Hide;
        public System.Windows.Forms.TextBox tbcommentdisp;
        public System.Windows.Forms.TextBox tbusernamedisp;
        private System.Windows.Forms.Label lbtimeconnect;
        private System.Windows.Forms.TreeView copyRightTree;
        private System.Windows.Forms.Label lbDNStwo;
        private System.Windows.Forms.Label lbDNSone;
        private System.Windows.Forms.Label lbDNS;
        private System.Windows.Forms.Label lbRoutetwo;
        private System.Windows.Forms.Label lbRouteone;
        private System.Windows.Forms.Label lbRoute;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbversion;
        private System.Windows.Forms.ListBox listBoxroute;
        private System.Windows.Forms.RichTextBox richTextBoxRoute;
        private System.Windows.Forms.ToolTip toolTipMainForm;
        private System.Windows.Forms.ImageList imageListTreeState;
    }
}
