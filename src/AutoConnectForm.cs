/*
 * Shows a borderless notice dialog whose content depends on the automatic-reconnect setting read
 * on load. With reconnect on, a one-second timer counts secondsLeft down from 10, rewrites the
 * message each tick and closes the form with OK at zero; either button ends the countdown early.
 * With reconnect off, no timer runs, the OK button is hidden and the cancel button is shifted and
 * relabelled as the only button, though it still closes with Cancel. The title panel drags the
 * window, and the close icon shifts by one pixel while pressed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelneRel.service;

namespace BelneRel
{
    public partial class AutoConnectForm : Form
    {
        /// <summary>
        /// Drops by one per timer tick; at 0 the form closes with OK. The countdown text set in the
        /// constructor assumes this starting value.
        /// </summary>
        private int secondsLeft = 10;
        /// <summary>
        /// Cursor position inside panelTitle at mouse-down, used as the drag anchor by
        /// panelTitle_MouseMove.
        /// </summary>
        private Point mPoint;
        SettingsService setService = SettingsService.GetInstance();

        public AutoConnectForm()
        {
            InitializeComponent();
            // The initial text hard-codes 10, which must match secondsLeft's starting value. Resource
            // strings hold a literal backslash-n, which is turned into a real line break.
            String str = common.ResourceCulture.GetString("messAutoConnectBefore") + "10" + common.ResourceCulture.GetString("messAutoConnectAfter");
            str = str.Replace("\\n", "\n");
            this.LbInfo.Text = str;
        }

        private void AutoConnectForm_Load(object sender, System.EventArgs e)
        {
            this.BingInfo();

            this.Text = common.ResourceCulture.GetString("messWaming");
            
            // In the countdown layout the label keeps the text built in the constructor, and both
            // buttons stay visible so the user can confirm or cancel before the timer fires.
            if (setService.IsAutomaticReconnect())
            {
                this.tenSecondsTimer.Start();
                // Font family and size come from resource strings; float.Parse uses the current
                // culture, so FontSizes must parse in it or a FormatException is thrown.
                this.LbInfo.Font = new System.Drawing.Font(common.ResourceCulture.GetString("FontStyles"), float.Parse(common.ResourceCulture.GetString("FontSizes")), this.Font.Style);
                this.PbReconnected.BackgroundImage = new System.Drawing.Bitmap("ImportantFiles/imges/comment.png");
                this.BtOk.Text = common.ResourceCulture.GetString("ListBtnOk");
                this.BtOk.Font = new System.Drawing.Font(common.ResourceCulture.GetString("FontStyles"), float.Parse(common.ResourceCulture.GetString("FontSizes")), this.Font.Style);
                this.BtCancle.Text = common.ResourceCulture.GetString("ListBtnCancel");
                this.BtCancle.Font = new System.Drawing.Font(common.ResourceCulture.GetString("FontStyles"), float.Parse(common.ResourceCulture.GetString("FontSizes")), this.Font.Style);
            }
            else
            {
                // With no timer running, the form only closes through a button or the close icon.
                this.BtOk.Visible = false;

                // The localized title text decides which set of failure messages is joined into
                // the label.
                if (common.ResourceCulture.GetString("messWaming").Contains("s"))
                {
                    string str = common.ResourceCulture.GetString("lbEnconnectedFailed1") + " " +
                               common.ResourceCulture.GetString("lbEnconnectedFailed2") + " " +
                               common.ResourceCulture.GetString("lbEnconnectedFailed3");
                    str = str.Replace("\\n", "\n");
                    this.LbInfo.Text = str;
                }
                else
                {
                    String str = common.ResourceCulture.GetString("lbconnectFailed") + " " +
                                 common.ResourceCulture.GetString("lbconnectFailed2");
                    str = str.Replace("\\n", "\n");
                    this.LbInfo.Text = str;
                }


                this.LbInfo.Font = new System.Drawing.Font(common.ResourceCulture.GetString("FontStyles"), float.Parse(common.ResourceCulture.GetString("FontSizes")), this.Font.Style);


                this.PbReconnected.BackgroundImage = new System.Drawing.Bitmap("ImportantFiles/imges/comment.png");

                this.BtOk.Text = common.ResourceCulture.GetString("ListBtnOk");
                this.BtOk.Font = new System.Drawing.Font(common.ResourceCulture.GetString("FontStyles"), float.Parse(common.ResourceCulture.GetString("FontSizes")), this.Font.Style);

                this.BtCancle.Text = common.ResourceCulture.GetString("ListBtnCancel");
                this.BtCancle.Font = new System.Drawing.Font(common.ResourceCulture.GetString("FontStyles"), float.Parse(common.ResourceCulture.GetString("FontSizes")), this.Font.Style);

                // Moves the button 50 pixels left: from the designer's X = 286 to 236 inside
                // panel2, close to the hidden OK button at 199.
                this.BtCancle.Location = this.ClickOnFunction(this.BtCancle);
                // Overwrites the Cancel caption set just above, while the click handler still
                // returns DialogResult.Cancel.
                this.BtCancle.Text = common.ResourceCulture.GetString("ListBtnOk");

            }
        }


        /// <summary>
        /// Image paths are relative to the working directory, so a missing file makes the Bitmap
        /// constructor throw and the load fails.
        /// </summary>
        private void BingInfo()
        {
            this.panelTitle.BackgroundImage = new System.Drawing.Bitmap("ImportantFiles/imges/title2.jpg");


            this.PbClose.BackgroundImage = new System.Drawing.Bitmap("ImportantFiles/imges/close.png");
        }

        /// <summary>
        /// Returns a point 50 pixels left of the button; a null button yields (0, 0).
        /// </summary>
        Point ClickOnFunction(Button bt)
        {
            Point point = new Point();
            if (bt != null)
            {
                point = new Point(bt.Location.X - 50, bt.Location.Y);
            }
            return point;
        }

        /// <summary>
        /// Returns a point 45 pixels right of the label, or (0, 0) for null.
        /// </summary>
        Point ClickOnFunction(Label lb)
        {
            Point point = new Point();
            if (lb != null)
            {
                point = new Point(lb.Location.X + 45, lb.Location.Y);
            }
            return point;
        }
        /// <summary>
        /// Returns a point 10 pixels left of the label, or (0, 0) for null.
        /// </summary>
        Point ClickOnFunctionZH(Label lb)
        {
            Point point = new Point();
            if (lb != null)
            {
                point = new Point(lb.Location.X - 10, lb.Location.Y);
            }
            return point;
        }

        #region OnClick
        /// <summary>
        /// The caller reads DialogResult to tell cancel apart from confirm or timeout.
        /// </summary>
        private void BtCancle_Click(object sender, System.EventArgs e)
        {
            this.tenSecondsTimer.Stop();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void BtOk_Click(object sender, System.EventArgs e)
        {
            this.tenSecondsTimer.Stop();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Starting at 10, the first tick after about one second shows 9; the tenth tick reaches 0,
        /// shows it briefly and closes with OK, the same result as pressing OK.
        /// </summary>
        private void tenSecondsTimer_Tick(object sender, System.EventArgs e)
        {
            secondsLeft--;
            String str = common.ResourceCulture.GetString("messAutoConnectBefore") + secondsLeft + common.ResourceCulture.GetString("messAutoConnectAfter");
            str = str.Replace("\\n", "\n");
            this.LbInfo.Text = str;
            if (secondsLeft == 0)
            {
                this.tenSecondsTimer.Stop();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Only the position is kept; the button is checked later in MouseMove.
        /// </summary>
        private void panelTitle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            mPoint = e.Location;
        }

        private void panelTitle_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Mouse coordinates are relative to panelTitle, which moves with the form, so each
                // move adds only the offset from the anchor. Pressing at (100, 10) and moving to
                // (105, 12) shifts the form 5 right and 2 down.
                int x = this.Location.X + (e.X - mPoint.X);
                int y = this.Location.Y + (e.Y - mPoint.Y);

                this.Location = new System.Drawing.Point(x, y);
            }
        }

        //离开窗体
        private void pbClose_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Closes without setting DialogResult.
            if (e.Button == MouseButtons.Left)
            {
                this.Close();
            }
        }

        private void PbClose_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Mouse-down and mouse-up must stay paired: each shifts the icon by one pixel in
            // opposite directions, so losing one would leave it displaced.
            this.PbClose.Location = this.ClickOnFunction(this.PbClose);
        }
        private void PbClose_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.PbClose.Location = this.ClickOffFunction(this.PbClose);
        }

        //单击向右向下移动执行方法
        Point ClickOnFunction(PictureBox pb)
        {
            Point point = new Point();
            if (pb != null)
            {
                // Returns a point one pixel right and one down; a null box yields (0, 0).
                point = new Point(pb.Location.X + 1, pb.Location.Y + 1);
            }
            return point;
        }

        //单击释放恢复原位方法
        Point ClickOffFunction(PictureBox pb)
        {
            Point point = new Point();
            if (pb != null)
            {
                // Reverses ClickOnFunction(PictureBox) by one pixel each way; a null box yields
                // (0, 0).
                point = new Point(pb.Location.X - 1, pb.Location.Y - 1);
            }
            return point;
        }
        #endregion

    }

}
