/*
 * Asks for a PIN in a borderless, draggable dialog; on OK it stores the typed text in Pin and
 * closes with DialogResult.OK. initSkin must follow InitializeComponent, since it fills the
 * controls it creates with images, localized captions and fonts. An empty entry shows a warning
 * and keeps the dialog open. Helpers here run a PIN checker process with the PIN as a quoted
 * argument, write the encrypted PIN to a file, and find the executable's directory for both paths.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BelneRel.common;

namespace BelneRel
{
    public partial class PinForm : Form
    {
        private Point mPoint;
        /// <summary>
        /// pin码保证
        /// </summary>
        private string pin = "";
        /// <summary>
        /// Empty until OK succeeds; callers read it after ShowDialog returns OK.
        /// </summary>
        public string Pin
        {
            set { pin = value; }
            get { return pin; }
        }

        public PinForm()
        {
            InitializeComponent();
            initSkin();
        }
        public void initSkin()
        {
          
           this.panelTitle.BackgroundImage = new Bitmap("ImportantFiles/imges/title2.jpg");
            this.pbClose.BackgroundImage = new Bitmap("ImportantFiles/imges/close.png");
            this.label1.Text = ResourceCulture.GetString("PIN");
            this.label1.Font = new Font(ResourceCulture.GetString("FontStyles"),
                                        float.Parse(ResourceCulture.GetString("FontSizes")),
                                        this.Font.Style);
            tbPIN.Font = new Font(ResourceCulture.GetString("FontStyles"),
                                     float.Parse(ResourceCulture.GetString("FontSizes")),
                                     this.Font.Style);
            btnOK.Text = ResourceCulture.GetString("ListBtnOk");
            btnOK.Font = new Font(ResourceCulture.GetString("FontStyles"),
                                     float.Parse(ResourceCulture.GetString("FontSizes")),
                                     this.Font.Style);
            btnCancel.Font = new Font(ResourceCulture.GetString("FontStyles"),
                                     float.Parse(ResourceCulture.GetString("FontSizes")),
                                     this.Font.Style);
            btnCancel.Text = ResourceCulture.GetString("ListBtnCancel");
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            string pin = this.tbPIN.Text;

            //检查pin码为空
            if (String.IsNullOrEmpty(pin))
            {
                
                MessageBox.Show(
                    ResourceCulture.GetString("messFailedToEmptyPIN"), ResourceCulture.GetString("messWaming"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus and select the text so the user can retype; DialogResult None keeps the
                // modal dialog from closing.
                tbPIN.Focus();
                tbPIN.SelectAll();
                DialogResult = DialogResult.None;
                return;
            }
            int result = 0;

            // A nonzero result keeps the dialog open. A positive value picks its message key by
            // number, so 2 gives messFailedToErrorPIN2, while a negative one shows no further
            // message.
            if (result != 0)
            {
                if (result > 0)
                {
                    string messageKey = String.Format("messFailedToErrorPIN{0}", result);
                    MessageBox.Show(
                        ResourceCulture.GetString(messageKey), ResourceCulture.GetString("messWaming"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                tbPIN.Focus();
                tbPIN.SelectAll();
                DialogResult = DialogResult.None;
                return;
            }
            Pin = pin;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 校验pin是否正确。成功返回0，否则返回小于0
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        private int validatePin(string pin)
        {
            try
            {
                // Runs PIN.exe from ImportantFiles\openvpn under the executable's directory with
                // the PIN as a single quoted argument and returns its exit code. Any failure to
                // start shows the message and yields -1.
                using (System.Diagnostics.Process p = new System.Diagnostics.Process())
                {
                    p.StartInfo.FileName = getExeDir()
                        + "\\ImportantFiles\\openvpn\\PIN.exe";
                    p.StartInfo.Arguments = QuoteArgument(pin);
                    p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    p.EnableRaisingEvents = true;
                    p.Start();
                    // WaitForExit blocks the UI thread until the checker ends.
                    p.WaitForExit();
                    return p.ExitCode;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("validatePin -1:" + ex.Message, ResourceCulture.GetString("messWaming"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
        }
        /// <summary>
        /// 将参数作为单个命令行参数加引号
        /// </summary>
        private static string QuoteArgument(string arg)
        {
            // Applies Windows command-line quoting. Backslashes before a quote are doubled and the
            // quote is escaped, and trailing backslashes are doubled so they cannot escape the
            // closing quote. Example: ab"c\ becomes ab\"c\ after the first Replace, then ab\"c\\
            // after the second, and is returned as "ab\"c\\". Null gives a pair of empty quotes.
            if (arg == null) return "\"\"";
            string escaped = Regex.Replace(arg, "(\\\\*)\"", "$1$1\\\"");
            escaped = Regex.Replace(escaped, "(\\\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }
        /// <summary>
        /// 保存pin到文件p.txt
        /// </summary>
        /// <returns></returns>
        private bool savePin(string pin)
        {
            // Encrypts the PIN with RC4Crypto and overwrites p.txt in ImportantFiles\openvpn
            // beside the executable. Any write or encryption failure shows the exception message
            // and returns false.
            string pFilePath = getExeDir() + "\\ImportantFiles\\openvpn\\p.txt";
            try
            {
                System.IO.File.WriteAllText(pFilePath, new RC4Crypto().Encrypt(pin, "RC4_KEY_PLACEHOLDER"));
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        private string getExeDir()
        {
            // Cuts the assembly path at its last separator, so C:\App\x.exe gives C:\App, with no
            // trailing separator.
            string s = this.GetType().Assembly.Location;
            string dir = s.Substring(0, s.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
            return dir;
        }

        #region UI event

        /// <summary>
        /// set mouse button event - that mose down the mouse location moving
        /// </summary>
        /// <param name="pb"></param>
        /// <returns></returns>
        private Point ClickOnFunction(PictureBox pb)
        {
            // A null box gives (0,0). Otherwise the icon shifts one pixel down-right, (309,5) to
            // (310,6), for a pressed look that ClickOffFunction undoes on mouse-up.
            Point p = new Point();
            if (pb != null)
            {
                p = new Point(pb.Location.X + 1, pb.Location.Y + 1);
            }
            return p;
        }
        private Point ClickOffFunction(PictureBox pb)
        {
            Point p = new Point();
            if (pb != null)
            {
                p = new Point(pb.Location.X - 1, pb.Location.Y - 1);
            }
            return p;
        }

        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Close();
            }
        }

        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            pbClose.Location = ClickOnFunction(pbClose);
        }

        private void pbClose_MouseUp(object sender, MouseEventArgs e)
        {
            pbClose.Location = ClickOffFunction(pbClose);
        }

        private void panelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            mPoint = e.Location;
        }

        private void panelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int _x, _y;
                // Moves the form by the cursor's offset from the grab point; grabbed at (10,5)
                // with the cursor now at (12,9), the form moves 2 right and 4 down.
                _x = this.Location.X + e.X - mPoint.X;
                _y = this.Location.Y + e.Y - mPoint.Y;
                this.Location = new Point(_x, _y);
            }
        }
        #endregion
    }
}
