namespace BelneRel
{
    partial class AutoConnectForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Lets go of the images AutoConnectForm_Load loaded from files.
            if (disposing)
            {
                panelTitle.BackgroundImage?.Dispose();
                PbClose.BackgroundImage?.Dispose();
                PbReconnected.BackgroundImage?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoConnectForm));
            this.PbReconnected = new System.Windows.Forms.PictureBox();
            this.BtOk = new System.Windows.Forms.Button();
            this.BtCancle = new System.Windows.Forms.Button();
            this.LbInfo = new System.Windows.Forms.Label();
            this.tenSecondsTimer = new System.Windows.Forms.Timer(this.components);
            this.panelTitle = new System.Windows.Forms.Panel();
            this.PbClose = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.PbReconnected)).BeginInit();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbClose)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PbReconnected
            // 
            this.PbReconnected.Location = new System.Drawing.Point(33, 55);
            this.PbReconnected.Name = "PbReconnected";
            this.PbReconnected.Size = new System.Drawing.Size(32, 32);
            this.PbReconnected.TabIndex = 0;
            this.PbReconnected.TabStop = false;
            // 
            // BtOk
            // 
            this.BtOk.Location = new System.Drawing.Point(199, 3);
            this.BtOk.Name = "BtOk";
            this.BtOk.Size = new System.Drawing.Size(84, 29);
            this.BtOk.TabIndex = 1;
            this.BtOk.Text = "button1";
            this.BtOk.UseVisualStyleBackColor = true;
            this.BtOk.Click += new System.EventHandler(this.BtOk_Click);
            // 
            // BtCancle
            // 
            this.BtCancle.Location = new System.Drawing.Point(286, 3);
            this.BtCancle.Name = "BtCancle";
            this.BtCancle.Size = new System.Drawing.Size(84, 29);
            this.BtCancle.TabIndex = 2;
            this.BtCancle.Text = "button1";
            this.BtCancle.UseVisualStyleBackColor = true;
            this.BtCancle.Click += new System.EventHandler(this.BtCancle_Click);
            // 
            // LbInfo
            // 
            this.LbInfo.AutoSize = true;
            this.LbInfo.Location = new System.Drawing.Point(103, 55);
            this.LbInfo.Name = "LbInfo";
            this.LbInfo.Size = new System.Drawing.Size(41, 12);
            this.LbInfo.TabIndex = 3;
            this.LbInfo.Text = "label1";
            // 
            // tenSecondsTimer
            // 
            this.tenSecondsTimer.Interval = 1000;
            this.tenSecondsTimer.Tick += new System.EventHandler(this.tenSecondsTimer_Tick);
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.PbClose);
            this.panelTitle.Location = new System.Drawing.Point(1, 1);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(375, 25);
            this.panelTitle.TabIndex = 4;
            this.panelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseMove);
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseDown);
            // 
            // PbClose
            // 
            this.PbClose.BackColor = System.Drawing.Color.Transparent;
            this.PbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PbClose.Location = new System.Drawing.Point(347, 4);
            this.PbClose.Name = "PbClose";
            this.PbClose.Size = new System.Drawing.Size(16, 16);
            this.PbClose.TabIndex = 6;
            this.PbClose.TabStop = false;
            this.PbClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseClick);
            this.PbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PbClose_MouseDown);
            this.PbClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PbClose_MouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panelTitle);
            this.panel1.Controls.Add(this.PbReconnected);
            this.panel1.Controls.Add(this.LbInfo);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(375, 188);
            this.panel1.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.BtOk);
            this.panel2.Controls.Add(this.BtCancle);
            this.panel2.Location = new System.Drawing.Point(1, 152);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(374, 35);
            this.panel2.TabIndex = 5;
            // 
            // AutoConnectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(127)))), ((int)(((byte)(227)))));
            this.ClientSize = new System.Drawing.Size(376, 189);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoConnectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.AutoConnectForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PbReconnected)).EndInit();
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbClose)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.PictureBox PbReconnected;
        private System.Windows.Forms.Button BtOk;
        private System.Windows.Forms.Button BtCancle;
        private System.Windows.Forms.Label LbInfo;
        private System.Windows.Forms.Timer tenSecondsTimer;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox PbClose;
    }
}
