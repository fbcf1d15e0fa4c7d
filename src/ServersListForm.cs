/*
 * Shows the stored connection profiles in a list and lets the user add, edit, delete or choose
 * one. Add and Edit open AddOrEditServerForm as a modal dialog. Every change ends in BindServers,
 * which reloads the list from ServerService and asks MainForm to rebind its VPN name list too.
 * Choosing a row by OK or by double-click puts that row's PKey in pk and closes the form with
 * DialogResult.OK.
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
    /// Lists the connection profiles to add, edit, delete or choose one; OK leaves the chosen
    /// profile's key in pk.
    /// </summary>
    public partial class ServersListForm : Form
    {
        private Point mPoint;
        private MainForm mainForm;
        private ServerService serverService = ServerService.GetInstance();
        //选中的连接的PKey
        public string pk = "";

        public ServersListForm(MainForm mainForm)
        {
            InitializeComponent();
            // mainForm must be set before BindServers runs, because BindServers calls back into
            // it.
            this.mainForm = mainForm;
            // initSkin creates the list's columns, so it has to run before any rows are added.
            initSkin();
            BindServers();
        }

        private void initSkin()
        {
            this.panelTitle.BackgroundImage = new Bitmap("ImportantFiles/imges/title2.jpg");
            this.pbClose.BackgroundImage = new Bitmap("ImportantFiles/imges/close.png");
            this.Font = new Font(ResourceCulture.GetString("FontStyles"),
                                 float.Parse(ResourceCulture.GetString("FontSizes")),
                                 this.Font.Style);
            lvServers.Columns.Add(ResourceCulture.GetString("listvpnname"), 100);
            lvServers.Columns.Add(ResourceCulture.GetString("listserverip"), 100);
            lvServers.Columns.Add(ResourceCulture.GetString("listusername"), 90);
            lvServers.Columns.Add(ResourceCulture.GetString("listcomment"), 106);
            btnAdd.Text = ResourceCulture.GetString("ListBtnAdd");
            btnEdit.Text = ResourceCulture.GetString("ListBtnEdit");
            btnDelete.Text = ResourceCulture.GetString("ListBtnDelete");
            btnOK.Text = ResourceCulture.GetString("ListBtnOk");
            btnCancel.Text = ResourceCulture.GetString("ListBtnCancel");
            this.Text = ResourceCulture.GetString("AboutLengthOne");
        }

        /// <summary>
        /// 列表显示连接信息（不显示密码、PKey和状态）
        /// </summary>
        private void BindServers()
        {
            // Clearing first lets the list be rebuilt after every add, edit or delete without
            // doubling its rows.
            lvServers.Items.Clear();
            DataTable servers = serverService.getServers();
            foreach (DataRow row in servers.Rows)
            {
                // Columns are read by position and must line up with the four headers added in
                // initSkin.
                ListViewItem item = new ListViewItem(row[1].ToString());
                item.SubItems.Add(row[2].ToString());
                item.SubItems.Add(row[3].ToString());
                item.SubItems.Add(row[5].ToString());
                // The key travels in Tag so that SelectedServer and btnOK_Click can find the
                // stored profile again.
                item.Tag = row["PKey"].ToString();
                lvServers.Items.Add(item);
            }
            mainForm.cbxVpnNamesbind();
        }

        private ServerEntity SelectedServer()
        {
            if (lvServers.SelectedItems.Count == 0)
            {
                return null;
            }
            // MultiSelect is off, so the first selected item is the only one; a null return means
            // nothing is selected.
            return serverService.GetServerById(int.Parse((string)lvServers.SelectedItems[0].Tag));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddOrEditServerForm form = new AddOrEditServerForm();
            form.ShowDialog(this);
            form.Dispose();
            // The list is rebuilt whichever way the dialog closed.
            BindServers();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            ServerEntity entity = SelectedServer();
            if (entity == null)
            {
                return;
            }
            // That dialog changes this entity's fields in place before saving it.
            AddOrEditServerForm form = new AddOrEditServerForm(entity);
            form.ShowDialog(this);
            form.Dispose();
            BindServers();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            ServerEntity entity = SelectedServer();
            if (entity == null)
            {
                return;
            }
            // Deletes only when the confirmation dialog returns OK; any other result leaves both
            // the profile and the list as they are.
            MessageForm mes = new MessageForm(0, 1, 1, ResourceCulture.GetString("messDeleteServer"));
            DialogResult md = mes.ShowDialog(this);
            mes.Dispose();
            if (md == DialogResult.OK)
            {
                serverService.Delete(entity);
                BindServers();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This also handles the list's double-click. With no row selected, the form stays open
            // and pk keeps its previous value.
            if (lvServers.SelectedItems.Count == 0)
            {
                return;
            }
            pk = (string)lvServers.SelectedItems[0].Tag;
            this.DialogResult = DialogResult.OK;
        }

        #region UI event

        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Closing a modal form this way reports DialogResult.Cancel to the caller.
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
                this.Location = new Point(this.Location.X + e.X - mPoint.X, this.Location.Y + e.Y - mPoint.Y);
            }
        }
        #endregion
    }
}
