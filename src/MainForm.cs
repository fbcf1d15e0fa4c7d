/*
 * Runs the main window of a VPN client: it binds the stored server rows to a combo box, switches
 * four tab views under witchLinkLock, and drives connecting and disconnecting. A connect click
 * starts connectedFunction on a background thread. That thread gathers credentials and a PIN
 * through dialogs run on the UI thread, fetches a CA certificate over HTTPS, starts the shared
 * OpenVpn object and polls it until it reports success. It then marks the server row State "1" and
 * starts one thread that ticks the elapsed time and one that watches the tunnel. The static flags
 * stopThreadSignal, stopConnectingTime and startConnectingTime tell these threads when to stop or
 * start counting.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Microsoft.Win32;
using BelneRel.common;
using BelneRel.Entity;
using BelneRel.Persistence;
using BelneRel.service;

namespace BelneRel
{
    public partial class MainForm : Form
    {
        #region 自定义对象和属性定义

        /// <summary>
        /// Style bits that CreateParams ORs together. That override assigns the Style value instead
        /// of adding to the base style, so these bits alone make up the window style, and
        /// CS_DBLCLKS alone becomes the class style.
        /// </summary>
        private const int WS_CLIPCHILDREN = 0x02000000;
        private const int WS_MINIMIZEBOX = 0x00020000;  // Winuser.h
        private const int WS_MAXIMIZEBOX = 0x00010000;  // Winuser.h
        private const int WS_SYSMENU = 0x00080000;  // Winuser.h
        private const int CS_DBLCLKS = 8;

        /// <summary>
        /// Both services come from GetInstance, so this form shares them with any other code that
        /// asks for them. serverService reads and writes the server rows (columns PKey, State and
        /// the connection fields). setService reads and writes the stored options and the last
        /// selected server.
        /// </summary>
        private ServerService serverService = ServerService.GetInstance();
        private SettingsService setService = SettingsService.GetInstance();
        /// <summary>
        /// Taken on the UI thread in two places: when getCacrt turns a certificate result into
        /// dialogs, and when a click cancels an attempt that is in progress.
        /// </summary>
        private object lockobj = new object();
        private object witchLinkLock = new object();//witchLink is reassigned, so the tab switches lock this instead

        //用来显示界面参数
        private int addOrEditFlag;
        /// <summary>
        /// A single OpenVpn object that the connect thread, the timeout thread, both tunnel threads
        /// and the UI handlers all call Start, Stop and the state getters on.
        /// </summary>
        OpenVpn vpn = new OpenVpn();
        /// <summary>
        /// Holds the last value passed to setConnectTabState. PbvpnConnect_MouseClick treats 0 as
        /// "start a connection" and any other value as "cancel". The press images switch to the
        /// canceling pictures when it is 2.
        /// </summary>
        private int connectButtonState;
        /// <summary>
        /// Tab codes: "1" connection, "2" settings, "3" log, "4" about. Code that redraws the
        /// connection layout checks for "1" first, so a tunnel event never pulls the user off
        /// another tab.
        /// </summary>
        private string witchLink = "1";
        /// <summary>
        /// Thread running RunningVPNState after a successful connect. Together with timeThread it
        /// ends when stopThreadSignal becomes 1.
        /// </summary>
        Thread VPNProcess;
        /// <summary>
        /// Localized unit suffixes cached by PageCultureInit and appended to the byte counters, for
        /// example "0 " plus the unit when a connect starts.
        /// </summary>
        string bytesUnit;
        string bytesPerSecondUnit;
        /// <summary>
        /// Credentials of the last normal connect. They are used to build the certificate request
        /// and are written to the password file. A reconnect with flag 1 puts them back on screen
        /// instead of asking again.
        /// </summary>
        string temusername = "";
        string tempassword = "";
        bool FormHeight = false;
        /// <summary>
        /// True while the form is at the tall height (outer panel 528) and false at the short one
        /// (378). MainFormHeightChange and the repeated 378 blocks flip it, so each resize happens
        /// only when the current height differs.
        /// </summary>
        bool LbFormHeight = true;
        /// <summary>
        /// Set to "ok" or "cancle" by the two public GetBackState methods.
        /// </summary>
        string okOrCancle = "";

        /// <summary>
        /// Worker threads created by the connect paths. They are kept in fields so that cancel,
        /// timeout and suspendThread/resumeThread can reach them.
        /// </summary>
        Thread connectThread = null;
        Thread timeThread = null;
        Thread connetingTimeThread = null;

        /// <summary>
        /// Static, so the flags live across form instances. stopConnectingTime keeps ConnectingTime
        /// looping while it is 0. stopThreadSignal keeps RunningVPNState and
        /// ReturnConectionTimeTotal looping while it is 0; connectedFunction sets it to 1 at its
        /// start and back to 0 only after a successful connect.
        /// </summary>
        private static int stopConnectingTime = 0;
        /// <summary>
        /// ConnectingTime animates the state text from the start, but counts toward its 30-second
        /// timeout only after this becomes 1. That happens once the certificate has been fetched
        /// and the password file written.
        /// </summary>
        private static int startConnectingTime = 0;
        private static int stopThreadSignal = 0; //表示vpn通道是否接通，0接通 1挂机
        /// <summary>
        /// Cursor position inside the title panel at mouse-down. title_MouseMove subtracts it to
        /// drag the borderless window.
        /// </summary>
        private Point mPoint = Point.Empty;
        /// <summary>
        /// Set by WndProc on message 17. While true, MainForm_FormClosing takes the exit path
        /// without the confirmation dialog.
        /// </summary>
        private bool isExitApp = false;
        /// <summary>
        /// PIN entered in PinForm on a normal connect. It is handed to vpn.Pin before Start; a
        /// reconnect with flag 1 reuses the previous value.
        /// </summary>
        private string pin = "";
        #endregion
        /// <summary>
        /// The debug file is deleted before InitializeComponent. Any handler that logs from here on
        /// writes to a fresh file for this run.
        /// </summary>
        public MainForm()
        {
            DebugService debug = new DebugService();
            debug.DeleteDebug();

            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. Leftover certificate and password files are removed first.
        /// FormDataInit then binds data and may already start an auto-connect thread. Only after
        /// that are the localized texts and images applied, and the tray menu labels and round
        /// button shapes set.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {


            // The same pair of deletions runs again at the start of connectedFunction, in myClose
            // and on the disconnect click. The certificate and stored credentials therefore exist
            // only while a connection is being made or is up.
            CaService ca = new CaService();
            ca.DeleteCrt();
            PassService password = new PassService();
            password.DeletePass();

            FormDataInit();
            PageCultureInit();
            // Both bitmap paths come from resource strings, so each language can supply its own
            // button pictures.
            PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapConnected"));
            pbvpnDisconnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapDisconnected"));
            SaveLog.BackgroundImage = new Bitmap(@"ImportantFiles/imges/save.png");
            DeleteLog.BackgroundImage = new Bitmap(@"ImportantFiles/imges/del-item.png");

            // Gives the connection tab the selected colours and loads the title bar images from
            // disk.
            TitleBackGroundColor();
            // PageCultureInit has just set the unconnected text. With no server rows stored, the
            // state box goes back to "-".
            if (serverService.getServers().Rows.Count == 0)
            {
                this.tbState.Text = "-";
            }
            //托盘菜单显示方面新添加
            this.ContenMenu.Items[0].Text = ResourceCulture.GetString("xianshi");
            // Items 0, 1 and 2 are the Show, Hide and Close entries in the order the designer
            // added them. Reordering that AddRange call would mislabel the tray menu.
            this.ContenMenu.Items[1].Text = ResourceCulture.GetString("zuixiao");
            this.ContenMenu.Items[2].Text = ResourceCulture.GetString("tuichu");
            // Both 69×69 buttons are clipped to an ellipse, so only the round area is drawn and
            // answers the mouse.
            SettypeConnectandDisconnect(this.PbvpnConnect);
            SettypeConnectandDisconnect(this.pbvpnDisconnect);

            // Fills the About tab with the version text and the expandable list of third-party
            // notices.
            this.CopyRightBind();
            // These read-only boxes are also disabled, so they cannot take focus or a selection
            // while showing server details.
            tbcommentdisp.Enabled = false;
            tbusernamedisp.Enabled = false;
            tbState.Enabled = false;
            tbServerName.Enabled = false;
        }

        /// <summary>
        /// Paints the connection tab in the selected colours (dark blue back) and the other three
        /// tabs in the unselected grey, matching what ConnectedEnter and the Outer methods do
        /// later.
        /// </summary>
        private void TitleBackGroundColor()//该方法为单独设置标题的皮肤颜色
        {
            this.panelConnectBack.BackColor = Color.FromArgb(0, 65, 151);
            this.panelSettingsBack.BackColor = Color.FromArgb(240, 240, 240);
            this.panelLogBack.BackColor = Color.FromArgb(240, 240, 240);
            this.panelAboutBack.BackColor = Color.FromArgb(240, 240, 240);
            this.title.BackgroundImage = new Bitmap(@"ImportantFiles/imges/bg_test.png");
            this.PbClose.BackgroundImage = new Bitmap(@"ImportantFiles/imges/close.png");
            this.Pbmin.BackgroundImage = new Bitmap(@"ImportantFiles/imges/min.png");
        }
        #region 两个页面界面初始化化界面数据，和一些数据的初始化
        /// <summary>
        /// Every font is built from the FontStyles name and a size parsed from FontSizes, or from
        /// TabFontSize for the four tab labels. float.Parse uses the current culture, so a size
        /// string the culture cannot parse throws FormatException and stops the load.
        /// </summary>
        private void PageCultureInit()
        {
            this.currentConnection.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.LbComment.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.menu.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.connectionInfo.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.gpStatisticsName.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.gbSettings.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.PAbout.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.cbxVpnNames.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.AboutLengthOne.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.copyRightTree.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);   
            this.AboutLengthTwo.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.AboutLengthThree.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.AboutLengthFour.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.AboutLengthFive.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.AboutLengthSix.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.AboutLengthSeven.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.AboutLengthEight.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.AboutLengthNine.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.AboutLengthTen.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.AboutLengtheleven.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.lbtimeconnect.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.lbDNS.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.lbDNSone.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.lbDNStwo.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.lbRoute.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.lbRouteone.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.lbRoutetwo.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);            
            // Tab labels get their own size key, so they can differ from the body text.
            this.Connection.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("TabFontSize")), this.Font.Style);
            this.Connection.Text = ResourceCulture.GetString("ConnectionTitle");
            this.Settings.Text = ResourceCulture.GetString("SettingsTitle");
            this.Settings.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("TabFontSize")), this.Font.Style);
            this.Log.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("TabFontSize")), this.Font.Style);
            this.Log.Text = ResourceCulture.GetString("LogTitle");
            this.LbAbout.Font = new Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("TabFontSize")), this.Font.Style);
            this.LbAbout.Text = ResourceCulture.GetString("AboutTitle");
            this.LbSettingsConnectOnName.Text = ResourceCulture.GetString("SettingsConnectONLaunch");
            this.LbSettingsAutomaticName.Text = ResourceCulture.GetString("SettingsAutomaticReconnect");
            this.LbSettingsDebugName.Text = ResourceCulture.GetString("SettingsDebugLogging");
            this.LbSettingsCloseName.Text = ResourceCulture.GetString("SettingsClose");
            this.Lbminimize.Text = ResourceCulture.GetString("SettingsMinimizetoSystemTray");
            this.LbExit.Text = ResourceCulture.GetString("SettingsExit");
            this.gbSettings.Text = ResourceCulture.GetString("Settings");
            this.AboutLengthOne.Text = ResourceCulture.GetString("AboutLengthOne");
            this.tbState.Text = ResourceCulture.GetString("tbStateUnconnected");
            //后来加入初始化字样----------------begin
            this.currentConnection.Text = ResourceCulture.GetString("CurrentConnection");
            this.LbvpnName.Text = ResourceCulture.GetString("CurrentVpnName");
            this.LbServer.Text = ResourceCulture.GetString("CurrentServer");
            this.LbUserName.Text = ResourceCulture.GetString("CurrentUserName");
            this.LbState.Text = ResourceCulture.GetString("CurrentState");
            this.LbComment.Text = ResourceCulture.GetString("CurrentComment");
            this.connectionInfo.Text = ResourceCulture.GetString("InfoConnection");
            this.LbInfovpnName.Text = ResourceCulture.GetString("InfoVpnName");
            this.LbInfoStatus.Text = ResourceCulture.GetString("InfoStatus");
            this.LbInfoServer.Text = ResourceCulture.GetString("InfoServer");
            this.LbInfoClientIp.Text = ResourceCulture.GetString("InfoClientIP");
            this.LbSSLCipher.Text = ResourceCulture.GetString("InfoSSLCipher");
            this.lbDNS.Text = ResourceCulture.GetString("ConnectionInfolbDNS");
            this.lbRoute.Text = ResourceCulture.GetString("ConnectionInfolbRoute");
            // Cached units that the worker threads later append to the sent and received counters.
            this.bytesUnit = ResourceCulture.GetString("LbSendValueBytes");
            this.bytesPerSecondUnit = ResourceCulture.GetString("PPutValueBytes/Sec");
            this.gpStatisticsName.Text = ResourceCulture.GetString("Statistics");
            this.Lbsent.Text = ResourceCulture.GetString("LbsentSend");
            this.LbReceived.Text = ResourceCulture.GetString("LbreceivedReceived");
            this.LbTroughPut.Text = ResourceCulture.GetString("LbThroughPut");
            //----------------------end
            this.Text = ResourceCulture.GetString("AboutLengthOne");
            // Picks the layout from the translated connection tab title: without a letter "o" the
            // labels get the moveLable offsets, otherwise the setLocationmenuByEnglish ones.
            if (!(ResourceCulture.GetString("ConnectionTitle").Contains("o")))
            {
                moveLable();
            }
            else
            {
                setLocationmenuByEnglish();
            }

        }

        private void moveLable()
        {
            this.Connection.Location = new Point(this.Connection.Location.X + 16, this.Connection.Location.Y);
            this.Log.Location = new Point(this.Log.Location.X - 3, this.Log.Location.Y);
            this.Settings.Location = new Point(this.Settings.Location.X, this.Settings.Location.Y);
            this.LbAbout.Location = new Point(this.LbAbout.Location.X + 3, this.LbAbout.Location.Y);
            this.AboutLengthThree.Location = ClickOffFunction(this.AboutLengthThree);
            this.AboutLengthFour.Location = ClickOffFunction(this.AboutLengthFour);
            this.AboutLengthFive.Location = ClickOffFunction(this.AboutLengthFive);
            this.AboutLengthSix.Location = ClickOffFunction(this.AboutLengthSix);
            this.AboutLengthSeven.Location = ClickOffFunction(this.AboutLengthSeven);
            this.AboutLengthEight.Location = ClickOffFunction(this.AboutLengthEight);
            this.AboutLengthNine.Location = ClickOffFunction(this.AboutLengthNine);
            this.AboutLengthTen.Location = ClickOffFunction(this.AboutLengthTen);
            this.AboutLengtheleven.Location = ClickOffFunction(this.AboutLengtheleven);
            //settings界面层控制按钮
            this.PboxSettingsAutomatic.Location = new Point(131, 60);
            this.pBoxSettingsConnect.Location = new Point(131, 33);
            this.PboxSettingsClose.Location = new Point(131, 114);
            this.PboxSettingsDebug.Location = new Point(131, 88);
            this.PboxSettingsExit.Location = new Point(131, 144);
            this.LbExit.Location = new Point(152, 145);
            this.Lbminimize.Location = new Point(152, 116);
        }

        //在form初始化时候执行该方法，
        private void FormDataInit()
        {
            // The two branches differ in what the connection view shows. With servers stored, the
            // details of the selected one appear and the button shows the edit icon. With none,
            // every field shows "-" and the button shows the add icon.
            if (serverService.getServers().Rows.Count > 0)
            {
                // The combo must be bound before SetInfo and cbxVpnNameChange, because both read
                // cbxVpnNames.SelectedValue.
                cbxVpnNamesbind();
                this.SetInfo();
                // On the first load this does nothing, since LbFormHeight starts true and
                // MainFormHeightChange only acts when it is false.
                MainFormHeightChange();
                cbxVpnNameChange();
                this.pbAddOrList.BackgroundImage = new Bitmap(@"ImportantFiles/imges/edit.jpg");
                // addOrEditFlag 1 makes the hover tooltip read as edit; 0 makes it read as add.
                this.addOrEditFlag = 1;
                SettingInfo();
                this.PLboxLog.BackColor = Color.White;
                this.PSalveDelete.BackColor = Color.White;
                this.panelConnect.Visible = true;
                PbvpnConnect.Visible = true;
                LBoxLog.HorizontalScrollbar = true;
                currentConnection.Visible = true;
                FormHeight = true;
                this.gbSettings.Visible = false;
                this.PAbout.Visible = false;
            }
            else
            {
                // Empty server table. Settings images and panels are set up the same way, but
                // every detail field is reset to "-".
                SettingInfo();
                this.PLboxLog.BackColor = Color.White;
                this.PSalveDelete.BackColor = Color.White;
                cbxVpnNamesbind();
                this.panelConnect.Visible = true;
                PbvpnConnect.Visible = true;
                LBoxLog.HorizontalScrollbar = true;
                currentConnection.Visible = true;
                FormHeight = true;
                this.gbSettings.Visible = false;
                this.PAbout.Visible = false;
                this.tbServerName.Text = "-";
                this.tbUserName.Text = "-";
                this.tbState.Text = "-";
                this.tbComment.Text = "-";
                this.LbPassword.Text = "-";
                this.pbAddOrList.BackgroundImage = new Bitmap(@"ImportantFiles/imges/add_item.png");
                this.addOrEditFlag = 0;
            }
            this.PAbout.BackColor = Color.White;
            this.PanelBlue.Visible = false;
            // Shrinks the outer panel to 378 and the form to 377, then records the short state so
            // MainFormHeightChange can grow it back.
            if (LbFormHeight)
            {
                OuterPanel.Height = 378;
                this.Height = OuterPanel.Height - 1;
                LbFormHeight = false;
            }

            //如果第一次打开界面时候已经出现为连接状态的时候，要显示vpn视图界面
            if (stopThreadSignal == 0 && serverService.getServers().Rows.Count > 0)
            {
                // stopThreadSignal starts at 0, so at first load any row still marked State "1"
                // switches the view to the connected layout. The loop stops at the first such row,
                // and MainFormHeightChange grows the form back to 528 because 1714 left
                // LbFormHeight false.
                for (int i = 0; i < serverService.getServers().Rows.Count; i++)
                {
                    if (serverService.getServers().Rows[i]["State"].ToString() == "1")
                    {
                        ServerEntity entity = serverService.GetServerById(int.Parse(serverService.getServers().Rows[i]["PKey"].ToString()));
                        currentConnection.Visible = false;
                        connectionInfo.Visible = true;
                        PbvpnConnect.Visible = false;
                        gpStatisticsName.Visible = true;
                        PanelBlue.Visible = false;
                        panelConnect.Visible = false;
                        pbvpnDisconnect.Visible = true;
                        PanelDisconnect.Visible = true;
                        MainFormHeightChange();
                        break;
                    }
                }
            }
            //如果自动连接的话
            if (setService.IsConnectOnLaunch())
            {
                // Connect-on-launch. The loop finds the row whose PKey equals the saved selection,
                // selects it in the combo, and starts connectedFunction with flag 0 on a
                // background thread. No thread starts when the saved key matches no row.
                string selectedItem = setService.GetSelectItem();
                DataTable tab = serverService.getServers();
                if (tab != null && tab.Rows.Count > 0)
                {
                    for (int i = 0; i < tab.Rows.Count; i++)
                    {
                        if (tab.Rows[i]["PKey"].ToString() == selectedItem)
                        {
                            ServerEntity entity = serverService.GetServerById(int.Parse(tab.Rows[i]["PKey"].ToString()));
                            cbxVpnNames.SelectedValue = int.Parse(entity.PKey);
                            // Turns off the debug check for cross-thread control access for the
                            // whole process, not just this thread.
                            Control.CheckForIllegalCrossThreadCalls = false;
                            connectThread = new Thread(
                                new ParameterizedThreadStart(connectedFunction), 1024);
                            // Copies the UI thread's CurrentCulture so that formatting and parsing
                            // on the worker behave as on the UI thread.
                            connectThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                            connectThread.IsBackground = true;
                            // Argument 0 means a normal connect, which asks for missing
                            // credentials and a PIN. ReconnectedMessage passes 1 instead.
                            connectThread.Start(0);
                        }
                    }
                }
            }
            else
            {
                // Without connect-on-launch, the saved selection is restored only if some row of
                // the combo's table has that key in its first column. Otherwise the combo keeps
                // its default row.
                string selectedItem = setService.GetSelectItem();
                bool flag = false;
                DataTable cbxtab = (DataTable)cbxVpnNames.DataSource;
                if (cbxtab != null && cbxtab.Rows.Count > 0)
                {
                    for (int i = 0; i < cbxtab.Rows.Count; i++)
                    {                        
                        if (cbxtab.Rows[i][0].ToString() == selectedItem)
                        {
                            flag = true;
                        }
                    }
                }
                if (flag)
                {
                    // Setting SelectedValue raises SelectedIndexChanged, which refreshes the
                    // detail fields and stores the selection again.
                    cbxVpnNames.SelectedValue = int.Parse(selectedItem);
                }                
                //将存放在数据库中未删除的状态为连接置为断开
                DataTable tab = serverService.getServers();
                if (tab.Rows.Count > 0 && tab != null)
                {
                    for (int i = 0; i < tab.Rows.Count; i++)
                    {
                        // Every stored row is rewritten with State "0", so a connected mark left
                        // by an earlier run does not show when no connect is starting.
                        ServerEntity entity = serverService.GetServerById(int.Parse(tab.Rows[i]["PKey"].ToString()));
                        entity.State = "0";
                        serverService.Edit(entity);
                    }
                }
            }
            // Highlights the connection tab, the view this method leaves visible.
            ConnectedEnter();
        }
        private void SetInfo()
        {
            // Shows the selected server's details. A user name or comment of 8 or more characters
            // is cut to its first 5 plus "..."; "administrator" (13 chars) shows as "admin...",
            // while "user123" (7) stays whole. If nothing is selected, SelectedValue is null and
            // the ToString call throws; the catch logs it and leaves the fields as they were.
            try
            {
                ServerEntity entity = serverService.GetServerById(int.Parse(cbxVpnNames.SelectedValue.ToString()));
                tbServerName.Text = entity.Server;
                tbUserName.Text = entity.UserName;
                if (tbUserName.Text.Length >= 8)
                {
                    this.tbusernamedisp.Text = tbUserName.Text.Substring(0, 5) + "...";
                }
                else
                {
                    this.tbusernamedisp.Text = tbUserName.Text;
                }
                tbComment.Text = entity.Comment;
                if (tbComment.Text.Length >= 8)
                {
                    this.tbcommentdisp.Text = tbComment.Text.Substring(0, 5) + "...";
                }
                else
                {
                    this.tbcommentdisp.Text = tbComment.Text;
                }
                // The password sits in a label the designer keeps hidden. connectedFunction reads
                // it from there to decide whether to ask for credentials.
                LbPassword.Text = entity.Password;
            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
            }
        }

        #endregion 两个页面界面数据的初始化，和初始化界面的一些数据

        #region 本窗口的关闭，最小化最大化等方法
        private void title_MouseDown(object sender, MouseEventArgs e)
        {
            // The grab point is relative to the title panel. Only the difference from later mouse
            // positions is used, so the panel's own offset in the form cancels out.
            mPoint = e.Location;
        }

        private void title_MouseMove(object sender, MouseEventArgs e)
        {
            // New location = window location + (cursor − grab point). With the window at
            // (100,100), a grab at (20,10) and the cursor now at (25,12), the window moves to
            // (105,102).
            if (e.Button == MouseButtons.Left)
            {
                int xMove, yMove;
                xMove = this.Location.X + e.X - mPoint.X;
                yMove = this.Location.Y + e.Y - mPoint.Y;
                this.Location = new Point(xMove, yMove);
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In both branches the real work is done by myClose.
            DebugService debug = new DebugService();
            debug.WriteInfo("=====MainForm_FormClosing isExitApp:  " + this.isExitApp + "\r\n");
            // Without isExitApp, the close is cancelled after myClose(false) has either hidden the
            // window or asked for confirmation; on OK it has already disposed the form. With
            // isExitApp set by WndProc, myClose(true) runs the exit steps without a dialog, the
            // flag is cleared and the close goes ahead.
            if (!this.isExitApp)
            {
                myClose(false);
                e.Cancel = true;
            }
            else
            {
                myClose(true);
                this.isExitApp = false;
                e.Cancel = false;
            }
        }

       private void myCloseThread()
        {
            try
            {
                // Setting the flag is all this does. RunningVPNState stops at its next loop check,
                // and ReturnConectionTimeTotal at its next check after a sleep of up to one
                // second.
                stopThreadSignal = 1;
            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
            }
        }

        /// <summary>
        /// closeFlag true (tray Exit, session end) or the "close exits" setting leads to the exit
        /// path; otherwise the window is only hidden. On the exit path, isExitApp skips the
        /// confirmation dialog. Otherwise MessageForm must return OK before anything is torn down,
        /// and any other answer leaves the window as it was.
        /// </summary>
        private void myClose(bool closeFlag)
        {
            DebugService debug = new DebugService();
            debug.WriteInfo("=====My close isExitApp:  " + this.isExitApp + "\r\n");
            try
            {
                if (closeFlag || setService.IsToClose())
                {
                    if (this.isExitApp)
                    {
                        try
                        {
                            debug.WriteInfo("=====isExitApp close start\r\n");
                            // Teardown order: the stored row goes back to State "0" and the layout
                            // to disconnected, then the tunnel stops, then the worker loops are
                            // told to stop. The finally block deletes the certificate and password
                            // files even if one of these throws.
                            this.DisConnectBind();
                            vpn.Stop();
                            myCloseThread();
                            // The tray icon is hidden before the form is disposed.
                            this.BelneRel.Visible = false;
                        }
                        catch (Exception ex)
                        {
                            debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                        }
                        finally
                        {
                            CaService ca = new CaService();
                            ca.DeleteCrt();
                            PassService password = new PassService();
                            password.DeletePass();
                            // Dispose is used here rather than Close, because Close would raise
                            // FormClosing again and route back into this method.
                            this.Dispose();
                            debug.WriteInfo("=====isExitApp close end\r\n");
                        }
                    }
                    else
                    {
                        MessageForm messages = new MessageForm(0, 1, 1, ResourceCulture.GetString("messisSureExit"));
                        messages.StartPosition = FormStartPosition.CenterParent;
                        // With no visible parent (minimized, or exit started from the tray) the
                        // dialog is centered on the screen instead of on the form.
                        if (closeFlag || this.WindowState == FormWindowState.Minimized)
                        {
                            messages.StartPosition = FormStartPosition.CenterScreen;
                        }
                        // A modal dialog owned by this form. Only DialogResult.OK runs the exit
                        // steps.
                        DialogResult mesdlg = messages.ShowDialog(this);
                        if (mesdlg == DialogResult.OK)
                        {
                            try
                            {
                                debug.WriteInfo("=====click dialog close start\r\n");
                                this.DisConnectBind();
                                vpn.Stop();
                                myCloseThread();
                                this.BelneRel.Visible = false;
                            }
                            catch (Exception ex)
                            {
                                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                            }
                            finally
                            {
                                CaService ca = new CaService();
                                ca.DeleteCrt();
                                PassService password = new PassService();
                                password.DeletePass();
                                this.Dispose();
                                debug.WriteInfo("=====click dialog close end\r\n");
                            }
                        }
                    }
                }
                else
                {
                    // The designer field named Hide (a menu item) hides the inherited method in
                    // this class, so Form.Hide has to be reached through base.
                    base.Hide();
                }
            }
            catch (Exception ex)
            {
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
            }
        }
        #endregion

        #region 与关于相关的方法
        private void CopyRightBind()
        {
            string versionnumber;
            try
            {
                // The version text is put in the second About line. The tree root starts with
                // state image 1, the image list entry keyed about_close.png.
                versionservise versionService = new versionservise();
                versionnumber = versionService.getversioninfo();
                CopyRightService copyRightService = new CopyRightService();
                string[] list = copyRightService.GetCopyinfo();
                this.AboutLengthTwo.Text = ResourceCulture.GetString("versionMsg") + versionnumber;
                TreeNode root = new TreeNode(ResourceCulture.GetString("thirdPartCopyrigth"));
                copyRightTree.Nodes.Add(root);
                root.StateImageIndex = 1;

                // Entries of the notice list from the first up to, but not including, the last
                // become child nodes of the root.
                if (list.Length > 0)
                {
                    for (int i = 0; i < list.Length - 1; i++)
                    {
                        TreeNode level1 = new TreeNode(list[i]);
                        root.Nodes.Add(level1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the version or the notice list is logged. The About
                // tab then shows whatever was added before the failure.
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
            }
        }        

        private void copyRightTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only the root is matched, by comparing its text with the same resource string used
            // to create it. Clicking toggles it, with image 0 (about_open.png) when expanded and 1
            // (about_close.png) when collapsed.
            if (e.Node.Text.Equals(ResourceCulture.GetString("thirdPartCopyrigth")))
            {
                if (e.Node.IsExpanded)
                {
                    e.Node.StateImageIndex = 1;
                    e.Node.Collapse();
                }
                else
                {
                    e.Node.StateImageIndex = 0;
                    e.Node.Expand();
                }
            }
        }
        #endregion

        #region  与Settinig等界面相关的方法
        ///settings界面的一些功能的实现
        private void SettingInfo()
        {
            // Each checkbox image is taken from the stored option. For the close/exit pair,
            // IsToClose true checks Exit, meaning the close button leads to the exit path in
            // myClose. False checks Close, meaning the window only hides.
            if (this.setService.IsConnectOnLaunch())
            {
                this.pBoxSettingsConnect.BackgroundImage = new Bitmap(@"ImportantFiles/imges/checked.png");
            }
            else
            {
                this.pBoxSettingsConnect.BackgroundImage = new Bitmap(@"ImportantFiles/imges/unchecked.png");
            }
            if (this.setService.IsAutomaticReconnect())
            {
                this.PboxSettingsAutomatic.BackgroundImage = new Bitmap(@"ImportantFiles/imges/checked.png");
            }
            else
            {
                this.PboxSettingsAutomatic.BackgroundImage = new Bitmap(@"ImportantFiles/imges/unchecked.png");
            }
             if (this.setService.IsDebugLogging())
            {
                this.PboxSettingsDebug.BackgroundImage = new Bitmap(@"ImportantFiles/imges/checked.png");
            }
            else
            {
                this.PboxSettingsDebug.BackgroundImage = new Bitmap(@"ImportantFiles/imges/unchecked.png");
            }
            if (this.setService.IsToClose())
            {
                this.PboxSettingsClose.BackgroundImage = new Bitmap(@"ImportantFiles/imges/key_unchecked.png");
                this.PboxSettingsExit.BackgroundImage = new Bitmap(@"ImportantFiles/imges/key_checked.png");
            }
            else
            {
                this.PboxSettingsClose.BackgroundImage = new Bitmap(@"ImportantFiles/imges/key_checked.png");
                this.PboxSettingsExit.BackgroundImage = new Bitmap(@"ImportantFiles/imges/key_unchecked.png");
            }
            this.gbSettings.BackColor = Color.White;
        }

        /// <summary>
        /// Reads the stored option, then writes the opposite value "0" or "1" and swaps the image.
        /// The stored value, not the picture, is what decides.
        /// </summary>
        private void pBoxSettingsConnect_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.setService.IsConnectOnLaunch())
                {
                    this.pBoxSettingsConnect.BackgroundImage = new Bitmap(@"ImportantFiles/imges/unchecked.png");
                    this.setService.SetConnectOnLaunch("0");
                }
                else
                {
                    this.pBoxSettingsConnect.BackgroundImage = new Bitmap(@"ImportantFiles/imges/checked.png");
                    this.setService.SetConnectOnLaunch("1");
                }
            }
        }

        /// <summary>
        /// Toggles whether RunningVPNState offers a reconnect (through InvokeFun) when the tunnel
        /// reports a drop.
        /// </summary>
        private void PboxSettingsAutomatic_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.setService.IsAutomaticReconnect())
                {
                    this.PboxSettingsAutomatic.BackgroundImage = new Bitmap(@"ImportantFiles/imges/unchecked.png");
                    this.setService.SetAutomaticReconnect("0");
                }
                else
                {
                    this.PboxSettingsAutomatic.BackgroundImage = new Bitmap(@"ImportantFiles/imges/checked.png");
                    this.setService.SetAutomaticReconnect("1");
                }
            }
        }

        /// <summary>
        /// Toggles the stored debug-logging flag in the same read-then-flip way as the other two
        /// checkboxes.
        /// </summary>
        private void PboxSettingsDebug_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.setService.IsDebugLogging())
                {
                    this.PboxSettingsDebug.BackgroundImage = new Bitmap(@"ImportantFiles/imges/unchecked.png");
                    this.setService.SetDebugLogging("0");
                }
                else
                {
                    this.PboxSettingsDebug.BackgroundImage = new Bitmap(@"ImportantFiles/imges/checked.png");
                    this.setService.SetDebugLogging("1");
                }
            }
        }

        /// <summary>
        /// Radio-style pair with PboxSettingsExit. Storing "0" makes the close button hide the
        /// window to the tray.
        /// </summary>
        private void PboxSettingsClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.setService.SetToClose("0");
                this.PboxSettingsClose.BackgroundImage = new Bitmap(@"ImportantFiles/imges/key_checked.png");
                this.PboxSettingsExit.BackgroundImage = new Bitmap(@"ImportantFiles/imges/key_unchecked.png");
            }
        }

        /// <summary>
        /// Storing "1" makes the close button go through myClose's exit confirmation.
        /// </summary>
        private void PboxSettingsExit_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.setService.SetToClose("1");
                this.PboxSettingsClose.BackgroundImage = new Bitmap(@"ImportantFiles/imges/key_unchecked.png");
                this.PboxSettingsExit.BackgroundImage = new Bitmap(@"ImportantFiles/imges/key_checked.png");
            }
        }

        #endregion SettingsWindows的一些功能

        #region Connected等选项卡的一些界面相关改变的功能

        /// <summary>
        /// Connect选项卡重绘totalConnect选项区
        /// </summary>
        private void ConnectedEnter()
        {
            // Each tab has an Enter and an Outer method that paint its label and back panel. Every
            // tab switch calls one Enter and the other three Outer methods, so exactly one tab
            // looks selected.
            this.Connection.BackColor = Color.FromArgb(0, 65, 151);
            this.panelConnectBack.BackColor = Color.FromArgb(0, 65, 151);
            this.Connection.ForeColor = Color.FromArgb(255, 255, 255);
        }
        private void ConnectedOuter()
        {
            this.Connection.BackColor = Color.FromArgb(240, 240, 240);
            this.panelConnectBack.BackColor = Color.FromArgb(240, 240, 240);
            this.Connection.ForeColor = Color.Black;
        }

        /// <summary>
        /// settings重绘totalConnect选项区
        /// </summary>
        private void SettingsEnter()
        {
            this.Settings.BackColor = Color.FromArgb(0, 65, 151);
            this.panelSettingsBack.BackColor = Color.FromArgb(0, 65, 151);
            this.Settings.ForeColor = Color.FromArgb(255, 255, 255);
        }
        private void SettingsOuter()
        {
            this.Settings.BackColor = Color.FromArgb(240, 240, 240);
            this.panelSettingsBack.BackColor = Color.FromArgb(240, 240, 240);
            this.Settings.ForeColor = Color.Black;
        }
        /// <summary>
        /// Log重绘totalLog选项区
        /// </summary>
        private void LogEnter()
        {
            this.Log.BackColor = Color.FromArgb(0, 65, 151);
            this.panelLogBack.BackColor = Color.FromArgb(0, 65, 151);
            this.Log.ForeColor = Color.FromArgb(255, 255, 255);
        }
        private void LogOuter()
        {
            this.Log.BackColor = Color.FromArgb(240, 240, 240);
            this.panelLogBack.BackColor = Color.FromArgb(240, 240, 240);
            this.Log.ForeColor = Color.Black;
        }
        /// <summary>
        /// About重绘totalAbout选项区
        /// </summary>
        private void AboutEnter()
        {
            this.LbAbout.BackColor = Color.FromArgb(0, 65, 151);
            this.panelAboutBack.BackColor = Color.FromArgb(0, 65, 151);
            this.LbAbout.ForeColor = Color.FromArgb(255, 255, 255);
        }
        private void AboutOuter()
        {
            this.LbAbout.BackColor = Color.FromArgb(240, 240, 240);
            this.panelAboutBack.BackColor = Color.FromArgb(240, 240, 240);
            this.LbAbout.ForeColor = Color.Black;
        }
        #endregion 选项卡的界面的处理

        /*ConnectionWindows的功能已经实现
         * 1、在当前连接中输入不同Cbx地址，会将VPN服务的地址名称用户名密码等信息显示在下面
           2、Cbx中可以选择不同的地址名并绑定相关的信息显示在本窗口
         * 
        */
        #region 连接选项卡中的一些方法

        private void cbxVpnNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // While the combo is being bound, SelectedValue can still be the DataRowView of a
                // row, because cbxVpnNamesbind sets DataSource before ValueMember. The string
                // check keeps that object from being stored as the selected key.
                cbxVpnNameChange();
                object selectedValue = cbxVpnNames.SelectedValue;
                if (this.cbxVpnNames.SelectedValue != null && selectedValue.ToString() != "System.Data.DataRowView")
                {
                    setService.SetSelectItem(cbxVpnNames.SelectedValue.ToString());
                }
            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
            }
        }

        private void setLocationmenuByEnglish()//当为英文语言的时候，菜单选项要移动位置
        {
            // MenuLocation adds the first number to X and subtracts the second from Y. Connection
            // at (10,-1) moves to (-2,-3), and every tab label moves up 2 px. The route box and
            // the info group are also shortened.
            this.Connection.Location = MenuLocation(this.Connection, -12, 2);
            this.Settings.Location = MenuLocation(this.Settings, -5, 2);
            this.Log.Location = MenuLocation(this.Log, 0, 2);
            this.LbAbout.Location = MenuLocation(this.LbAbout, -7, 2);
            this.richTextBoxRoute.Height = 38;
            this.connectionInfo.Height = 225;
        }

        private void setConnected()
        {
            // Same control settings as setConnectTabState(1), but without recording
            // connectButtonState or redrawing the connection tab.
            this.PbvpnConnect.Enabled = false;
            this.pbAddOrList.Enabled = false;
            this.cbxVpnNames.Enabled = false;
            this.tbState.Text = ResourceCulture.GetString("curlinkstateinfo") + "   ";
            this.PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapConnectting"));

        }

        private void setDisconnected()
        {
            // Same control settings as case 0 of setConnectTabState, but without the credential
            // reset, state record or tab redraw.
            this.PbvpnConnect.Enabled = true;
            this.pbAddOrList.Enabled = true;
            this.cbxVpnNames.Enabled = true;
            this.tbState.Text = ResourceCulture.GetString("tbStateUnconnected");
            this.PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapConnected"));

        }

        /// <summary>
        /// 窗口得到用户名和密码并绑定的界面上
        /// </summary>
        /// <param name="names"></param>
        /// <param name="passwd"></param>
        public void GetBackStateOK(String names, String passwd)
        {
            // Stores the given values in the visible and hidden fields and records "ok".
            // connectedFunction later treats non-empty fields as credentials that need no prompt.
            this.okOrCancle = "ok";
            this.tbUserName.Text = names;
            this.tbusernamedisp.Text = names;
            this.LbPassword.Text = passwd;
            this.tbUserName.Visible = true;
        }

        private void DispMessageUnReach()
        {
            // Shown through BeginInvoke so the worker that queued it need not wait. After the
            // dialog closes the controls return to the unconnected state. Then credentials that
            // are not stored for this server are cleared: both stored keeps both, a stored user
            // alone clears the password, a stored password alone clears the user name, and neither
            // clears all three fields.
            MessageForm mes = new MessageForm(0, 1, 0, ResourceCulture.GetString("messServerUnreach"));
            mes.StartPosition = FormStartPosition.CenterParent;
            if (this.WindowState == FormWindowState.Minimized)
            {
                mes.StartPosition = FormStartPosition.CenterScreen;
            }
            mes.ShowDialog();
            mes.Dispose();
            this.PbvpnConnect.Enabled = true;
            this.pbAddOrList.Enabled = true;
            this.cbxVpnNames.Enabled = true;
            this.tbState.Text = ResourceCulture.GetString("tbStateUnconnected");
            this.PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapConnected"));
            ServerEntity serverentity = serverService.GetServerById(int.Parse(cbxVpnNames.SelectedValue.ToString()));
            if (!string.IsNullOrEmpty(serverentity.UserName) && !string.IsNullOrEmpty(serverentity.Password))
            {
            }
            else if (!string.IsNullOrEmpty(serverentity.UserName) && string.IsNullOrEmpty(serverentity.Password))
            {
                this.LbPassword.Text = "";
            }
            else if (string.IsNullOrEmpty(serverentity.UserName) && !string.IsNullOrEmpty(serverentity.Password))
            {
                this.tbUserName.Text = "";
                this.tbusernamedisp.Text = "";
            }
            else
            {
                this.tbUserName.Text = "";
                this.tbusernamedisp.Text = "";
                this.LbPassword.Text = "";
            }
        }

        //连接成功后显示连接成功的页面，同时绑定相应的数据
        private void DispPageInfo()
        {
            // Queued by connectedFunction after success. The details are always bound, but the
            // layout switches to connected only when the connection tab is the one showing.
            ConnectionInfoBind();
            lock (witchLinkLock)
            {
                if (this.witchLink.Equals("1"))
                {
                    this.PbvpnConnect.Visible = false;
                    this.panelConnect.Visible = false;
                    this.pbvpnDisconnect.Visible = true;
                    PanelDisconnect.BackColor = Color.FromArgb(240, 240, 240);
                    this.PanelDisconnect.Visible = true;
                    this.gpStatisticsName.Visible = true;
                    this.currentConnection.Visible = false;
                    this.connectionInfo.Visible = true;
                    this.PanelBlue.Visible = false;
                    // Grows the form back to 528 for the connected layout that includes the
                    // statistics group.
                    this.MainFormHeightChange();
                }
            }
        }

        public void GetBackStateCancle()
        {
            // Only records the cancel; no field is changed.
            this.okOrCancle = "cancle";
        }

        #region 断开连接需要的方法，解除绑定
        /// <summary>
        /// 设置统计框中显示的值
        /// </summary>
        private void SetStatisticsValue()
        {
            // Resets the three counters to "-", the look of an idle connection.
            this.LbSendValue.Text = "-";
            this.ReceivedValue.Text = "-";
            this.PPutValue.Text = "-";
        }

        //断开连接时按钮和页面的一切初始化设置
        private void DisConnectBind()
        {
            // Writes State "0" to the row of the server selected in the combo, then shows the
            // disconnected layout. If nothing is selected, SelectedValue is null and the call
            // throws before the layout changes.
            ServerEntity entity = serverService.GetServerById(int.Parse(cbxVpnNames.SelectedValue.ToString()));//根据PKey值获得该项的相关连接信息
            entity.State = "0";
            serverService.Edit(entity);
            this.PbvpnConnect.Visible = true;
            this.panelConnect.Visible = true;
            this.pbvpnDisconnect.Visible = false;
            this.PanelDisconnect.Visible = false;
            this.gpStatisticsName.Visible = false;
            this.currentConnection.Visible = true;
            this.connectionInfo.Visible = false;
            // Goes back to the short height when the form is tall.
            if (LbFormHeight)
            {
                OuterPanel.Height = 378;
                this.Height = OuterPanel.Height - 1;
                LbFormHeight = false;
            }
        }
        #endregion

        //绑定界面的相关数据
        private void ConnectionInfoBind()
        {
            ServerEntity entity = serverService.GetServerById(int.Parse(cbxVpnNames.SelectedValue.ToString()));
            // Names longer than 10 characters keep their first 9 plus "...". "&" is doubled
            // because a Label treats a single & as a mnemonic marker. For example
            // "Office&Lab-Main" becomes "Office&&La...".
            if (entity.VpnName.Length > 10)
            { this.LbInfovpnNameValue.Text = entity.VpnName.Substring(0, 9).Replace("&", "&&") + "..."; }
            else
            { this.LbInfovpnNameValue.Text = entity.VpnName.Replace("&", "&&"); }

            // connectedFunction writes State "1" before it queues DispPageInfo, so after a
            // successful connect this shows the connected text.
            if (entity.State == "1")
            {
                this.LbInfoStatusValue.Text = ResourceCulture.GetString("LbInfoStatusValueConnected");
            }
            else
            {
                this.LbInfoStatusValue.Text = ResourceCulture.GetString("LbInfoStatusValueUnconnected");
            }
            this.LbInfoServerValue.Text = entity.Server;
            IPHostEntry IpEntry = Dns.GetHostEntry(Dns.GetHostName());
            IPAddress addr = IpEntry.AddressList[0];
        }

        #endregion

        #region 选项卡之切换的方法
        private void LbConnectionClick(object sender, EventArgs e)
        {
            // Under the lock, the tab code and the panel visibility change together. A worker that
            // checks witchLink under the same lock never sees a half-switched view.
            lock (witchLinkLock)
            {
                this.witchLink = "1";
                this.PLboxLog.Visible = false;
                PSalveDelete.Visible = false;
                this.PanelBlue.Visible = false;
                this.DispLayConnection();
                ConnectedEnter();
                SettingsOuter();
                LogOuter();
                AboutOuter();
            }
        }

        private void DispLayConnection()
        {
            //二次启动显示的时候显示数据库中的信息
            if (serverService.getServers().Rows.Count > 0)
            {
                cbxVpnNamesbind();

                this.pbAddOrList.BackgroundImage = new Bitmap(@"ImportantFiles/imges/edit.jpg");
                this.addOrEditFlag = 1;
                SettingInfo();
                this.PLboxLog.BackColor = Color.White;
                this.PSalveDelete.BackColor = Color.White;
                this.panelConnect.Visible = true;
                PbvpnConnect.Visible = true;
                LBoxLog.HorizontalScrollbar = true;
                currentConnection.Visible = true;
                FormHeight = true;
                this.gbSettings.Visible = false;
                this.PAbout.Visible = false;
            }
            else
            {
                SettingInfo();
                this.PLboxLog.BackColor = Color.White;
                this.PSalveDelete.BackColor = Color.White;
                cbxVpnNamesbind();
                this.panelConnect.Visible = true;
                PbvpnConnect.Visible = true;
                LBoxLog.HorizontalScrollbar = true;
                currentConnection.Visible = true;
                FormHeight = true;
                this.gbSettings.Visible = false;
                this.PAbout.Visible = false;
                this.tbServerName.Text = "-";
                this.tbUserName.Text = "-";
                this.tbState.Text = "-";
                this.tbComment.Text = "-";
                this.LbPassword.Text = "-";

            }
            //如果第一次打开界面时候已经出现为连接状态的时候，要显示vpn视图界面
            if (stopThreadSignal == 0 && serverService.getServers().Rows.Count > 0)
            {
                // While the tunnel threads are allowed to run, a stored row with State "1"
                // switches this tab to the connected layout and grows the form to 528.
                for (int i = 0; i < serverService.getServers().Rows.Count; i++)
                {
                    if (serverService.getServers().Rows[i]["State"].ToString() == "1")
                    {
                        ServerEntity entity = serverService.GetServerById(int.Parse(serverService.getServers().Rows[i]["PKey"].ToString()));
                        currentConnection.Visible = false;
                        connectionInfo.Visible = true;
                        PbvpnConnect.Visible = false;
                        gpStatisticsName.Visible = true;
                        PanelBlue.Visible = false;
                        panelConnect.Visible = false;
                        pbvpnDisconnect.Visible = true;
                        PanelDisconnect.Visible = true;
                        this.MainFormHeightChange();
                        break;
                    }
                }
            }
        }

        #region Log页面的相关方法

        private void LbLogBind()
        {
            // Splits the whole log on '\n' only, so a '\r' before each '\n' stays at the end of
            // its list item. Split returns at least one element, so even an empty log gives the
            // list one item.
            LogService logService = new LogService();
            String str = logService.GetLogInfo();
            string[] strs = str.Split('\n');
            this.LBoxLog.DataSource = strs;
        }
        private void LbLog_Click(object sender, EventArgs e)
        {
            // Shows the log list with its save and delete buttons and hides the connection and
            // settings views.
            lock (witchLinkLock)
            {
                witchLink = "3";
                LbLogBind();
                this.PLboxLog.Visible = true;
                this.currentConnection.Visible = false;
                this.connectionInfo.Visible = false;
                this.LBoxLog.Visible = true;
                this.gpStatisticsName.Visible = false;
                this.panelConnect.Visible = false;
                this.PanelBlue.Visible = true;
                this.PanelDisconnect.Visible = false;
                this.pbvpnDisconnect.Visible = false;
                this.PbvpnConnect.Visible = false;
                this.PSalveDelete.Visible = true;
                this.gbSettings.Visible = false;
                this.PAbout.Visible = false;
                if (LbFormHeight)
                {
                    OuterPanel.Height = 378;
                    this.Height = OuterPanel.Height - 1;
                    LbFormHeight = false;
                }
                ConnectedOuter();
                SettingsOuter();
                LogEnter();
                AboutOuter();
                // Clears the selection of item 0. LbLogBind always yields at least one item, so
                // index 0 exists.
                this.LBoxLog.SetSelected(0, false);
            }
        }
        #endregion

        //vpn启动后调用该方法点击断开时候或者退出时候mainform的宽度以该变
        private void MainFormHeightChange()
        {
            // Grows the outer panel to 528 and the form to 527, but only from the short state. A
            // second call in a row does nothing.
            if (LbFormHeight == false)
            {
                OuterPanel.Height = 528;
                this.Height = OuterPanel.Height - 1;
                LbFormHeight = true;
            }
        }
        //对settings界面的处理
        private void LbSettings_Click(object sender, EventArgs e)
        {
            // Shows the settings group alone and drops to the short height.
            lock (witchLinkLock)
            {
                witchLink = "2";
                this.gbSettings.Visible = true;
                this.currentConnection.Visible = false;
                this.PLboxLog.Visible = false;
                this.connectionInfo.Visible = false;
                this.pbvpnDisconnect.Visible = false;
                this.PbvpnConnect.Visible = false;
                this.gpStatisticsName.Visible = false;
                this.PanelDisconnect.Visible = false;
                this.panelConnect.Visible = false;
                this.PanelBlue.Visible = true;
                this.PAbout.Visible = false;
                this.PSalveDelete.Visible = false;
                if (LbFormHeight)
                {
                    OuterPanel.Height = 378;
                    this.Height = OuterPanel.Height - 1;
                    LbFormHeight = false;
                }
                ConnectedOuter();
                SettingsEnter();
                LogOuter();
                AboutOuter();
            }
        }
        //对about界面的处理
        private void LbAbout_Click(object sender, EventArgs e)
        {
            lock (witchLinkLock)
            {
                // Sets the version label text, then shows the About panel alone at the short
                // height.
                lbversion.Text = "Version";
                witchLink = "4";//witchLink用来记录哪个选项卡被选中，用来在布局的时候实现对应布局的显示
                this.PAbout.Visible = true;
                this.currentConnection.Visible = false;
                this.connectionInfo.Visible = false;
                this.panelConnect.Visible = false;
                this.PanelDisconnect.Visible = false;
                this.PanelBlue.Visible = true;
                this.gpStatisticsName.Visible = false;
                this.PbvpnConnect.Visible = false;
                this.PLboxLog.Visible = false;
                this.PSalveDelete.Visible = false;
                this.gbSettings.Visible = false;
                if (LbFormHeight)
                {
                    OuterPanel.Height = 378;
                    this.Height = OuterPanel.Height - 1;
                    LbFormHeight = false;
                }
                ConnectedOuter();
                SettingsOuter();
                LogOuter();
                AboutEnter();
            }
        }

        #endregion 窗口选项卡切换的方法

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A left double-click on the tray icon restores the window.
            if (e.Button == MouseButtons.Left)
            {
                checkIconNum();
            }
        }
        public void checkIconNum()
        {
            // Makes the window visible and normal again and brings it to the front. The inherited
            // Show is called through base because a menu-item field named Show hides it.
            try
            {
                this.ShowInTaskbar = true;
                base.Show();
                WindowState = FormWindowState.Normal;
                Activate();
                this.BelneRel.Visible = true;
            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
            }            
        }
            #region 界面的动态处理效果
        private void SaveLog_MouseDown(object sender, MouseEventArgs e)
        {
            // Press effect. MouseDown moves the icon 1 px right and down, and MouseUp moves it
            // back by the same amount. A down without a matching up would leave it offset.
            SaveLog.Location = ClickOnFunction(SaveLog);
        }

        private void SaveLog_MouseUp(object sender, MouseEventArgs e)
        {
            SaveLog.Location = ClickOffFunction(SaveLog);
        }

        private Point ClickOnFunction(System.Windows.Forms.PictureBox pb)
        {
            // Returns the location shifted by (+1,+1). For a null box it returns Point.Empty,
            // (0,0).
            Point temppoint = new Point();
            if (pb != null)
            {
                temppoint = new Point(pb.Location.X + 1, pb.Location.Y + 1);
            }
            return temppoint;
        }

        private Point ClickOffFunction(System.Windows.Forms.PictureBox pb)
        {
            // Returns the location shifted by (−1,−1), undoing ClickOnFunction. A null box gives
            // (0,0).
            Point temppoint = new Point();
            if (pb != null)
            {
                temppoint = new Point(pb.Location.X - 1, pb.Location.Y - 1);
            }
            return temppoint;
        }

        private Point ClickOffFunction(Label lb)//主要用于显示字的时候设置
        {
            // Not a press effect. This overload moves a label 20 px right and keeps its Y;
            // moveLable uses it for the About lines.
            Point temppoint = new Point();
            if (lb != null)
            {
                temppoint = new Point(lb.Location.X + 20, lb.Location.Y);
            }
            return temppoint;
        }

        private System.Drawing.Point MenuLocation(System.Windows.Forms.Label lb, int x, int y)
        {
            // Adds x to the X coordinate and subtracts y from the Y coordinate. A null label gives
            // (0,0).
            Point temppoint = new Point();
            if (lb != null)
            {
                temppoint = new Point(lb.Location.X + x, lb.Location.Y - y);
            }
            return temppoint;
        }

        /// <summary>
        /// Same 1 px press effect as the save icon.
        /// </summary>
        private void DeleteLog_MouseDown(object sender, MouseEventArgs e)
        {
            DeleteLog.Location = ClickOnFunction(this.DeleteLog);
        }

        private void DeleteLog_MouseUp(object sender, MouseEventArgs e)
        {
            DeleteLog.Location = ClickOffFunction(this.DeleteLog);
        }

        /// <summary>
        /// totalConnect的点击动作，重绘一些界面的样子
        /// </summary>
        private void pbAddOrList_MouseDown(object sender, MouseEventArgs e)
        {
            // Same 1 px press effect on the add/edit icon.
            this.pbAddOrList.Location = ClickOnFunction(pbAddOrList);
        }

        private void pbAddOrList_MouseUp(object sender, MouseEventArgs e)
        {
            this.pbAddOrList.Location = ClickOffFunction(pbAddOrList);
        }

        /// <summary>
        /// Shows the pressed picture while the button is held. MouseUp puts back the normal one.
        /// </summary>
        private void pbvpnDisconnect_MouseDown(object sender, MouseEventArgs e)
        {
            this.pbvpnDisconnect.BackgroundImage.Dispose();//each press loads a new image, so the old one is let go
            this.pbvpnDisconnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapDisconnectting"));
        }

        private void pbvpnDisconnect_MouseUp(object sender, MouseEventArgs e)
        {
            this.pbvpnDisconnect.BackgroundImage.Dispose();
            this.pbvpnDisconnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapDisconnected"));
        }

        /// <summary>
        /// With connectButtonState 2, a click cancels the attempt, so the press shows the canceling
        /// picture. In any other state it shows the connecting one.
        /// </summary>
        private void PbvpnConnect_MouseDown(object sender, MouseEventArgs e)
        {
            this.PbvpnConnect.BackgroundImage.Dispose();
            if (this.connectButtonState == 2)
            {
                this.PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapCanceling"));//求其图片显示接触效果
            }
            else
            {
                this.PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapConnectting"));//求其图片显示接触效果
            }
        }

        private void PbvpnConnect_MouseUp(object sender, MouseEventArgs e)
        {
            // Releases the press picture and loads the resting picture that matches the current
            // button state.
            this.PbvpnConnect.BackgroundImage.Dispose();
            if (this.connectButtonState == 2)
            {
                this.PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapCanceled"));//求其图片显示接触效果
            }
            else
            {
                this.PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapConnected"));//求其图片显示接触效果
            }
        }

        #endregion 界面的动态处理效果
        #region 托盘菜单显示

        #region 菜单的退出方法

        private void Close_Click(object sender, EventArgs e)
        {
            // closeFlag true sends this to the exit path, with a confirmation unless isExitApp is
            // set.
            this.myClose(true);
        }

        private void Hide_Click(object sender, EventArgs e)
        {
            // The menu item bound here restores the window and opens the About tab. It runs the
            // steps of Show_Click followed by those of LbAbout_Click.
            lock (witchLinkLock)
            {
                this.ShowInTaskbar = true;
                base.Show();
                WindowState = FormWindowState.Normal;
                Activate();
                this.BelneRel.Visible = true;
                lbversion.Text = "Version";
                witchLink = "4";
                this.PAbout.Visible = true;
                this.currentConnection.Visible = false;
                this.connectionInfo.Visible = false;
                this.panelConnect.Visible = false;
                this.PanelDisconnect.Visible = false;
                this.PanelBlue.Visible = true;
                this.gpStatisticsName.Visible = false;
                this.PbvpnConnect.Visible = false;
                this.PLboxLog.Visible = false;
                this.PSalveDelete.Visible = false;
                this.gbSettings.Visible = false;
                if (LbFormHeight)
                {
                    OuterPanel.Height = 378;
                    this.Height = OuterPanel.Height - 1;
                    LbFormHeight = false;
                }
                ConnectedOuter();
                SettingsOuter();
                LogOuter();
                AboutEnter();
            }
        }

        private void Show_Click(object sender, EventArgs e)
        {
            // Restores and activates the window. base is needed because the menu-item field named
            // Show hides the inherited method.
            this.ShowInTaskbar = true;
            base.Show();
            WindowState = FormWindowState.Normal;
            Activate();
            this.BelneRel.Visible = true;
        }
        #endregion
        #endregion

        #region 窗口的关闭、最大化、最小化按钮的处理
        protected override CreateParams CreateParams
        {
            get
            {
                // Assigning Style replaces the base style with the three constants, and assigning
                // ClassStyle replaces the class style with CS_DBLCLKS alone.
                CreateParams parameters = base.CreateParams;
                parameters.Style = WS_CLIPCHILDREN | WS_MINIMIZEBOX | WS_SYSMENU;//这个定义按钮样式    
                parameters.ClassStyle = CS_DBLCLKS;
                return parameters;
            }
        }

        protected override void WndProc(ref Message SystemMessage)
        {
            // Message 17 sets isExitApp and then gets default handling, so the next FormClosing
            // takes the no-dialog exit path. Message 274 with WParam 61536 calls Application.Exit
            // instead of the default handling. Every other message, including 274 with another
            // WParam, goes to the base handler.
            switch (SystemMessage.Msg)
            {
                case 17:
                    this.isExitApp = true;
                    base.WndProc(ref SystemMessage);
                    break;
                case 274:
                    // Application.Exit raises FormClosing. With isExitApp false,
                    // MainForm_FormClosing routes it through myClose(false) and cancels it.
                    if (((int)SystemMessage.WParam) == 61536)
                        System.Windows.Forms.Application.Exit();
                    else
                    {
                        base.WndProc(ref SystemMessage);
                    }

                    break;
                default:
                    base.WndProc(ref SystemMessage);
                    break;
            }
        }

       
       
        private void Pbmin_MouseDown(object sender, MouseEventArgs e)
        {
            // Same 1 px press effect used for the log icons.
            Pbmin.Location = ClickOnFunction(Pbmin);
        }

        private void Pbmin_MouseUp(object sender, MouseEventArgs e)
        {
            Pbmin.Location = ClickOffFunction(Pbmin);
        }

        private void PbClose_MouseDown(object sender, MouseEventArgs e)
        {
            PbClose.Location = ClickOnFunction(PbClose);
        }

        private void PbClose_MouseUp(object sender, MouseEventArgs e)
        {
            PbClose.Location = ClickOffFunction(PbClose);
        }

        private void Pbmin_MouseClick(object sender, MouseEventArgs e)
        {
            // Minimizes without changing ShowInTaskbar, so the window stays in the taskbar.
            if (e.Button == MouseButtons.Left)
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        private void PbClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // myClose(false) either hides the window or runs the exit confirmation, depending
                // on the stored close option.
                myClose(false);
            }
        }
        #endregion

        #region  Log页面上去保存Log文件或者删除Log文件
        private void SaveLog_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The filter and options are reset on every click, replacing the designer values.
                // The chosen path goes straight to LogService.SaveLogInfo.
                this.saveFileDialog1.InitialDirectory = Application.ExecutablePath;
                this.saveFileDialog1.Filter = "word Files(*.txt)|*.txt|All Files(*.*)|*.*";
                this.saveFileDialog1.FilterIndex = 1;
                this.saveFileDialog1.OverwritePrompt = true;
                this.saveFileDialog1.RestoreDirectory = true;
                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    String filePath = this.saveFileDialog1.FileName;
                    LogService logService = new LogService();
                    logService.SaveLogInfo(filePath);
                }
            }
        }

        private void DeleteLog_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Nothing is cleared unless the confirmation returns OK. The finally block empties
                // and rebinds the log even if turning off the scrollbar throws.
                MessageForm mes = new MessageForm(0, 1, 1, ResourceCulture.GetString("messClearLog"));
                DialogResult md = mes.ShowDialog();
                mes.Dispose();
                if (md == DialogResult.OK)
                {
                    try
                    {
                        if (LBoxLog.HorizontalScrollbar)
                        {
                            LBoxLog.HorizontalScrollbar = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        DebugService debug = new DebugService();
                        debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                    }
                    finally
                    {
                        LogService logService = new LogService();
                        logService.SetLogEmpty();
                        LbLogBind();
                    }
                }
            }
        }
        #endregion


        public void cbxVpnNamesbind()
        {
            // DisplayMember comes from a resource string, so the displayed column can differ per
            // language. DataSource is set before ValueMember, which is why handlers check for a
            // DataRowView value.
            DataTable tab = serverService.getServers();
            this.cbxVpnNames.DisplayMember = ResourceCulture.GetString("listvpnname");
            this.cbxVpnNames.DataSource = tab;
            this.cbxVpnNames.ValueMember = "PKey";
        }

        private void SettypeConnectandDisconnect(PictureBox pb)
        {
            // Clips the box to the ellipse inside its client rectangle. For the 69×69 buttons that
            // is a circle of diameter 69.
            System.Drawing.Drawing2D.GraphicsPath GP = new System.Drawing.Drawing2D.GraphicsPath();
            GP.AddEllipse(pb.ClientRectangle);
            Region RG = new Region(GP);
            pb.Region = RG;
        }

        private void FormDataInitButtonBack()
        {
            // Rebuilds the connection tab after the add/edit dialogs close. It works like
            // FormDataInit without auto-connect or resetting stored states, also clears the
            // shortened display fields, and reloads the button and log icons.
            if (serverService.getServers().Rows.Count > 0)
            {
                cbxVpnNamesbind();
                this.SetInfo();
                this.MainFormHeightChange();
                cbxVpnNameChange();
                this.pbAddOrList.BackgroundImage = new Bitmap(@"ImportantFiles/imges/edit.jpg");
                this.addOrEditFlag = 1;
                SettingInfo();
                this.PLboxLog.BackColor = Color.White;
                this.PSalveDelete.BackColor = Color.White;
                this.panelConnect.Visible = true;
                PbvpnConnect.Visible = true;
                LBoxLog.HorizontalScrollbar = true;
                currentConnection.Visible = true;
                FormHeight = true;
                this.gbSettings.Visible = false;
                this.PAbout.Visible = false;
            }
            else
            {
                SettingInfo();
                this.PLboxLog.BackColor = Color.White;
                this.PSalveDelete.BackColor = Color.White;
                cbxVpnNamesbind();
                this.panelConnect.Visible = true;
                PbvpnConnect.Visible = true;
                LBoxLog.HorizontalScrollbar = true;
                currentConnection.Visible = true;
                FormHeight = true;
                this.gbSettings.Visible = false;
                this.PAbout.Visible = false;
                this.tbServerName.Text = "-";
                this.tbUserName.Text = "-";
                this.tbState.Text = "-";
                this.tbComment.Text = "-";
                this.tbusernamedisp.Text = "-";
                this.tbcommentdisp.Text = "-";
                this.LbPassword.Text = "-";

            }
            this.PAbout.BackColor = Color.White;
            this.PanelBlue.Visible = false;
            // Short height unless a stored connected row makes the block below grow it again.
            if (LbFormHeight)
            {
                OuterPanel.Height = 378;
                this.Height = OuterPanel.Height - 1;
                LbFormHeight = false;
            }
            //如果第一次打开界面时候已经出现为连接状态的时候，要显示vpn视图界面
            if (stopThreadSignal == 0 && serverService.getServers().Rows.Count > 0)
            {
                for (int i = 0; i < serverService.getServers().Rows.Count; i++)
                {
                    if (serverService.getServers().Rows[i]["State"].ToString() == "1")
                    {
                        ServerEntity entity = serverService.GetServerById(int.Parse(serverService.getServers().Rows[i]["PKey"].ToString()));
                        currentConnection.Visible = false;
                        connectionInfo.Visible = true;
                        PbvpnConnect.Visible = false;
                        gpStatisticsName.Visible = true;
                        PanelBlue.Visible = false;
                        panelConnect.Visible = false;
                        pbvpnDisconnect.Visible = true;
                        PanelDisconnect.Visible = true;
                        this.MainFormHeightChange();
                        break;
                    }
                }
            }
            ConnectedEnter();
            // The pictures are reloaded from the culture paths after the layout is rebuilt.
            this.pbvpnDisconnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapDisconnected"));
            this.PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapConnected"));
            this.SaveLog.BackgroundImage = new Bitmap(@"ImportantFiles/imges/save.png");
            this.DeleteLog.BackgroundImage = new Bitmap(@"ImportantFiles/imges/del-item.png");
        }


        private void pbAddOrList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // With stored servers, the list dialog opens, and on OK the combo selects the key
                // it returns in pk. With none, the add dialog opens. Either way the tab is rebuilt
                // afterwards from the table, and the icon and addOrEditFlag follow the new row
                // count.
                if (serverService.getServers().Rows.Count > 0)
                {
                    ServersListForm form = new ServersListForm(this);
                    DialogResult dialogResult = form.ShowDialog();
                    form.Dispose();
                    if (dialogResult == DialogResult.OK)
                    {
                        try
                        {
                            int pkey = int.Parse(form.pk);
                            this.cbxVpnNames.SelectedValue = pkey;
                        }
                        catch (Exception ex)
                        {
                            // A key that cannot be parsed is logged, and the combo keeps its
                            // current selection.
                            DebugService debug = new DebugService();
                            debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                        }
                    }
                }
                else
                {
                    AddOrEditServerForm form = new AddOrEditServerForm();
                    form.ShowDialog();
                    form.Dispose();
                }
                FormDataInitButtonBack();
                // The icon and the tooltip mode are set from the row count after the dialog, so
                // deleting the last server switches back to add.
                if (serverService.getServers().Rows.Count > 0)
                {
                    this.pbAddOrList.BackgroundImage = new Bitmap(@"ImportantFiles/imges/edit.png");
                    addOrEditFlag = 1;
                }
                else
                {
                    this.pbAddOrList.BackgroundImage = new Bitmap(@"ImportantFiles/imges/add-item.png");
                    addOrEditFlag = 0;
                }
            }
        }



        #region 连接页面地址名称发生变化时显示的方法，在3个位置会调用该方法

        private void cbxVpnNameChange()
        {
            // Skipped when nothing is selected or while the value is still a DataRowView during
            // binding. Uses the same 8-character, 5-plus-"..." cut as SetInfo, and shows the state
            // text for stored State "1" as connected.
            if (cbxVpnNames.SelectedValue != null)
            {
                string selectedValue = cbxVpnNames.SelectedValue.ToString();
                if (!selectedValue.Equals("System.Data.DataRowView"))
                {
                    ServerEntity ser = serverService.GetServerById(int.Parse(cbxVpnNames.SelectedValue.ToString()));
                    tbServerName.Text = ser.Server.ToString();
                    tbUserName.Text = ser.UserName.ToString();
                    if (tbUserName.Text.Length >= 8)
                    {
                        this.tbusernamedisp.Text = tbUserName.Text.Substring(0, 5) + "...";
                    }
                    else
                    {
                        this.tbusernamedisp.Text = tbUserName.Text;
                    }
                    this.tbState.Text = ser.State.ToString().Equals("1") ? (ResourceCulture.GetString("tbStateConnected")) : ResourceCulture.GetString("tbStateUnconnected");
                    tbComment.Text = ser.Comment.ToString();
                    if (tbComment.Text.Length >= 8)
                    {
                        this.tbcommentdisp.Text = tbComment.Text.Substring(0, 5) + "...";
                    }
                    else
                    {
                        this.tbcommentdisp.Text = tbComment.Text;
                    }
                    LbPassword.Text = ser.Password.ToString();
                }
            }
        }
        #endregion


        #region route和dns信息绑定暨连接成功后和自动连接成功后要调用的方法
        private void bindrouteList(System.Collections.ArrayList list)
        {
            // Joins the entries with "\n" and no trailing newline: [a, b, c] becomes "a\nb\nc".
            // The loop stops before the last entry and the line after it appends that entry. A
            // null or empty list leaves the box empty.
            this.richTextBoxRoute.Text = "";

            if (list != null && list.Count > 0)
            {
                int i = 0;
                for (i = 0; i < list.Count - 1; i++)
                {
                    this.richTextBoxRoute.Text += list[i].ToString() + "\n";
                }
                this.richTextBoxRoute.Text += list[i];
            }
            else
            {
                this.richTextBoxRoute.Enabled = true;
            }
        }

        /// <summary>
        /// 设置dns
        /// </summary>
        /// <param name="dnsTwo"></param>
        private void setDNSLocation(string dnsTwo)
        {
            // Without a second DNS, its label is cleared and the route row moves up 21 px (lbRoute
            // 178→157, route box 175→154). The group moves down 20 px (101→121) and shrinks from
            // 232 to 207. With one, the designer positions are restored.
            try
            {
                if (string.IsNullOrEmpty(dnsTwo))
                {
                    this.lbDNStwo.Text = "";
                    this.lbRoute.Location = new System.Drawing.Point(71, 157);
                    this.connectionInfo.Location = new System.Drawing.Point(35, 121);
                    this.richTextBoxRoute.Location = new System.Drawing.Point(247, 154);
                    this.connectionInfo.Height = 207;
                }
                else
                {
                    this.lbRoute.Location = new System.Drawing.Point(71, 178);
                    this.connectionInfo.Location = new System.Drawing.Point(35, 101);
                    this.richTextBoxRoute.Location = new System.Drawing.Point(247, 175);
                    this.connectionInfo.Height = 232;
                }
            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
            }
        }

           #endregion 连接成功后的一些处理

        #region 判断是否要重连的功能
        /// <summary>
        /// 断开重连取消的方法
        /// </summary>
        public void UnReconnectedmessage()
        {
            try
            {
                // Finds the stored row with State "1", taking the last one if several match, and
                // writes State "0". If no row matches, entity stays null, the assignment throws,
                // and the catch logs it without changing the layout.
                ServerEntity entity = null;
                DataTable tab = new DataTable();
                tab = serverService.getServers();
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    if (int.Parse(tab.Rows[i]["State"].ToString()) == 1)
                    {
                        entity = serverService.GetServerById(int.Parse(serverService.getServers().Rows[i]["PKey"].ToString()));
                    }
                }
                entity.State = "0";
                serverService.Edit(entity);
                if (LbFormHeight)
                {
                    OuterPanel.Height = 378;
                    this.Height = OuterPanel.Height - 1;
                    LbFormHeight = false;
                }
                lock (this.witchLinkLock)
                {
                    // Resets the button and the fields first. The connection layout is shown only
                    // if that tab is the one in front.
                    this.setConnectTabState(0);
                    if (this.witchLink.Equals("1"))
                    {
                        this.currentConnection.Visible = true;
                        this.gpStatisticsName.Visible = false;
                        this.connectionInfo.Visible = false;
                        this.PbvpnConnect.Visible = true;
                        this.panelConnect.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
            }
        }

        /// <summary>
        /// 放弃重连发起主动重连时执行该方法
        /// </summary>
        public void ReconnectedMessage()
        {
            ServerEntity entity = null;
            DataTable tab = new DataTable();
            tab = serverService.getServers();
            // Clears the connected mark of the selected server and shows the connection layout. It
            // then starts connectedFunction with flag 1, which reuses the stored user name,
            // password and PIN without any dialog.
            entity = serverService.GetServerById(int.Parse(cbxVpnNames.SelectedValue.ToString()));
            entity.State = "0";
            serverService.Edit(entity);
            if (LbFormHeight)
            {
                OuterPanel.Height = 378;
                this.Height = OuterPanel.Height - 1;
                LbFormHeight = false;
            }
            lock (this.witchLinkLock)
            {
                if (this.witchLink.Equals("1"))
                {
                    this.currentConnection.Visible = true;
                    this.gpStatisticsName.Visible = false;
                    this.connectionInfo.Visible = false;
                    this.PbvpnConnect.Visible = true;
                    this.panelConnect.Visible = true;
                }
            }
            connectThread = new Thread(
            new ParameterizedThreadStart(connectedFunction), 1024);
            connectThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            connectThread.IsBackground = true;
            connectThread.Start(1);
        }

        private void SetFormReconnectInfo()
        {
            // Stops the tunnel and puts the connection tab back into its idle layout at the short
            // height.
            vpn.Stop();
            if (LbFormHeight)
            {
                OuterPanel.Height = 378;
                this.Height = OuterPanel.Height - 1;
                LbFormHeight = false;
            }
            this.currentConnection.Visible = true;
            this.gpStatisticsName.Visible = false;
            this.connectionInfo.Visible = false;
            this.PbvpnConnect.Visible = true;
            this.panelConnect.Visible = true;
        }

        private void InvokeFun()
        {
            // Runs on the UI thread, queued by RunningVPNState with BeginInvoke so that thread can
            // end without waiting. OK from AutoConnectForm reconnects through ReconnectedMessage;
            // any other result resets through UnReconnectedmessage.
            DateTime dt = DateTime.Now;
            DateTime retime = dt.AddSeconds(10);
            AutoConnectForm auto = new AutoConnectForm();
            auto.StartPosition = FormStartPosition.CenterParent;
            if (this.WindowState == FormWindowState.Minimized)
            {
                auto.StartPosition = FormStartPosition.CenterScreen;
            }
            DialogResult dlg = auto.ShowDialog(this);
            auto.Dispose();
            if (dlg == DialogResult.OK)
            {
                this.BelneRel.Visible = false;
                this.BelneRel.Visible = true;
                this.ReconnectedMessage();
            }
            else
            {
                this.BelneRel.Visible = false;
                this.BelneRel.Visible = true;
                this.UnReconnectedmessage();
            }
        }

        #region 点击断开按钮时执行的操作

        private void pbvpnDisconnect_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    // The balloon and the Stop call sit in try. The finally block still resets the
                    // stored state and layout, clears the counters, ends the worker loops, sets
                    // button state 0 and deletes the certificate and password files.
                    this.BelneRel.Visible = false;
                    this.BelneRel.Visible = true;
                    this.BelneRel.ShowBalloonTip(1, ResourceCulture.GetString("productName"), ResourceCulture.GetString("tbStateUnconnected"), ToolTipIcon.None);
                    vpn.Stop();
                 }
                catch (Exception ex)
                {
                    DebugService debug = new DebugService();
                    debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                }
                finally
                {
                    DisConnectBind();
                    SetStatisticsValue();                    
                    myCloseThread();
                    setConnectTabState(0);
                    CaService ca = new CaService();
                    ca.DeleteCrt();
                    PassService password = new PassService();
                    password.DeletePass();
                }

            }
        }
        #endregion

        #region 正常连接后执行的方法
        private void RunningVPNState()//该线程在开始正确连接之后开始运行
        {
            DebugService debug = new DebugService();
            try
            {
                // Each pass reads the tunnel state, then checks the adapters first. A failed
                // adapter check stops the tunnel, resets the UI and shows a message. State 20 only
                // refreshes the counters. State 10 stops the tunnel and ends the loop, either
                // offering a reconnect or resetting. The loop has no sleep, so its pace is set by
                // the two calls it makes.
                int state = 0;//代表vpn状态最后值
                while (stopThreadSignal == 0)
                {
                    state = vpn.GetRunningState();
                    if (!InternetGetConnectedState())//当网线突然断线的时候 告诉用户
                    {
                        vpn.Stop();
                        // Invoke blocks this thread until the modal message is closed. Only then
                        // does the loop end.
                        this.Invoke((MethodInvoker)delegate
                        {
                            DisConnectBind();
                            this.setConnectTabState(0);//状态设为未连接
                            SetStatisticsValue();
                            myCloseThread();
                            this.UnReconnectedmessage();
                            this.tbState.Text = ResourceCulture.GetString("tbStateUnconnected");
                            MessageForm mes = new MessageForm(0, 1, 0, ResourceCulture.GetString("messNetNotConnected"));
                            mes.StartPosition = FormStartPosition.CenterParent;
                            if (this.WindowState == FormWindowState.Minimized)
                            {
                                mes.StartPosition = FormStartPosition.CenterScreen;
                            }
                            this.BelneRel.Visible = false;
                            this.BelneRel.Visible = true;
                            debug.WriteInfo("======reconect but network break \r\n\r\n");
                            mes.ShowDialog(this);
                            mes.Dispose();
                        });
                        stopThreadSignal = 1;
                        break;
                    }
                    else if (state == 20)//vpn正常运行时 state==20
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            // The traffic totals are read from the shared vpn object on the UI
                            // thread.
                            this.ReceivedValue.Text = vpn.DownBytes.ToString() + " " + bytesUnit;
                            this.LbSendValue.Text = vpn.UpBytes.ToString() + " " + bytesUnit;
                        });
                    }
                    else if (state == 10)//如果vpn没有正常的运行，或者连接后断开了就运行下面的方法
                    {
                        vpn.Stop();
                        if (setService.IsAutomaticReconnect())//判断是否要自动重连，在settings选项中设置
                        {//自动
                            debug.WriteInfo("======select reconnect and reconnect \r\n\r\n");
                            // The flag is set before the dialog is queued, so the time thread
                            // stops as well while the user decides.
                            stopThreadSignal = 1;
                            MethodInvoker invoker = new MethodInvoker(this.InvokeFun);
                            this.BeginInvoke(invoker);
                        }
                        else//手动
                        {
                            debug.WriteInfo("======do not select reconnect no reconnect \r\n\r\n");
                            stopThreadSignal = 1;
                            // Without auto-reconnect, the stored state and the tab are reset here,
                            // and nothing restarts the connection.
                            this.Invoke((MethodInvoker)delegate
                            {
                                this.UnReconnectedmessage();
                                this.BelneRel.Visible = false;
                                this.BelneRel.Visible = true;
                            });
                        }
                        break;
                    }
                    GC.Collect();

                }
            }
            catch (Exception ex)
            {
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
            }
        }

        private void ReturnConectionTimeTotal()//统计连接时间
        {
            try
            {
                // timenumber counts the passes of the loop, one per second of sleep. Hours are not
                // wrapped: 3725 gives 1 h, 2 min, 5 s, shown as "01:02:05", 36000 gives
                // "10:00:00", and 360000 gives "100:00:00".
                long timenumber = 0;
                long second = 0;//记录连接时间的秒数 
                long minute = 0; //记录分钟数
                long hour = 0; //记录小时数
                string totaltimenumber = "";
                while (stopThreadSignal == 0)
                {
                    second = timenumber % 60;
                    minute = (timenumber / 60) % 60;
                    hour = ((timenumber / 60) / 60);
                    if (hour >= 10)
                    {
                        totaltimenumber = hour.ToString();
                    }
                    else
                    {
                        totaltimenumber = "0" + hour.ToString();
                    }
                    if (minute >= 10)
                    {
                        totaltimenumber += ":" + minute.ToString();
                    }
                    else
                    {
                        totaltimenumber += ":0" + minute.ToString();
                    }
                    if (second >= 10)
                    {
                        totaltimenumber += ":" + second.ToString();
                    }
                    else
                    {
                        totaltimenumber += ":0" + second.ToString();
                    }

                    // Invoke is synchronous, so the label gets the string built on this pass
                    // before totaltimenumber is rebuilt.
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.lbtimeconnect.Text = totaltimenumber;
                    });
                    timenumber += 1;
                    // Called once per pass, just before the one-second sleep.
                    vpn.SetStartBytes();
                    Thread.Sleep(1000);
                   
                }
            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
            }
        }
        #endregion 链接成功后统计流量和连接时间以及对vpn状态的判断和处理
        #endregion 页面安定后要做的方法
        #region 点击连接按钮后首先要执行的方法
        private bool getCacrt(int reConnectFlag)
        {
            LogService log = new LogService();
            CaService ca = new CaService();
            DebugService debug = new DebugService();

            System.Web.Script.Serialization.JavaScriptSerializer js = new System.Web.Script.Serialization.JavaScriptSerializer();
            js.Serialize(temusername);
            js.Serialize(tempassword);
            //之后的ca证书采用https和regedit的端口值来获得
            string ip = (string)this.Invoke(new Func<string>(() => tbServerName.Text.Trim()));
            try
            {
                if (!IsIP(ip))
                {
                    ip = domain2ip(ip);
                }
            }
            catch
            { return false; }
            StringBuilder url = new StringBuilder();
            if (!ip.StartsWith("https://"))
            {
                url.Append("https://");
            }
            url.Append(ip);
            url.Append(":");
            url.Append(SettingsService.GetInstance().SettingEntity.CaPort.ToString());
            url.Append("/e/vpn/VPNUser.getCurrentClientInfo.json?isInnerCA=0&platform=%22window%22&login_path=%22vpn/VPNUser.login%22&login_data=%22{\\%22username\\%22:\\%22");
            // User name and password are URL-encoded so characters like space or & cannot break
            // the query: "a b&c" becomes "a+b%26c".
            url.Append(HttpUtility.UrlEncode(temusername));
            url.Append("\\%22,\\%22password\\%22:\\%22");
            url.Append(HttpUtility.UrlEncode(tempassword));
            url.Append("\\%22}%22&logout_path=%22vpn/VPNUser.logout%22&logout_data=%22{}%22");
            int result = ca.getCaCert(url.ToString());
            // The result is turned into dialogs on the UI thread under lockobj. Code 2 shows a
            // message chosen by Errinfo, code 3 shows the unreachable message, and any other code
            // logs success. The bool is handed back to the connect thread through Invoke.
            return (bool)this.Invoke(new Func<bool>(delegate
            {
                lock (lockobj)
                {
                    if (result == 2)
                    {
                        MessageForm mess = null;
                        // The two known Errinfo texts are matched exactly. Any other Errinfo is
                        // used as a resource key for the message, and an empty one falls back to
                        // messCrtFailed.
                        if (!string.IsNullOrEmpty(ca.Errinfo))
                        {
                            if (ca.Errinfo.Equals("Authentication failed."))
                            {
                                // Log lines carry a timestamp in the fixed en-US pattern "ddd MMM
                                // dd HH:mm:ss yyyy", whatever the UI culture is.
                                log.WriteLine(DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " Authentication failed.");
                                mess = new MessageForm(0, 1, 0, ResourceCulture.GetString("auth_failed"));
                            }
                            else if (ca.Errinfo.Equals("Server unreachable."))
                            {
                                log.WriteLine(DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " Get ca.crt failed.");
                                mess = new MessageForm(0, 1, 0, ResourceCulture.GetString("service_unreachable"));
                            }
                            else
                            {
                                log.WriteLine(DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " Get ca.crt failed.");
                                mess = new MessageForm(0, 1, 0, ResourceCulture.GetString(ca.Errinfo));
                            }

                        }
                        else
                        {
                            log.WriteLine(DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " Get ca.crt failed.");
                            mess = new MessageForm(0, 1, 0, ResourceCulture.GetString("messCrtFailed"));
                        }
                        mess.StartPosition = FormStartPosition.CenterParent;
                        if (this.WindowState == FormWindowState.Minimized)
                        {
                            mess.StartPosition = FormStartPosition.CenterScreen;
                        }
                        mess.ShowDialog(this);
                        mess.Dispose();
                        return false;
                    }
                    else if (result == 3)
                    {
                        MessageForm mes = new MessageForm(0, 1, 0, ResourceCulture.GetString("messServerUnreach"));
                        mes.StartPosition = FormStartPosition.CenterParent;
                        if (this.WindowState == FormWindowState.Minimized)
                        {
                            mes.StartPosition = FormStartPosition.CenterScreen;
                        }
                        mes.ShowDialog(this);
                        mes.Dispose();
                        log.WriteLine(DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " Get ca.crt failed.");
                        return false;
                    }
                    else
                    {
                        log.WriteLine(DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " Authentication success.");
                        if (reConnectFlag == 1)
                        {

                            return true;
                        }
                        return true;
                    }
                }
            }));
        }

        public static bool IsIP(string source)
        {
            // Matches four dot-separated numbers from 0 to 255. A three-digit part must start with
            // 0, 1 or 2 (so "010" passes and "300" fails), and any letter fails the match, so host
            // names go to domain2ip.
            return System.Text.RegularExpressions.Regex.IsMatch(source, @"^((25[0-5]|2[0-4][0-9]|[0-1]{1}[0-9]{2}|[0-9]{2}|[0-9]{1})\.){3}(25[0-5]|2[0-4][0-9]|[0-1]{1}[0-9]{2}|[0-9]{2}|[0-9])$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        public static string domain2ip(string str)
        {
            // Returns the last IPv4 address in the lookup result. It returns an empty string when
            // there is none, and "DNSFailed" when the lookup throws.
            string IP = "";
            try
            {
                IPAddress[] ipList = Dns.GetHostAddresses(str);
                foreach (IPAddress _IPAddress in ipList)
                {
                    if (_IPAddress.AddressFamily.Equals(System.Net.Sockets.AddressFamily.InterNetwork))
                    {
                        IP = _IPAddress.ToString();
                    }
                }
            }
            catch
            {
                IP = "DNSFailed";
            }
            return IP;
        }
        #endregion
        /// <summary>
        /// cbx二次连接也要执行
        /// </summary>
        private void resetUsernamePassword()
        {
            // Nothing to do with no selection. Otherwise, credentials that are not stored for this
            // server are cleared, with the same four cases as DispMessageUnReach.
            if (cbxVpnNames.SelectedIndex != -1)
            {
                ServerEntity serverentity = serverService.GetServerById(int.Parse(cbxVpnNames.SelectedValue.ToString()));
                if (!string.IsNullOrEmpty(serverentity.UserName) && !string.IsNullOrEmpty(serverentity.Password))
                {
                }
                else if (!string.IsNullOrEmpty(serverentity.UserName) && string.IsNullOrEmpty(serverentity.Password))
                {
                    this.LbPassword.Text = "";
                }
                else if (string.IsNullOrEmpty(serverentity.UserName) && !string.IsNullOrEmpty(serverentity.Password))
                {
                    this.tbUserName.Text = "";
                    this.tbusernamedisp.Text = "";
                }
                else
                {
                    this.tbUserName.Text = "";
                    this.tbusernamedisp.Text = "";
                    this.LbPassword.Text = "";
                }
            }
        }

        #region  获取网卡信息是否连接的方法

        #region   检查VPN的tap网卡状态是否正常        
        public bool InternetGetConnectedState()
        {
            // Returns true only when at least one adapter with a TAP-Windows V9 description exists
            // and at least one physical adapter is up. count is only written to the debug log. An
            // exception while listing adapters or reading the registry gives false.
            int count = 0;
            int upcount = 0;
            int tapCount = 0;
            DebugService debug = new DebugService();
            try
            {
                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();

                foreach (NetworkInterface adapter in adapters)
                {
                    // don't count loopback interfaces
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211
                        ||
                        adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet
                        ||
                        adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet3Megabit
                        ||
                        adapter.NetworkInterfaceType == NetworkInterfaceType.FastEthernetFx
                        ||
                        adapter.NetworkInterfaceType == NetworkInterfaceType.FastEthernetT
                        ||
                        adapter.NetworkInterfaceType == NetworkInterfaceType.GigabitEthernet
                        ||
                        adapter.NetworkInterfaceType == NetworkInterfaceType.TokenRing
                        )
                    {
                        // An Ethernet adapter counts as physical only if its Connection registry
                        // key has a PnpInstanceID starting with "PCI". Otherwise it is checked for
                        // the TAP description. Wireless and the other listed types count as
                        // physical without this check.
                        if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                        {
                            string SubKeyString = "SYSTEM\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\" + adapter.Id + @"\Connection";
                            RegistryKey adapterKey = Registry.LocalMachine.OpenSubKey(SubKeyString, false);
                            if (adapterKey != null)
                            {
                                string PnpInstanceID = adapterKey.GetValue("PnpInstanceID", "").ToString();
                                // The length test guards the Substring call on short or empty IDs.
                                if (PnpInstanceID.Length > 3 &&
                                    PnpInstanceID.Substring(0, 3) == "PCI")
                                {
                                    count++;
                                    if (adapter.OperationalStatus == OperationalStatus.Up)
                                    {
                                        upcount++;
                                    }
                                }
                                else if (adapter.Description.Contains(@"TAP-Windows Adapter V9"))
                                {
                                    // A TAP adapter is counted whether it is up or not.
                                    tapCount++;
                                }
                                // Closes the key opened for this adapter before the next one is
                                // read.
                                adapterKey.Close();
                            }
                        }
                        else
                        {
                            count++;
                            if (adapter.OperationalStatus == OperationalStatus.Up)
                            {
                                upcount++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                return false;
            }
            // For example, a wireless adapter that is up plus a TAP adapter gives true. The same
            // network with no TAP adapter gives false.
            if (tapCount == 0)
            {
                debug.WriteInfo("pycout=" + count.ToString() + " pyUpCount=" + upcount.ToString() + " tapCount=" + tapCount.ToString() + "\r\n");
                return false;
            }
            else
            {
                if (upcount == 0)
                {
                    debug.WriteInfo("pycout=" + count.ToString() + " pyUpCount=" + upcount.ToString() + " tapCount=" + tapCount.ToString() + "\r\n");
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// 设置主界面标签状态
        /// </summary>
        /// <param name="state"></param>
        /// 0-未连接
        /// 1-连接中
        /// 2-正在取消
        /// 3-连接被取消（连接中，点击取消后）
        /// 4--网络错误
        /// 5-连接中出错
        /// 6--断开连接中
        private void setConnectTabState(int state)
        {
            // Case 0 matches 4 and 5 except that it also runs resetUsernamePassword. Cases 2 and 3
            // keep the connect button enabled so a click can cancel, while 1 and 6 disable it.
            // After the switch, the state is recorded under the lock, and the connection tab is
            // rebuilt if it is in front.
            switch (state)
            {
                case 0:
                    this.PbvpnConnect.Enabled = true;
                    this.pbAddOrList.Enabled = true;
                    this.cbxVpnNames.Enabled = true;
                    this.tbState.Text = ResourceCulture.GetString("tbStateUnconnected");
                    this.PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapConnected"));
                    resetUsernamePassword();
                    break;
                case 1:
                    this.PbvpnConnect.Enabled = false;
                    this.pbAddOrList.Enabled = false;
                    this.cbxVpnNames.Enabled = false;
                    this.tbState.Text = ResourceCulture.GetString("curlinkstateinfo") + "   ";
                    this.PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapConnectting"));
                    break;
                // Reached from connectedFunction once credentials and PIN are in. From here a
                // click on the button cancels the attempt.
                case 2:
                    this.PbvpnConnect.Enabled = true;
                    this.pbAddOrList.Enabled = false;
                    this.cbxVpnNames.Enabled = false;
                    this.tbState.Text = ResourceCulture.GetString("curlinkstateinfo") + "   ";
                    this.PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapCanceled"));
                    break;
                case 3:
                    this.PbvpnConnect.Enabled = true;
                    this.pbAddOrList.Enabled = false;
                    this.cbxVpnNames.Enabled = false;
                    this.tbState.Text = ResourceCulture.GetString("tbStateUnconnected");
                    this.PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapConnectting"));
                    break;
                case 4:
                    this.PbvpnConnect.Enabled = true;
                    this.pbAddOrList.Enabled = true;
                    this.cbxVpnNames.Enabled = true;
                    this.tbState.Text = ResourceCulture.GetString("tbStateUnconnected");
                    this.PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapConnected"));
                    break;
                case 5:
                    this.PbvpnConnect.Enabled = true;
                    this.pbAddOrList.Enabled = true;
                    this.cbxVpnNames.Enabled = true;
                    this.tbState.Text = ResourceCulture.GetString("tbStateUnconnected");
                    this.PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapConnected"));
                    break;
                case 6:
                    this.PbvpnConnect.Enabled = false;
                    this.pbAddOrList.Enabled = false;
                    this.cbxVpnNames.Enabled = false;
                    this.tbState.Text = ResourceCulture.GetString("curlinkstateinfo") + "   ";
                    this.PbvpnConnect.BackgroundImage = new Bitmap(ResourceCulture.GetString("bitmapCanceling"));
                    break;
            }
            lock (witchLinkLock)
            {
                // Stored under the same lock as the tab switch, so the click handler and the press
                // images see the new state.
                this.connectButtonState = state;
                if (this.witchLink.Equals("1"))
                {
                    this.PLboxLog.Visible = false;
                    this.PSalveDelete.Visible = false;
                    this.PanelBlue.Visible = false;
                    // DispLayConnection rebinds the combo and may show the connected layout when a
                    // stored row has State "1".
                    this.DispLayConnection();
                    this.ConnectedEnter();
                    SettingsOuter();
                    LogOuter();
                    AboutOuter();
                }
            }
        }

        #region 取消或者开始连接的动作

        private void PbvpnConnect_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DebugService debug = new DebugService();
                try
                {
                    debug.WriteInfo("---------------------user clicke button +[" + connectButtonState.ToString() + "]\r\n");
                    // State 0 starts a normal connect on a new background thread. Any other state
                    // cancels the current attempt.
                    if (this.connectButtonState == 0)
                    {//0表示开始时候的正常状态，界面所有控件可用

                        debug.WriteInfo("---------------------user clicke coneuct\r\n");
                        Control.CheckForIllegalCrossThreadCalls = false;
                        connectThread = new Thread(
                                new ParameterizedThreadStart(connectedFunction), 1024);
                        connectThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                        connectThread.IsBackground = true;
                        connectThread.Start(0);

                    }
                    else
                    {//连接中时点击按钮取消连接
                        // Cancel order: stop the worker loops and the tunnel, abort the connect
                        // thread, and then in finally stop the timeout thread, reset the stored
                        // row and layout, and show the cancel message.
                        lock (lockobj)
                        {
                            try
                            {
                                this.BelneRel.Visible = false;
                                this.BelneRel.Visible = true;
                                this.BelneRel.ShowBalloonTip(1, ResourceCulture.GetString("productName"), ResourceCulture.GetString("tbStateUnconnected"), ToolTipIcon.None);
                                stopThreadSignal = 1;
                                if (vpn != null)
                                {
                                    vpn.Stop();
                                }
                                if (connectThread != null && connectThread.IsAlive)
                                {
                                    connectThread.Abort();
                                }
                             }
                            catch (Exception ex)
                            {
                                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                            }
                            finally
                            {
                                this.stopConnectingTimeThread();
                                DisConnectBind();
                                SetStatisticsValue();
                                myCloseThread();
                                this.setConnectTabState(0);
                                MessageForm mes = new MessageForm(0, 1, 0, ResourceCulture.GetString("messCancleConnection"));
                                mes.StartPosition = FormStartPosition.CenterParent;
                                if (this.WindowState == FormWindowState.Minimized)
                                {
                                    mes.StartPosition = FormStartPosition.CenterScreen;
                                }
                                mes.ShowDialog();
                                debug.WriteInfo("user clicke cancle\r\n");
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                } 
            }
        }
        #endregion


        #region 设置连接时间处罚等待超时的方法
        private void ConnectingTime()
        {
            DebugService debug = new DebugService();
            try
            {
                // Runs once per second. tabindex % 4 picks the animated suffix: 1 → ".  ", 2 → "..
                // ", 3 → "...", 0 → "   ". countingTime rises only while startConnectingTime is 1,
                // so the 30-second timeout counts from the moment the password file is written.
                int countingTime = 0;
                int tabindex = 0;
                while (stopConnectingTime == 0)
                {
                    if (startConnectingTime == 1)
                    {
                        countingTime += 1;
                    }
                    Thread.Sleep(1000);
                    tabindex += 1;
                    // Invoke is synchronous, so the closure reads this pass's tabindex.
                    this.Invoke((MethodInvoker)delegate
                    {
                        switch (tabindex % 4)
                        {
                            case 0:
                                this.tbState.Text = ResourceCulture.GetString("curlinkstateinfo") + "   ";
                                break;
                            case 1:
                                this.tbState.Text = ResourceCulture.GetString("curlinkstateinfo") + ".  ";
                                break;
                            case 2:
                                this.tbState.Text = ResourceCulture.GetString("curlinkstateinfo") + ".. ";
                                break;
                            case 3:
                                this.tbState.Text = ResourceCulture.GetString("curlinkstateinfo") + "...";
                                break;
                            default:
                                break;
                        }
                    });

                    // After 30 counted seconds the tunnel and connect thread are stopped and the
                    // button is reset. The unreachable message is then queued with BeginInvoke,
                    // and this thread ends.
                    if (countingTime >= 30)
                    {//连接超时
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.BelneRel.Visible = false;
                            this.BelneRel.Visible = true;
                            stopThreadSignal = 1;
                            if (vpn != null)
                            {
                                vpn.Stop();
                            }
                            if (connectThread != null && connectThread.IsAlive)
                            {
                                connectThread.Abort();
                            }
                            if (connectThread != null)
                            {
                                connectThread.Abort();
                            }
                            this.setConnectTabState(0);
                            MethodInvoker invoker = new MethodInvoker(this.DispMessageUnReach);
                            this.BeginInvoke(invoker);
                        });
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
            }
        }
        #endregion
        //开始连接的方法
        //It runs on a worker thread: what it reads or does to the controls, and the dialogs it
        //shows, go through Invoke to the window's own thread, as in the other worker threads.
        private void connectedFunction(Object reConnectFlag)
        {
            // Steps: log the process threads; delete old certificate and password files; stop
            // earlier tunnel loops and OpenVPN processes; zero the counters. Then credentials and
            // PIN are taken in one UI-thread call, the timeout thread starts, and getCacrt fetches
            // the certificate. The password file is written, vpn.Start runs, and
            // GetVpnConnectState is polled until it reports 4. Only then is the row marked
            // connected and the two tunnel threads started.
            DebugService debug = new DebugService();
            LogService log = new LogService();
            try
            {
                debug.WriteInfo("==========================================================================================\r\n");
                debug.WriteInfo("==========start connectedFunction reConnectFlag=[" + reConnectFlag.ToString() + "]\r\n");
                System.Diagnostics.ProcessThreadCollection collection = System.Diagnostics.Process.GetCurrentProcess().Threads;
                debug.WriteInfo("==========" + collection.Count.ToString() + "\r\n");
                // Mono lists the process's threads as null entries; the listing stops at the first one.
                for (int i = 0; i < collection.Count && collection[i] != null; i++)
                {
                    debug.WriteInfo(collection[i].Id.ToString() + "--" + collection[i].StartTime.ToString() + "--" + collection[i].ThreadState.ToString() + "\r\n");
                }
                CaService ca = new CaService();
                ca.DeleteCrt();
                PassService password = new PassService();
                password.DeletePass();
                // Ends the time and state loops of any earlier connection before a new tunnel
                // starts.
                stopThreadSignal = 1;
                //杀掉可能存在的openvpn进程
                vpn.killopenvpn();
                this.Invoke((MethodInvoker)delegate
                {
                    this.ReceivedValue.Text = "0 " + bytesUnit;
                    this.LbSendValue.Text = "0 " + bytesUnit;
                });
                // Nothing happens when no server is selected. The index is read through Invoke
                // because this is a worker thread.
                if ((int)this.Invoke(new Func<int>(() => this.cbxVpnNames.SelectedIndex)) == -1)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                return;
            }
            // State 1 disables the button, combo and add/edit icon while credentials are gathered.
            this.Invoke((MethodInvoker)delegate { this.setConnectTabState(1); });
            try
            {


                // The whole credential phase is one delegate on the UI thread, so its dialogs are
                // modal to the window. It returns false when the network check fails or the user
                // backs out, and the thread then ends with the button reset.
                if (!(bool)this.Invoke(new Func<bool>(delegate
                {
                    debug.WriteInfo("==========this.cbxVpnNames.SelectedIndex == " + cbxVpnNames.SelectedIndex.ToString() + "\r\n");
                    if (!InternetGetConnectedState())//增加是否链接就绪状态
                    {
                        debug.WriteInfo("========== network break\r\n");
                        MessageForm mes = new MessageForm(0, 1, 0, ResourceCulture.GetString("messNetNotConnected"));
                        mes.StartPosition = FormStartPosition.CenterParent;
                        if (this.WindowState == FormWindowState.Minimized)
                        {
                            mes.StartPosition = FormStartPosition.CenterScreen;
                        }
                        mes.ShowDialog(this);
                        mes.Dispose();
                        this.setConnectTabState(0);
                        return false;
                    }

                    // Flag 0 asks for missing credentials and a PIN every time. Flag 1 shows the
                    // stored user name and password again and keeps the previous PIN.
                    if ((int)reConnectFlag == 0)
                    {
                        // If either field is empty, UserPasswordForm gets the stored entity.
                        // Afterwards the code reads the same entity object, so credentials entered
                        // there arrive only through it, and an empty result cancels.
                        if (string.IsNullOrEmpty(this.tbUserName.Text) || string.IsNullOrEmpty(this.LbPassword.Text))
                        {
                            ServerEntity entity = serverService.GetServerById(int.Parse(cbxVpnNames.SelectedValue.ToString()));
                            UserPasswordForm userPasswordForm = new UserPasswordForm(entity);
                            userPasswordForm.ShowDialog(this);
                            userPasswordForm.Dispose();
                            if (string.IsNullOrEmpty(entity.UserName) || string.IsNullOrEmpty(entity.Password))
                            {
                                this.setConnectTabState(0);
                                this.BelneRel.Visible = false;
                                this.BelneRel.Visible = true;
                                return false;
                            }
                            else
                            {
                                this.tbUserName.Text = entity.UserName;
                                this.tbusernamedisp.Text = entity.UserName;
                                this.LbPassword.Text = entity.Password;
                                temusername = entity.UserName;
                                tempassword = entity.Password;
                            }
                        }
                        else
                        {
                            temusername = tbUserName.Text;
                            tempassword = LbPassword.Text;
                        }
                        debug.WriteInfo("========== after judge username and password\r\n");
                        // Any result other than OK from the PIN dialog cancels the attempt.
                        PinForm pinForm = new PinForm();
                        if (pinForm.ShowDialog(this) != DialogResult.OK)
                        {
                            this.setConnectTabState(0);
                            this.BelneRel.Visible = false;
                            this.BelneRel.Visible = true;
                            return false;

                        }
                        else
                        {
                            pin = pinForm.Pin;
                        }
                    }
                    else
                    {
                        this.tbUserName.Text = temusername;
                        this.tbusernamedisp.Text = temusername;
                        this.LbPassword.Text = tempassword;
                    }
                    this.BelneRel.Visible = false;
                    this.BelneRel.Visible = true;
                    this.BelneRel.ShowBalloonTip(20, ResourceCulture.GetString("productName"), ResourceCulture.GetString("curlinkstateinfo"), ToolTipIcon.None);
                    // State 2 enables the button again. connectButtonState is then non-zero, so
                    // the next click cancels.
                    this.setConnectTabState(2);
                    return true;
                })))
                {
                    return;
                }
                // Both flags are cleared before the timeout thread starts. The animation begins at
                // once, but the count waits for startConnectingTime.
                stopConnectingTime = 0;
                startConnectingTime = 0;
                debug.WriteInfo("========== before connetingTimeThread thread \r\n");
                Control.CheckForIllegalCrossThreadCalls = false;
                connetingTimeThread = new Thread(this.ConnectingTime, 1024);
                connetingTimeThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                connetingTimeThread.IsBackground = true;
                connetingTimeThread.Start();
                debug.WriteInfo("==========start get ca\r\n");
                // getCacrt has already shown its own failure dialog, so here only the timeout
                // thread and button are reset.
                if (!getCacrt((int)reConnectFlag))
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.stopConnectingTimeThread();
                        this.setConnectTabState(0);
                        this.BelneRel.Visible = false;
                        this.BelneRel.Visible = true;
                        debug.WriteInfo("========== getCacrt failed\r\n");
                    });
                    return;
                }
                debug.WriteInfo("========== before save password and username \r\n");
                PassService pass = new PassService();
                // The credentials are written as two CRLF-terminated lines. Disconnect, exit and
                // the next connect delete the file again.
                pass.WritePass(temusername + "\r\n" + tempassword + "\r\n");
                // From here the 30-second timeout counts.
                startConnectingTime = 1;
                debug.WriteInfo("========== berfore vpn.Start()  \r\n");
                vpn.Pin = this.pin;
                int startresult = vpn.Start();
                debug.WriteInfo("========== after vpn.Start()  return [" + startresult.ToString() + "]\r\n");
                // A start result of 9 or -1 counts as a failed start: the tunnel is stopped and
                // the button reset.
                if (startresult == 9 || startresult == -1)
                {
                    vpn.Stop();
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.stopConnectingTimeThread();
                        this.setConnectTabState(0);
                        this.BelneRel.Visible = false;
                        this.BelneRel.Visible = true;
                    });
                    return;
                }
                else
                {
                    try
                    {
                        bool result = false;
                        do
                        {
                            // Polls without a delay. State 4 ends the loop with success, -1, 7 and
                            // 8 end the attempt, and every other value polls again.
                            int state = vpn.GetVpnConnectState();
                            switch (state)
                            {
                                case 4://认证成功
                                    // If the address, DNS and route details cannot be collected,
                                    // the attempt ends with the unreachable message.
                                    if (vpn.GetVpnNetInfo() == -1)//收集vpn路由给虚拟网卡的信息
                                    {
                                        // The message is queued, not waited for, so this thread
                                        // can stop the tunnel and reset the button.
                                        MethodInvoker del = new MethodInvoker(this.DispMessageUnReach);
                                        this.BeginInvoke(del);
                                        vpn.Stop();
                                        this.Invoke((MethodInvoker)delegate
                                        {
                                            this.BelneRel.Visible = false;
                                            this.BelneRel.Visible = true;
                                            this.stopConnectingTimeThread();
                                            this.setConnectTabState(0);
                                        });
                                        return;
                                    }
                                    result = true;
                                    this.Invoke((MethodInvoker)delegate
                                    {
                                        // Fills the info labels from the tunnel. setDNSLocation
                                        // rearranges the group depending on whether a second DNS
                                        // was pushed.
                                        this.LbInfoClientIPValue.Text = vpn.PushIp;
                                        this.lbDNSone.Text = vpn.PuDNSone;
                                        this.lbDNStwo.Text = vpn.PuDNStwo;
                                        this.setDNSLocation(vpn.PuDNStwo);
                                        this.LbInfoSSLCipherValue.Text = vpn.SSLCipher;
                                        this.bindrouteList(vpn.Routelist);
                                    });
                                    break;
                                case -1:
                                case 7:
                                case 8:
                                    MethodInvoker del1 = new MethodInvoker(this.DispMessageUnReach);
                                    this.BeginInvoke(del1);
                                    vpn.Stop();                                   
                                    this.Invoke((MethodInvoker)delegate
                                    {
                                        this.BelneRel.Visible = false;
                                        this.BelneRel.Visible = true;
                                        this.stopConnectingTimeThread();
                                        this.setConnectTabState(0);
                                    });
                                    return;
                                default:
                                    break;
                            }
                        } while (!result);
                    }
                    catch (Exception ex)
                    {
                        debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                        vpn.Stop();
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.stopConnectingTimeThread();
                            this.setConnectTabState(0);
                            this.BelneRel.Visible = false;
                            this.BelneRel.Visible = true;
                        });
                        return;
                    }
                }
                // Must be 0 before the two threads below start, or their loops would exit at once.
                stopThreadSignal = 0;//设置stopThreadSignal值为0，防止点击断开之后界面不刷新
                debug.WriteInfo("========== before serverService.Edit(entity);\r\n");
                // The selected key is read through Invoke and the row is marked State "1".
                // ConnectionInfoBind, queued just below, reads that mark to show the connected
                // status.
                ServerEntity selectedServer = serverService.GetServerById(int.Parse((string)this.Invoke(new Func<string>(() => cbxVpnNames.SelectedValue.ToString()))));
                selectedServer.State = "1";
                serverService.Edit(selectedServer);
                debug.WriteInfo("========== before ReturnConectionTimeTotal thread \r\n");
                Control.CheckForIllegalCrossThreadCalls = false;
                timeThread = new Thread(this.ReturnConectionTimeTotal, 1024);
                timeThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                timeThread.IsBackground = true;
                timeThread.Start();
                debug.WriteInfo("========== before RunningVPNState thread \r\n");
                Control.CheckForIllegalCrossThreadCalls = false;
                VPNProcess = new Thread(this.RunningVPNState, 1024);
                VPNProcess.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                VPNProcess.IsBackground = true;
                VPNProcess.Start();
                // The connected layout is queued for the UI thread while this thread finishes up.
                MethodInvoker invoker = new MethodInvoker(this.DispPageInfo);
                this.BeginInvoke(invoker);
                debug.WriteInfo("========== end connectfunction \r\n");
                // Ends the timeout loop at its next check, within a second, so it cannot fire
                // after a successful connect.
                stopConnectingTime = 1;
                this.Invoke((MethodInvoker)delegate
                {
                    this.BelneRel.Visible = false;
                    this.BelneRel.Visible = true;
                    this.BelneRel.ShowBalloonTip(1, ResourceCulture.GetString("productName"), ResourceCulture.GetString("tbStateConnected"), ToolTipIcon.None);
                });
            }
            catch (Exception ex)
            {
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                if (!this.IsDisposed)//a window closed while connecting can take no more calls
                {
                    // Stops the tunnel and the timeout thread, and returns the button to state 0
                    // on the UI thread.
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.BelneRel.Visible = false;
                        this.BelneRel.Visible = true;
                        if (vpn != null)
                        {
                            vpn.Stop();
                        }
                        this.stopConnectingTimeThread();
                        this.setConnectTabState(0);
                    });
                }
            }
        }
        
        private void SaveLog_MouseHover(object sender, EventArgs e)
        {
            // Tooltip text is set on hover from the resource strings.
            toolTipMainForm.SetToolTip(this.SaveLog, ResourceCulture.GetString("tipSaveLog"));
        }

        private void DeleteLog_MouseHover(object sender, EventArgs e)
        {
            toolTipMainForm.SetToolTip(this.DeleteLog, ResourceCulture.GetString("tipDeleteLog"));
        }

        private void pbAddOrList_MouseHover(object sender, EventArgs e)
        {
            // addOrEditFlag, set whenever the icon changes, picks the add or the edit tooltip.
            if (this.addOrEditFlag == 0)
            {
                toolTipMainForm.SetToolTip(this.pbAddOrList, ResourceCulture.GetString("tipAdd"));
            }
            else
            {
                toolTipMainForm.SetToolTip(this.pbAddOrList, ResourceCulture.GetString("tipEdit"));
            }
        }

        private void stopConnectingTimeThread()
        {
            // The flag ends the loop at its next check. Abort ends the thread even while it
            // sleeps.
            stopConnectingTime = 1;
            if (connetingTimeThread != null && connetingTimeThread.IsAlive)
            {
                connetingTimeThread.Abort();
            }
        }

        private void copyRightTree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            //修改树型控件被选中项的时候的背景颜色
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                // A selected node is painted white with black text, so selection shows no
                // highlight. Other nodes use the default drawing.
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                Font nodeFont = this.copyRightTree.Font;
                e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.Black, e.Bounds.Location);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        private void copyRightTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A double-click toggles the root the same way a single click does, with the same open
            // and closed images.
            if (e.Node.Text.Equals(ResourceCulture.GetString("thirdPartCopyrigth")))
            {
                if (e.Node.IsExpanded)
                {
                    e.Node.StateImageIndex = 1;
                    e.Node.Collapse();
                }
                else
                {
                    e.Node.StateImageIndex = 0;
                    e.Node.Expand();
                }
            }
        }

        private void suspendThread()
        {
            // Suspends each of the four worker threads that exist and are alive. resumeThread
            // resumes the same set.
            if (connetingTimeThread != null && connetingTimeThread.IsAlive)
            {
                connetingTimeThread.Suspend();
            }
            if (connectThread != null && connectThread.IsAlive)
            {
                connectThread.Suspend();
            }
            if (this.VPNProcess != null && VPNProcess.IsAlive)
            {
                VPNProcess.Suspend();
            }
            if (timeThread != null && timeThread.IsAlive)
            {
                timeThread.Suspend();
            }
        }

        private void resumeThread()
        {
            // Resumes each of the four worker threads that exist and are alive, matching
            // suspendThread.
            if (connetingTimeThread != null && connetingTimeThread.IsAlive)
            {
                connetingTimeThread.Resume();
            }
            if (connectThread != null && connectThread.IsAlive)
            {
                connectThread.Resume();
            }
            if (this.VPNProcess != null && VPNProcess.IsAlive)
            {
                VPNProcess.Resume();
            }
            if (timeThread != null && timeThread.IsAlive)
            {
                timeThread.Resume();
            }
        }
    }
}
