/*
 * Drives the main window through its handlers and controls as a user would. It covers the language
 * strings and about tree, the settings toggles and their saved file, and choosing, adding, editing
 * and deleting profiles. It also covers the log tab, closing to exit or to the tray, and the
 * connect button's failure path. Profiles are added through ServerService or the add dialog.
 * Results are checked on the window's controls, on connectionInfo.txt and settings.txt, and on
 * SettingsService after a reload. Dialogs opened by a click are answered by handlers given in the
 * order they appear.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelneRel.common;
using BelneRel.Entity;
using BelneRel.Persistence;
using BelneRel.service;
using Xunit;

namespace BelneRel.Tests
{
    /// <summary>
    /// The main window's jobs, driven as a user drives them.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// One profile per line, tab-separated in ServerEntity order: key, name, server, user,
        /// password, comment, state, as the add-button test checks.
        /// </summary>
        const string Profiles = "ImportantFiles/SystemConfig/connectionInfo.txt";
        const string SettingsFile = "ImportantFiles/SystemConfig/settings.txt";

        static MainForm Start()
        {
            MainForm form = new MainForm();
            form.Show();
            // DoEvents processes the messages queued by Show, so load-time handlers have filled
            // the controls before a test reads them.
            Application.DoEvents();
            return form;
        }

        static void AddProfile(string key, string name, string server, string user, string comment)
        {
            // Every profile gets the password pw and state 0; later tests find the key again as
            // the combo box's SelectedValue.
            ServerEntity entity = new ServerEntity { PKey = key, VpnName = name, Server = server, UserName = user, Password = "pw", Comment = comment, State = "0" };
            ServerService.GetInstance().Add(entity);
        }

        /// <summary>
        /// The first control below root, depth first, that matches.
        /// </summary>
        static Control Find(Control root, Func<Control, bool> match)
        {
            foreach (Control child in root.Controls)
            {
                // Each child is tested before its own children, so a match is returned before
                // anything nested in it. Root itself is never tested, and null comes back when
                // nothing below it matches.
                Control found = match(child) ? child : Find(child, match);
                if (found != null) return found;
            }
            return null;
        }

        static Action<Form> Press(string button)
        {
            // A handler for dialogs that only need one button pressed.
            return form => Ui.Field<Button>(form, button).PerformClick();
        }

        [Fact]
        public void StartsWithTheTabsOfTheLanguageFileAndTheAboutTree()
        {
            Ui.Run(() =>
            {
                Ui.Reset();
                MainForm form = Start();
                Assert.Equal(ResourceCulture.GetString("ConnectionTitle"), Ui.Field<Label>(form, "Connection").Text);
                // Comparing with both the resource and the literal means the default culture must
                // be English.
                Assert.Equal("Connection", Ui.Field<Label>(form, "Connection").Text);
                Ui.Call(form, "LbAbout_Click", null, EventArgs.Empty);
                Assert.True(Ui.Field<Panel>(form, "PAbout").Visible);
                // After the about handler runs, the panel is visible and the version line is
                // filled. The tree root has five children, OpenVPN first and pkcs11-helper last.
                Assert.StartsWith("Version: 1.0.0.0", Ui.Field<Label>(form, "AboutLengthTwo").Text);
                TreeNode root = Ui.Field<TreeView>(form, "copyRightTree").Nodes[0];
                Assert.Equal(5, root.Nodes.Count);
                Assert.StartsWith("OpenVPN - ", root.Nodes[0].Text);
                Assert.StartsWith("pkcs11-helper - ", root.Nodes[4].Text);
                form.Dispose();
            });
        }

        [Fact]
        public void ChineseAndEnglishStringsDiffer()
        {
            Ui.Run(() =>
            {
                ResourceCulture.SetCurrentCulture("zh-CN");
                string chinese = ResourceCulture.GetString("ConnectionTitle");
                // The checks rest on letters: the Chinese strings contain no o or s, and the
                // English warning does contain s.
                Assert.DoesNotContain("o", chinese);
                Assert.DoesNotContain("s", ResourceCulture.GetString("messWaming"));
                // Back to en-US, so later tests that expect the English "Connection" are
                // unaffected.
                ResourceCulture.SetCurrentCulture("en-US");
                Assert.NotEqual(chinese, ResourceCulture.GetString("ConnectionTitle"));
                Assert.Contains("s", ResourceCulture.GetString("messWaming"));
            });
        }

        [Fact]
        public void SettingsTogglesChangeTheImageAndTheSavedFile()
        {
            Ui.Run(() =>
            {
                Ui.Reset();
                MainForm form = Start();
                PictureBox connect = Ui.Field<PictureBox>(form, "pBoxSettingsConnect");
                Image before = connect.BackgroundImage;
                // One click on each of the four toggles leaves 1,1,1,0 in settings.txt for
                // ConnectOnLaunch, AutomaticReconnect, DebugLogging and ToClose, and changes the
                // connect toggle's image.
                Ui.Click(form, "pBoxSettingsConnect_MouseClick");
                Ui.Click(form, "PboxSettingsAutomatic_MouseClick");
                Ui.Click(form, "PboxSettingsDebug_MouseClick");
                Ui.Click(form, "PboxSettingsClose_MouseClick");
                Assert.NotSame(before, connect.BackgroundImage);
                SettingsEntity saved = new SettingsDAO().GetSettings(SettingsFile);
                Assert.Equal(new[] { "1", "1", "1", "0" }, new[] { saved.ConnectOnLaunch, saved.AutomaticReconnect, saved.DebugLogging, saved.ToClose });
                // A second connect click turns ConnectOnLaunch off again and the Exit toggle sets
                // ToClose. After the reload, launch-connect reads off, reconnect stays on and
                // close is on.
                Ui.Click(form, "pBoxSettingsConnect_MouseClick");
                Ui.Click(form, "PboxSettingsExit_MouseClick");
                Ui.Reload();
                Assert.False(SettingsService.GetInstance().IsConnectOnLaunch());
                Assert.True(SettingsService.GetInstance().IsAutomaticReconnect());
                Assert.True(SettingsService.GetInstance().IsToClose());
                form.Dispose();
            });
        }

        [Fact]
        public void ChosenProfileIsShownAndRememberedAcrossRestarts()
        {
            Ui.Run(() =>
            {
                Ui.Reset();
                AddProfile("1", "Office", "10.0.0.1", "alice", "first");
                AddProfile("2", "Home", "vpn.home.test", "bob", "second one");
                MainForm form = Start();
                ComboBox box = Ui.Field<ComboBox>(form, "cbxVpnNames");
                // Selecting Home fills the server and user boxes; its 10-character comment "second
                // one" is cut to five characters plus "...", giving "secon...".
                box.SelectedIndex = 1;
                Assert.Equal("vpn.home.test", Ui.Field<TextBox>(form, "tbServerName").Text);
                Assert.Equal("bob", Ui.Field<TextBox>(form, "tbUserName").Text);
                Assert.Equal("secon...", Ui.Field<TextBox>(form, "tbcommentdisp").Text);
                form.Dispose();
                Ui.Reload();
                // After the window is disposed and settings reloaded, the choice is stored as the
                // key string "2".
                Assert.Equal("2", SettingsService.GetInstance().GetSelectItem());
                form = Start();
                // A new window restores it; SelectedValue must be the boxed int 2, since
                // Assert.Equal against 2 fails for the string key.
                Assert.Equal(2, Ui.Field<ComboBox>(form, "cbxVpnNames").SelectedValue);
                Assert.Equal("vpn.home.test", Ui.Field<TextBox>(form, "tbServerName").Text);
                form.Dispose();
            });
        }

        [Fact]
        public void AddButtonOpensTheAddDialogThenTheList()
        {
            Ui.Run(() =>
            {
                Ui.Reset();
                MainForm form = Start();
                // With no profiles the add button opens AddOrEditServerForm. User and password
                // stay empty, hence the two adjacent tabs in the saved line.
                Ui.Answering(() => Ui.Click(form, "pbAddOrList_MouseClick"), dialog =>
                {
                    Assert.IsType<AddOrEditServerForm>(dialog);
                    Ui.Field<TextBox>(dialog, "tbVpnName").Text = "Office";
                    Ui.Field<TextBox>(dialog, "tbServer").Text = "127.0.0.1";
                    Ui.Field<TextBox>(dialog, "tbComment").Text = "desk";
                    Ui.Field<Button>(dialog, "btnOK").PerformClick();
                });
                Assert.Contains("1\tOffice\t127.0.0.1\t\t\tdesk\t0", File.ReadAllText(Profiles));
                Assert.Equal("127.0.0.1", Ui.Field<TextBox>(form, "tbServerName").Text);
                // Once profiles exist, the same button opens the list instead.
                AddProfile("2", "Home", "vpn.home.test", "bob", "");
                AddProfile("3", "Lab", "lab.test", "carol", "");
                // Handlers follow the order the dialogs open: the list, the edit dialog from
                // btnEdit, then the confirmation from btnDelete. Editing row 1 changes Home's
                // comment and deleting row 0 removes Office. Row 1 is then Lab, key 3, which OK
                // makes the selected profile.
                Ui.Answering(() => Ui.Click(form, "pbAddOrList_MouseClick"),
                    list =>
                    {
                        ListView rows = Ui.Field<ListView>(list, "lvServers");
                        Assert.Equal(3, rows.Items.Count);
                        Assert.Equal("VPN Name", rows.Columns[0].Text);
                        rows.Items[1].Selected = true;
                        Ui.Field<Button>(list, "btnEdit").PerformClick();
                        rows.Items[0].Selected = true;
                        Ui.Field<Button>(list, "btnDelete").PerformClick();
                        rows.Items[1].Selected = true;
                        Ui.Field<Button>(list, "btnOK").PerformClick();
                    },
                    edit =>
                    {
                        Ui.Field<TextBox>(edit, "tbComment").Text = "edited";
                        Ui.Field<Button>(edit, "btnOK").PerformClick();
                    },
                    Press("btok"));
                string saved = File.ReadAllText(Profiles);
                Assert.DoesNotContain("Office", saved);
                Assert.Contains("2\tHome\tvpn.home.test\tbob\tpw\tedited\t0", saved);
                Assert.Equal(3, Ui.Field<ComboBox>(form, "cbxVpnNames").SelectedValue);
                form.Dispose();
            });
        }

        [Fact]
        public void LogTabListsSavesClearsAndRollsOver()
        {
            Ui.Run(() =>
            {
                Ui.Reset();
                // Debug logging on and the log emptied first, so the list holds just the two lines
                // written here.
                SettingsService.GetInstance().SetDebugLogging("1");
                LogService log = new LogService();
                log.SetLogEmpty();
                log.WriteLine("first line");
                log.WriteLine("second line");
                MainForm form = Start();
                Ui.Call(form, "LbLog_Click", null, EventArgs.Empty);
                ListBox box = Ui.Field<ListBox>(form, "LBoxLog");
                // Items are trimmed before comparing, so padding around a line is allowed.
                Assert.Equal("second line", ((string)box.Items[1]).Trim());
                string saved = Path.GetFullPath("saved-log.txt");
                File.Delete(saved);
                Ui.Answering(() => Ui.Click(form, "SaveLog_MouseClick"), dialog =>
                {
                    // The save dialog is answered by searching its controls: the first combo box
                    // whose text lacks "(*" gets the full path, then the button labelled Save is
                    // clicked. The file keeps each line ended by CRLF.
                    Find(dialog, c => c is ComboBox && !c.Text.Contains("(*")).Text = saved;
                    ((Button)Find(dialog, c => c is Button && c.Text == "Save")).PerformClick();
                });
                Assert.Equal("first line\r\nsecond line\r\n", File.ReadAllText(saved));
                // Clearing asks first; after confirming, the list holds a single empty string and
                // the log is empty.
                Ui.Answering(() => Ui.Click(form, "DeleteLog_MouseClick"), Press("btok"));
                Assert.Equal("", ((string)box.Items[0]));
                Assert.Equal("", log.GetLogInfo());

                for (int i = 1; i <= 1001; i++) log.WriteLine("line " + i);
                Assert.True(File.Exists("ImportantFiles/openvpn/openvpn.log.bak"));
                Ui.Call(form, "LbLog_Click", null, EventArgs.Empty);
                Assert.Equal("line 2", ((string)box.Items[0]).Trim());
                Assert.Equal("line 1001", ((string)box.Items[999]).Trim());
                form.Dispose();
            });
        }

        [Fact]
        public void CloseAsksThenExitsOrHidesToTheTray()
        {
            Ui.Run(() =>
            {
                Ui.Reset();
                AddProfile("1", "Office", "127.0.0.1", "alice", "");
                // ca.crt and pass.txt are written so their removal on exit can be checked.
                File.WriteAllText("ImportantFiles/openvpn/ca.crt", "crt");
                File.WriteAllText("ImportantFiles/openvpn/pass.txt", "alice\r\nsecret\r\n");
                MainForm form = Start();
                string asked = null;
                // With close set, the close button asks messisSureExit; OK disposes the window and
                // removes both files.
                Ui.Answering(() => Ui.Click(form, "PbClose_MouseClick"), message =>
                {
                    asked = Ui.Field<Label>(message, "lbmessage").Text;
                    Ui.Field<Button>(message, "btok").PerformClick();
                });
                Assert.Equal(ResourceCulture.GetString("messisSureExit"), asked);
                Assert.True(form.IsDisposed);
                Assert.False(File.Exists("ImportantFiles/openvpn/ca.crt"));
                Assert.False(File.Exists("ImportantFiles/openvpn/pass.txt"));

                // With ToClose at 0 the close button hides the window to the tray without asking;
                // the first tray menu item shows it again in the normal state.
                SettingsService.GetInstance().SetToClose("0");
                form = Start();
                Ui.Click(form, "PbClose_MouseClick");
                Assert.False(form.Visible);
                Assert.NotNull(Ui.Field<NotifyIcon>(form, "BelneRel").Icon);
                Ui.Field<ContextMenuStrip>(form, "ContenMenu").Items[0].PerformClick();
                Assert.True(form.Visible);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                form.Dispose();
            });
        }

        [Fact]
        public void ConnectButtonStopsAtTheMissingTapAdapter()
        {
            Ui.Run(() =>
            {
                Ui.Reset();
                AddProfile("1", "Office", "127.0.0.1", "test", "");
                MainForm form = Start();
                string said = null;
                // Captured so the message handler can assert it runs on the UI thread and not on
                // connectThread.
                System.Threading.Thread ui = System.Threading.Thread.CurrentThread;
                Ui.Answering(() =>
                {
                    Ui.Click(form, "PbvpnConnect_MouseClick");
                    System.Threading.Thread connect = Ui.Field<System.Threading.Thread>(form, "connectThread");
                    // Pumps messages for up to 200 × 50 ms while connectThread runs. Anything the
                    // thread hands to the UI thread, such as the message dialog, can then run;
                    // without DoEvents this loop would hold it back.
                    for (int i = 0; i < 200 && connect.IsAlive; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                }, message =>
                {
                    Assert.Same(ui, System.Threading.Thread.CurrentThread);
                    said = Ui.Field<Label>(message, "lbmessage").Text;
                    Ui.Field<Button>(message, "btok").PerformClick();
                });
                // The attempt ends with messNetNotConnected and the state box showing unconnected.
                Assert.Equal(ResourceCulture.GetString("messNetNotConnected"), said);
                Assert.Equal(ResourceCulture.GetString("tbStateUnconnected"), Ui.Field<TextBox>(form, "tbState").Text);
                form.Dispose();
            });
        }
    }
}
