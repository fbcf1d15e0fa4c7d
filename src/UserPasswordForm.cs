/*
 * A dialog for editing a ServerEntity's user name and password, with its labels, buttons and title
 * text looked up through ResourceCulture. OK refuses either box being empty. Otherwise it writes
 * both values onto the entity passed to the constructor, calls the owning MainForm, and then sets
 * DialogResult. A left click on the close picture takes the same path as Cancel, and dragging the
 * title panel moves the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelneRel.common;
using BelneRel.Entity;

namespace BelneRel
{
    /// <summary>
    /// Asks for the user name and password of a profile that lacks them; OK puts both on the
    /// entity and reports them to the MainForm that owns the dialog.
    /// </summary>
    public partial class UserPasswordForm : Form
    {
        /// <summary>
        /// Cursor position inside the title panel at the last mouse press, used as the drag anchor.
        /// </summary>
        private Point mPoint;
        private ServerEntity entity;

        public UserPasswordForm(ServerEntity entity)
        {
            InitializeComponent();
            this.entity = entity;
            initSkin();
            tbUserName.Text = entity.UserName;
            tbPassword.Text = entity.Password;
        }

        private void initSkin()
        {
            // These paths are relative, so they resolve against the working directory, and a
            // missing image makes the Bitmap constructor throw.
            this.panelTitle.BackgroundImage = new Bitmap("ImportantFiles/imges/title2.jpg");
            this.pbClose.BackgroundImage = new Bitmap("ImportantFiles/imges/close.png");
            // The font family and size come from resources, and the size is parsed in the current
            // thread's culture.
            Font font = new Font(ResourceCulture.GetString("FontStyles"),
                                 float.Parse(ResourceCulture.GetString("FontSizes")),
                                 this.Font.Style);
            lbUserName.Font = font;
            lbPassword.Font = font;
            tbUserName.Font = font;
            tbPassword.Font = font;
            btnOK.Font = font;
            btnCancel.Font = font;
            lbUserName.Text = ResourceCulture.GetString("CurrentUserName");
            lbPassword.Text = ResourceCulture.GetString("InputPassword");
            btnOK.Text = ResourceCulture.GetString("ListBtnOk");
            btnCancel.Text = ResourceCulture.GetString("ListBtnCancel");
            this.Text = ResourceCulture.GetString("AboutLengthOne");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only null or empty text is refused, so a single space passes as a user name or
            // password.
            if (String.IsNullOrEmpty(tbUserName.Text) || String.IsNullOrEmpty(tbPassword.Text))
            {
                MessageForm mes = new MessageForm(0, 1, 0, ResourceCulture.GetString("messEmptyUserOrPassword"));
                mes.ShowDialog(this);
                mes.Dispose();
                return;
            }
            entity.UserName = tbUserName.Text;
            entity.Password = tbPassword.Text;
            // With no owner, or an owner that is not a MainForm, nobody is notified, but
            // DialogResult is still set to OK.
            MainForm main = this.Owner as MainForm;
            if (main != null)
            {
                main.GetBackStateOK(entity.UserName, entity.Password);
            }
            // This is set last, after the entity is updated and the owner told, because setting it
            // ends a ShowDialog call.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            MainForm main = this.Owner as MainForm;
            if (main != null)
            {
                main.GetBackStateCancle();
            }
            this.DialogResult = DialogResult.Cancel;
        }

        #region UI event

        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // This reuses the Cancel handler, so the owner hears the same cancel either way.
                btnCancel_Click(sender, e);
            }
        }

        private void panelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            mPoint = e.Location;
        }

        private void panelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // e is relative to the panel, which moves with the form. A press at (10,5)
                // followed by a move to (30,12) shifts the form by (20,7), which puts the cursor
                // back at (10,5) in the panel.
                this.Location = new Point(this.Location.X + e.X - mPoint.X, this.Location.Y + e.Y - mPoint.Y);
            }
        }
        #endregion
    }
}
