/*
 * Edits one connection profile in a borderless dialog and saves it through ServerService. Without
 * a profile, it builds a new ServerEntity keyed one past the highest stored PKey and adds it.
 * Given a profile, it fills the boxes from it and edits that same object in place.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BelneRel.common;
using BelneRel.Entity;
using BelneRel.service;

namespace BelneRel
{
    /// <summary>
    /// Adds a connection profile, or edits the one it is given. The VPN name and the server are
    /// required.
    /// </summary>
    public partial class AddOrEditServerForm : Form
    {
        private Point mPoint;
        private ServerService serverService = ServerService.GetInstance();
        //编辑时为被编辑的连接，新规时为null
        private ServerEntity entity;

        public AddOrEditServerForm()
        {
            InitializeComponent();
            initSkin();
        }

        /// <summary>
        /// Runs initSkin before filling the boxes, and keeps the entity so that btnOK_Click edits
        /// it rather than adding a new one.
        /// </summary>
        public AddOrEditServerForm(ServerEntity entity)
        {
            InitializeComponent();
            initSkin();
            this.entity = entity;
            tbVpnName.Text = entity.VpnName;
            tbServer.Text = entity.Server;
            tbUserName.Text = entity.UserName;
            tbPassword.Text = entity.Password;
            tbComment.Text = entity.Comment;
        }

        private void initSkin()
        {
            // Relative paths resolve against the exe's folder, which Program.Main sets as the
            // current directory before any form opens.
            this.panelTitle.BackgroundImage = new Bitmap("ImportantFiles/imges/title2.jpg");
            this.pbClose.BackgroundImage = new Bitmap("ImportantFiles/imges/close.png");
            this.Font = new Font(ResourceCulture.GetString("FontStyles"),
                                 float.Parse(ResourceCulture.GetString("FontSizes")),
                                 this.Font.Style);
            lbVpnName.Text = ResourceCulture.GetString("CurrentVpnName");
            lbServer.Text = ResourceCulture.GetString("CurrentServer");
            lbUserName.Text = ResourceCulture.GetString("CurrentUserName");
            lbPassword.Text = ResourceCulture.GetString("InputPassword");
            lbComment.Text = ResourceCulture.GetString("CurrentComment");
            btnOK.Text = ResourceCulture.GetString("ListBtnOk");
            btnCancel.Text = ResourceCulture.GetString("ListBtnCancel");
            this.Text = ResourceCulture.GetString("AboutLengthOne");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trimming means a name or server made only of spaces counts as empty. The message is
            // shown and the dialog stays open so the user can correct the fields.
            if (String.IsNullOrEmpty(tbVpnName.Text.Trim()) || String.IsNullOrEmpty(tbServer.Text.Trim()))
            {
                MessageForm mes = new MessageForm(0, 1, 0, ResourceCulture.GetString("messEmptyVpnNameOrServer"));
                mes.ShowDialog(this);
                mes.Dispose();
                return;
            }
            bool isNew = (entity == null);
            if (isNew)
            {
                entity = new ServerEntity();
                entity.PKey = NextKey().ToString();
                // Only a new profile gets its PKey and State here; an edit keeps the entity's
                // existing ones.
                entity.State = "0";
            }
            // Only the VPN name and server are stored trimmed; the user name, password and comment
            // are kept exactly as typed.
            entity.VpnName = tbVpnName.Text.Trim();
            entity.Server = tbServer.Text.Trim();
            entity.UserName = tbUserName.Text;
            entity.Password = tbPassword.Text;
            entity.Comment = tbComment.Text;
            if (isNew)
            {
                serverService.Add(entity);
            }
            else
            {
                serverService.Edit(entity);
            }
            // Setting DialogResult on a modal form closes it, so the caller's ShowDialog returns
            // OK only after a save.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 下一个未使用的PKey：现有最大值加1
        /// </summary>
        private int NextKey()
        {
            // Starting at 0 makes an empty table yield key 1, and stored keys 1, 3 and 7 yield 8.
            // int.Parse throws if any stored PKey is not a whole number.
            int max = 0;
            DataTable servers = serverService.getServers();
            foreach (DataRow row in servers.Rows)
            {
                max = Math.Max(max, int.Parse(row["PKey"].ToString()));
            }
            return max + 1;
        }

        #region UI event

        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Close();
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
                // e is relative to the title panel, which moves with the form, so the offset from
                // mPoint is the drag distance. For example, a press at (10, 5) and a move to (14,
                // 8) shift the form 4 right and 3 down.
                this.Location = new Point(this.Location.X + e.X - mPoint.X, this.Location.Y + e.Y - mPoint.Y);
            }
        }
        #endregion
    }
}
