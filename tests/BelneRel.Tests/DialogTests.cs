/*
 * Shows each dialog modally and answers it from handlers that set text boxes and click buttons by
 * field name. Each test then checks the DialogResult and what the dialog left on its entity, its
 * own fields or the main window. Validation cases press OK with a field empty first, expect a
 * message dialog and the dialog still open, and only then supply the value. The message dialog
 * itself is checked for which buttons it shows and which result each button yields.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BelneRel.common;
using BelneRel.Entity;
using BelneRel.service;
using Xunit;

namespace BelneRel.Tests
{
    /// <summary>
    /// The dialogs, opened and answered as the main window opens them.
    /// </summary>
    public class DialogTests
    {
        static string MessageText(Form dialog)
        {
            // Message dialogs put their text in the lbmessage label.
            return Ui.Field<Label>(dialog, "lbmessage").Text;
        }

        static void Press(Form dialog, string button)
        {
            // PerformClick raises the button's Click as a user's press would, including closing a
            // modal dialog when the button carries a DialogResult.
            Ui.Field<Button>(dialog, button).PerformClick();
        }

        [Fact]
        public void AddDialogRefusesAnEmptyNameAndStaysOpen()
        {
            Ui.Run(() =>
            {
                Ui.Reset();
                string refused = null;
                DialogResult result = DialogResult.None;
                // The second handler answers the refusal raised by the first OK, which had only
                // the server filled; the dialog must still be visible before the name is typed.
                Ui.Answering(() => result = new AddOrEditServerForm().ShowDialog(),
                    add =>
                    {
                        Ui.Field<TextBox>(add, "tbServer").Text = "127.0.0.1";
                        Press(add, "btnOK");
                        Assert.True(add.Visible);
                        Ui.Field<TextBox>(add, "tbVpnName").Text = "Office";
                        Press(add, "btnOK");
                    },
                    message => { refused = MessageText(message); Press(message, "btok"); });
                Assert.Equal(ResourceCulture.GetString("messEmptyVpnNameOrServer"), refused);
                Assert.Equal(DialogResult.OK, result);
                // Exactly one row means the server store must hold none before this test.
                Assert.Equal(1, ServerService.GetInstance().getServers().Rows.Count);
            });
        }

        [Fact]
        public void UserPasswordDialogPutsBothOnTheEntityAndTheMainWindow()
        {
            Ui.Run(() =>
            {
                Ui.Reset();
                // The main window is shown and passed as owner because the result is expected on
                // its tbUserName and LbPassword as well as on the entity.
                MainForm main = new MainForm();
                main.Show();
                ServerEntity entity = new ServerEntity { UserName = "alice", Password = "" };
                string refused = null;
                UserPasswordForm form = new UserPasswordForm(entity);
                Ui.Answering(() => form.ShowDialog(main),
                    dialog =>
                    {
                        Assert.Equal("alice", Ui.Field<TextBox>(dialog, "tbUserName").Text);
                        // The user name comes prefilled from the entity; OK with its empty
                        // password brings up messEmptyUserOrPassword.
                        Press(dialog, "btnOK");
                        Ui.Field<TextBox>(dialog, "tbPassword").Text = "secret";
                        Press(dialog, "btnOK");
                    },
                    message => { refused = MessageText(message); Press(message, "btok"); });
                Assert.Equal(ResourceCulture.GetString("messEmptyUserOrPassword"), refused);
                Assert.Equal("secret", entity.Password);
                Assert.Equal("alice", Ui.Field<TextBox>(main, "tbUserName").Text);
                Assert.Equal("secret", Ui.Field<Label>(main, "LbPassword").Text);
                main.Dispose();
            });
        }

        [Fact]
        public void PinDialogRefusesAnEmptyPin()
        {
            Ui.Run(() =>
            {
                PinForm form = new PinForm();
                bool warned = false;
                DialogResult result = DialogResult.None;
                Ui.Answering(() => result = form.ShowDialog(),
                    pin =>
                    {
                        // The first OK has an empty PIN and brings up the warning, answered by the
                        // second handler.
                        Press(pin, "btnOK");
                        // the PIN comes with a later message of the dialog's loop, as a user's would
                        Timer later = new Timer { Interval = 100 };
                        // Disposing in the first tick makes the timer fire only once.
                        later.Tick += (s, e) =>
                        {
                            later.Dispose();
                            Assert.True(pin.Visible);
                            Ui.Field<TextBox>(pin, "tbPIN").Text = "1234";
                            Press(pin, "btnOK");
                        };
                        later.Start();
                    },
                    warning =>
                    {
                        warned = true;
                        // Clicks every button among the warning's top-level controls, whatever its
                        // name.
                        foreach (Control control in warning.Controls)
                            if (control is Button) ((Button)control).PerformClick();
                    });
                Assert.True(warned);
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal("1234", form.Pin);
            });
        }

        [Fact]
        public void AutoConnectDialogCountsDownWhenReconnectIsOn()
        {
            Ui.Run(() =>
            {
                Ui.Reset();
                // With automatic reconnect on, the handler only reads the label and presses
                // nothing. The dialog closes itself with OK after counting down, from a text
                // containing 10 to one containing "in 0 seconds".
                SettingsService.GetInstance().SetAutomaticReconnect("1");
                AutoConnectForm form = new AutoConnectForm();
                string shown = null;
                Ui.Answering(() => Assert.Equal(DialogResult.OK, form.ShowDialog()),
                    dialog => shown = Ui.Field<Label>(dialog, "LbInfo").Text);
                Assert.Contains("10", shown);
                Assert.Contains("in 0 seconds", Ui.Field<Label>(form, "LbInfo").Text);

                // With reconnect off there is no countdown and BtOk is hidden; BtCancle carries
                // the ListBtnOk text and is the only way out, giving Cancel.
                SettingsService.GetInstance().SetAutomaticReconnect("0");
                form = new AutoConnectForm();
                Ui.Answering(() => Assert.Equal(DialogResult.Cancel, form.ShowDialog()),
                    dialog =>
                    {
                        Assert.False(Ui.Field<Button>(dialog, "BtOk").Visible);
                        Assert.Equal(ResourceCulture.GetString("ListBtnOk"), Ui.Field<Button>(dialog, "BtCancle").Text);
                        Assert.StartsWith(ResourceCulture.GetString("lbEnconnectedFailed1"), Ui.Field<Label>(dialog, "LbInfo").Text);
                        Press(dialog, "BtCancle");
                    });
            });
        }

        [Fact]
        public void MessageDialogLayoutsAndResults()
        {
            Ui.Run(() =>
            {
                // Builds a MessageForm with the three flags, presses one button and returns the
                // result. The text holds a literal backslash-n pair, which the label must show as
                // a line break.
                Func<int, int, int, string, DialogResult> answer = (a, b, c, button) =>
                {
                    MessageForm form = new MessageForm(a, b, c, "Line one\\nLine two");
                    DialogResult result = DialogResult.None;
                    Ui.Answering(() => result = form.ShowDialog(), dialog =>
                    {
                        Assert.Equal("Line one\nLine two", MessageText(dialog));
                        // The first flag shows btcontinue and the third shows btcancel; btok is
                        // visible in every case here, and the second flag is always 1.
                        Assert.Equal(a == 1, Ui.Field<Button>(dialog, "btcontinue").Visible);
                        Assert.Equal(c == 1, Ui.Field<Button>(dialog, "btcancel").Visible);
                        Assert.True(Ui.Field<Button>(dialog, "btok").Visible);
                        Press(dialog, button);
                    });
                    return result;
                };
                Assert.Equal(DialogResult.OK, answer(0, 1, 0, "btok"));
                Assert.Equal(DialogResult.Cancel, answer(0, 1, 1, "btcancel"));
                Assert.Equal(DialogResult.OK, answer(0, 1, 1, "btok"));
                // With btcontinue shown the results shift: btcancel yields Retry and btcontinue
                // yields Cancel, whereas without it btcancel yields Cancel.
                Assert.Equal(DialogResult.Retry, answer(1, 1, 1, "btcancel"));
                Assert.Equal(DialogResult.Cancel, answer(1, 1, 1, "btcontinue"));
            });
        }

        [Fact]
        public void CertificateDialogShowsTheNamesOfCaCrt()
        {
            Ui.Run(() =>
            {
                // The dialog reads the names and serial from this copied ca.crt.
                File.Copy("data/ca.crt", "ImportantFiles/openvpn/ca.crt", true);
                CertiticDispForm form = new CertiticDispForm("127.0.0.1");
                Ui.Answering(() => Assert.Equal(DialogResult.OK, form.ShowDialog()), dialog =>
                {
                    // Each pair of labels is expected to show the same value.
                    foreach (string label in new[] { "lbcomnavalue", "lbiscomnavalue" })
                        Assert.Equal("Test Gateway CA", Ui.Field<Label>(dialog, label).Text);
                    foreach (string label in new[] { "lborgnavalue", "lbisorgnavalue" })
                        Assert.Equal("Test+Gateway", Ui.Field<Label>(dialog, label).Text);
                    foreach (string label in new[] { "lbcounavalue", "lbiscounavalue" })
                        Assert.Equal("CN", Ui.Field<Label>(dialog, label).Text);
                    Assert.Equal("05BE9A54D20D98F62BD60BBAFC3F0A0DB4A4707C", Ui.Field<Label>(dialog, "lbsernuvalue").Text);
                    // lbNotTrustvalue shows the server passed to the constructor.
                    Assert.Equal("127.0.0.1", Ui.Field<Label>(dialog, "lbNotTrustvalue").Text);
                    Press(dialog, "btaccept");
                });
                // A fresh dialog for the same server returns Cancel from btcancel.
                form = new CertiticDispForm("127.0.0.1");
                Ui.Answering(() => Assert.Equal(DialogResult.Cancel, form.ShowDialog()), dialog => Press(dialog, "btcancel"));
            });
        }
    }
}
