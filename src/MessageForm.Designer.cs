namespace BelneRel
{
    partial class MessageForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Lets go of the images DispLoadInfo loaded from files.
            if (disposing)
            {
                panelTitle.BackgroundImage?.Dispose();
                pbclose.BackgroundImage?.Dispose();
                pbmessage.BackgroundImage?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
            this.pbmessage = new System.Windows.Forms.PictureBox();
            this.lbmessage = new System.Windows.Forms.Label();
            this.btok = new System.Windows.Forms.Button();
            this.btcancel = new System.Windows.Forms.Button();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.pbclose = new System.Windows.Forms.PictureBox();
            this.panelOuter = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btcontinue = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbmessage)).BeginInit();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbclose)).BeginInit();
            this.panelOuter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbmessage
            // 
            this.pbmessage.Location = new System.Drawing.Point(37, 56);
            this.pbmessage.Name = "pbmessage";
            this.pbmessage.Size = new System.Drawing.Size(32, 32);
            this.pbmessage.TabIndex = 0;
            this.pbmessage.TabStop = false;
            // 
            // lbmessage
            // 
            this.lbmessage.AutoSize = true;
            this.lbmessage.Location = new System.Drawing.Point(98, 57);
            this.lbmessage.Name = "lbmessage";
            this.lbmessage.Size = new System.Drawing.Size(41, 12);
            this.lbmessage.TabIndex = 1;
            this.lbmessage.Text = "label1";
            // 
            // btok
            // 
            this.btok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btok.Location = new System.Drawing.Point(113, 2);
            this.btok.Name = "btok";
            this.btok.Size = new System.Drawing.Size(84, 29);
            this.btok.TabIndex = 4;
            this.btok.Text = "button1";
            this.btok.UseVisualStyleBackColor = true;
            this.btok.Visible = false;
            this.btok.Click += new System.EventHandler(this.btok_Click);
            // 
            // btcancel
            // 
            this.btcancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btcancel.Location = new System.Drawing.Point(287, 2);
            this.btcancel.Name = "btcancel";
            this.btcancel.Size = new System.Drawing.Size(84, 29);
            this.btcancel.TabIndex = 3;
            this.btcancel.Text = "button2";
            this.btcancel.UseVisualStyleBackColor = true;
            this.btcancel.Visible = false;
            this.btcancel.Click += new System.EventHandler(this.btcancel_Click);
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.pbclose);
            this.panelTitle.Location = new System.Drawing.Point(0, 1);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(375, 25);
            this.panelTitle.TabIndex = 4;
            this.panelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseMove);
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseDown);
            // 
            // pbclose
            // 
            this.pbclose.BackColor = System.Drawing.Color.Transparent;
            this.pbclose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbclose.Location = new System.Drawing.Point(350, 5);
            this.pbclose.Name = "pbclose";
            this.pbclose.Size = new System.Drawing.Size(16, 16);
            this.pbclose.TabIndex = 5;
            this.pbclose.TabStop = false;
            this.pbclose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbclose_MouseClick);
            this.pbclose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbclose_MouseDown);
            this.pbclose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbclose_MouseUp);
            // 
            // panelOuter
            // 
            this.panelOuter.BackColor = System.Drawing.Color.White;
            this.panelOuter.Controls.Add(this.panel2);
            this.panelOuter.Controls.Add(this.panelTitle);
            this.panelOuter.Controls.Add(this.pbmessage);
            this.panelOuter.Controls.Add(this.lbmessage);
            this.panelOuter.Location = new System.Drawing.Point(1, -1);
            this.panelOuter.Name = "panelOuter";
            this.panelOuter.Size = new System.Drawing.Size(375, 163);
            this.panelOuter.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel2.Controls.Add(this.btcontinue);
            this.panel2.Controls.Add(this.btok);
            this.panel2.Controls.Add(this.btcancel);
            this.panel2.Location = new System.Drawing.Point(1, 128);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(374, 35);
            this.panel2.TabIndex = 5;
            // 
            // btcontinue
            // 
            this.btcontinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btcontinue.Location = new System.Drawing.Point(201, 2);
            this.btcontinue.Name = "btcontinue";
            this.btcontinue.Size = new System.Drawing.Size(84, 29);
            this.btcontinue.TabIndex = 2;
            this.btcontinue.Text = "button1";
            this.btcontinue.UseVisualStyleBackColor = true;
            this.btcontinue.Visible = false;
            this.btcontinue.Click += new System.EventHandler(this.btcontinue_Click);
            // 
            // MessageForm
            // 
            this.AcceptButton = this.btok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(127)))), ((int)(((byte)(227)))));
            this.ClientSize = new System.Drawing.Size(377, 163);
            this.Controls.Add(this.panelOuter);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.MessageBoxTwoButtons_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbmessage)).EndInit();
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbclose)).EndInit();
            this.panelOuter.ResumeLayout(false);
            this.panelOuter.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pbmessage;
        private System.Windows.Forms.Label lbmessage;
        private System.Windows.Forms.Button btok;
        private System.Windows.Forms.Button btcancel;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.PictureBox pbclose;
        private System.Windows.Forms.Panel panelOuter;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btcontinue;
    }
}
