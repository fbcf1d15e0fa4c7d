/*
 * Shows a borderless, draggable message box whose three buttons are shown or hidden by 0/1 flags,
 * and reports the user's choice through DialogResult. The four-argument constructor runs SetValue
 * first, then DispLoadInfo, which reads the first flag to pick captions, and then SetVisiableButon
 * to reveal the flagged buttons.
 */
using BelneRel.common;
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BelneRel
{
    public partial class MessageForm : Form
    {
        //Menu Defines
        private int butone;
        private int buttwo;
        private int butthree;
        /// <summary>
        /// Starts at 2, and btok_Click sets it to 3, so callers can tell after the dialog closes
        /// whether that button was pressed.
        /// </summary>
        public int a=2;

        /// <summary>
        /// Grab point inside panelTitle at mouse-down, which the drag handler measures from.
        /// </summary>
        private Point mPoint;
        /// <summary>
        /// All flags stay 0 here, so the else captions apply and no button is made visible.
        /// </summary>
        public MessageForm()
        {
            InitializeComponent();
            DispLoadInfo();
        }
        public MessageForm(int FrBt,int SeBt,int ThBt,string message)
        {
            InitializeComponent();
            SetValue(FrBt,SeBt,ThBt,message);
            DispLoadInfo();
            SetVisiableButon();
        }
        /// <summary>
        /// The flags map to buttons in order: the first to btcontinue, the second to btok, the
        /// third to btcancel. btok is moved so no gap is left: flags (0,1,1) put it at btcontinue's
        /// x=201 beside Cancel, and flags (0,1,0) put it at btcancel's x=287, the right edge.
        /// </summary>
        private void SetValue(int bta, int btb, int btc,string MessInfo)
        {
            butone = bta;
            buttwo = btb;
            butthree = btc;
            if (btc == 1 && bta == 0 && btb == 1)
            {
                btok.Location = btcontinue.Location;
            }
            if (bta == 0 && btb == 1 && btc == 0)
            {
                btok.Location = btcancel.Location;
            }
            // Removes every "#@$" marker, then turns each literal backslash-n pair into a real
            // line break.
            MessInfo = MessInfo.Replace("#@$", "");
            MessInfo = MessInfo.Replace("\\n", "\n");
            lbmessage.Text = MessInfo;
        }
        /// <summary>
        /// control button is visable or not
        /// </summary>
        private void SetVisiableButon()
        {
            if (butone == 1)
            {
                btcontinue.Visible = true;
            }
            if (buttwo == 1)
            {
                btok.Visible = true;
            }
            if (butthree == 1)
            {
                btcancel.Visible = true;
            }
        }


        private void MessageBoxTwoButtons_Load(object sender, EventArgs e)
        {
        }

        private void DispLoadInfo()
        {
            // The paths are relative to the working directory, and a missing file makes the Bitmap
            // constructor throw, so the form cannot be built.
            panelTitle.BackgroundImage = new Bitmap("ImportantFiles/imges/title2.jpg");
            pbclose.BackgroundImage = new Bitmap("ImportantFiles/imges/close.png");

            btok.Font = new Font(ResourceCulture.GetString("FontStyles"),
                                          float.Parse(ResourceCulture.GetString("FontSizes")),
                                          this.Font.Style);
            btcancel.Font = new Font(ResourceCulture.GetString("FontStyles"),
                                        float.Parse(ResourceCulture.GetString("FontSizes")),
                                        this.Font.Style);
            btcontinue.Font = new Font(ResourceCulture.GetString("FontStyles"),
                                        float.Parse(ResourceCulture.GetString("FontSizes")),
                                        this.Font.Style);

            this.Text = ResourceCulture.GetString("AboutLengthOne");

            // In the first-flag layout the captions follow the click handlers: btok reads continue
            // and returns OK, btcontinue reads cancel and returns Cancel, and btcancel reads
            // detail and returns Retry. btok also takes the first tab position.
            if (butone == 1)
            {
                btok.Text = ResourceCulture.GetString("crtbtcontinue");
                btcontinue.Text = ResourceCulture.GetString("messformCancel");
                btcancel.Text = ResourceCulture.GetString("crbtditail");
                btok.TabIndex = 0;
            }
            else 
            {
                btok.Text = ResourceCulture.GetString("messformOK");
                btcancel.Text = ResourceCulture.GetString("messformCancel");
                btcontinue.Text = ResourceCulture.GetString("messformContinue");
            }
            pbmessage.BackgroundImage = new Bitmap("ImportantFiles/imges/comment.png");

            lbmessage.Font = new Font(ResourceCulture.GetString("FontStyles"),
                                        float.Parse(ResourceCulture.GetString("FontSizes")),
                                        this.Font.Style);
        }


        #region UI event

        private void panelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            mPoint = e.Location;
        }

        private void panelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int _x, _y;
                // Example: grabbed at (10,5) with the cursor now at (25,8), the form moves 15
                // right and 3 down. The panel moves with the form, so the grab point stays under
                // the cursor.
                _x = this.Location.X + e.X - mPoint.X;
                _y = this.Location.Y + e.Y - mPoint.Y;
                this.Location = new Point(_x, _y);
            }
        }

        private void pbclose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Close();
            }
        }

        /// <summary>
        /// set mouse button event - that mose down the mouse location moving
        /// </summary>
        /// <param name="pb"></param>
        /// <returns></returns>
        private Point ClickOnFunction(PictureBox pb)
        {
            // A null box gives (0,0). Otherwise the close icon shifts one pixel down-right on
            // press, (350,5) to (351,6), and ClickOffFunction shifts it back on release.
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

        private void pbclose_MouseDown(object sender, MouseEventArgs e)
        {
            pbclose.Location = ClickOnFunction(pbclose);
        }

        private void pbclose_MouseUp(object sender, MouseEventArgs e)
        {
            pbclose.Location = ClickOffFunction(pbclose);
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog. This button means Retry in
            // the first-flag layout and Cancel otherwise.
            if (butone == 1)
            {
                this.DialogResult = DialogResult.Retry;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
            
        }

        private void btok_Click(object sender, EventArgs e)
        {
            a=3;
            this.DialogResult = DialogResult.OK;
        }

        private void btcontinue_Click(object sender, EventArgs e)
        {
            // Mirror of btcancel_Click: Cancel in the first-flag layout, Retry otherwise.
            if (butone == 1)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.Retry;
            }
        }
        #endregion
    }
}
