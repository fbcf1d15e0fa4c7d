namespace BelneRel
{
    partial class CertiticDispForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CertiticDispForm));
            this.panelCrtTitle = new System.Windows.Forms.Panel();
            this.pbCloseCrt = new System.Windows.Forms.PictureBox();
            this.panelOuter = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btcancel = new System.Windows.Forms.Button();
            this.btaccept = new System.Windows.Forms.Button();
            this.gpIssuer = new System.Windows.Forms.GroupBox();
            this.lbisorgnavalue = new System.Windows.Forms.Label();
            this.lbiscounavalue = new System.Windows.Forms.Label();
            this.lbiscomnavalue = new System.Windows.Forms.Label();
            this.lbisorgna = new System.Windows.Forms.Label();
            this.lbiscouna = new System.Windows.Forms.Label();
            this.lbiscomna = new System.Windows.Forms.Label();
            this.gpSubject = new System.Windows.Forms.GroupBox();
            this.lborgnavalue = new System.Windows.Forms.Label();
            this.lbcounavalue = new System.Windows.Forms.Label();
            this.lbcomnavalue = new System.Windows.Forms.Label();
            this.lborgna = new System.Windows.Forms.Label();
            this.lbcouna = new System.Windows.Forms.Label();
            this.lbcomna = new System.Windows.Forms.Label();
            this.gpInformation = new System.Windows.Forms.GroupBox();
            this.lbexpvalue = new System.Windows.Forms.Label();
            this.lbNotvabvalue = new System.Windows.Forms.Label();
            this.lbsigalvalue = new System.Windows.Forms.Label();
            this.lbsernuvalue = new System.Windows.Forms.Label();
            this.lbNotTrustvalue = new System.Windows.Forms.Label();
            this.lbexp = new System.Windows.Forms.Label();
            this.lbNotvab = new System.Windows.Forms.Label();
            this.lbsigal = new System.Windows.Forms.Label();
            this.lbsernu = new System.Windows.Forms.Label();
            this.lbNotTrust = new System.Windows.Forms.Label();
            this.pbcrt = new System.Windows.Forms.PictureBox();
            this.panelCrtTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCloseCrt)).BeginInit();
            this.panelOuter.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gpIssuer.SuspendLayout();
            this.gpSubject.SuspendLayout();
            this.gpInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbcrt)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCrtTitle
            // 
            this.panelCrtTitle.Controls.Add(this.pbCloseCrt);
            this.panelCrtTitle.Location = new System.Drawing.Point(0, -1);
            this.panelCrtTitle.Name = "panelCrtTitle";
            this.panelCrtTitle.Size = new System.Drawing.Size(486, 26);
            this.panelCrtTitle.TabIndex = 0;
            this.panelCrtTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelCrtTitle_MouseMove);
            this.panelCrtTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelCrtTitle_MouseDown);
            // 
            // pbCloseCrt
            // 
            this.pbCloseCrt.BackColor = System.Drawing.Color.Transparent;
            this.pbCloseCrt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCloseCrt.Location = new System.Drawing.Point(463, 5);
            this.pbCloseCrt.Name = "pbCloseCrt";
            this.pbCloseCrt.Size = new System.Drawing.Size(16, 16);
            this.pbCloseCrt.TabIndex = 1;
            this.pbCloseCrt.TabStop = false;
            this.pbCloseCrt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbCloseCrt_MouseClick);
            this.pbCloseCrt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbCloseCrt_MouseDown);
            this.pbCloseCrt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbCloseCrt_MouseUp);
            // 
            // panelOuter
            // 
            this.panelOuter.BackColor = System.Drawing.Color.White;
            this.panelOuter.Controls.Add(this.panel1);
            this.panelOuter.Controls.Add(this.gpIssuer);
            this.panelOuter.Controls.Add(this.gpSubject);
            this.panelOuter.Controls.Add(this.gpInformation);
            this.panelOuter.Controls.Add(this.panelCrtTitle);
            this.panelOuter.Location = new System.Drawing.Point(1, 0);
            this.panelOuter.Name = "panelOuter";
            this.panelOuter.Size = new System.Drawing.Size(486, 559);
            this.panelOuter.TabIndex = 1;
            this.panelOuter.Paint += new System.Windows.Forms.PaintEventHandler(this.panelOuter_Paint);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel1.Controls.Add(this.btcancel);
            this.panel1.Controls.Add(this.btaccept);
            this.panel1.Location = new System.Drawing.Point(1, 525);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 35);
            this.panel1.TabIndex = 4;
            // 
            // btcancel
            // 
            this.btcancel.Location = new System.Drawing.Point(395, 3);
            this.btcancel.Name = "btcancel";
            this.btcancel.Size = new System.Drawing.Size(84, 29);
            this.btcancel.TabIndex = 1;
            this.btcancel.Text = "button1";
            this.btcancel.UseVisualStyleBackColor = true;
            this.btcancel.Click += new System.EventHandler(this.btcancel_Click);
            // 
            // btaccept
            // 
            this.btaccept.Location = new System.Drawing.Point(309, 3);
            this.btaccept.Name = "btaccept";
            this.btaccept.Size = new System.Drawing.Size(84, 29);
            this.btaccept.TabIndex = 0;
            this.btaccept.Text = "button1";
            this.btaccept.UseVisualStyleBackColor = true;
            this.btaccept.Click += new System.EventHandler(this.btaccept_Click);
            // 
            // gpIssuer
            // 
            this.gpIssuer.Controls.Add(this.lbisorgnavalue);
            this.gpIssuer.Controls.Add(this.lbiscounavalue);
            this.gpIssuer.Controls.Add(this.lbiscomnavalue);
            this.gpIssuer.Controls.Add(this.lbisorgna);
            this.gpIssuer.Controls.Add(this.lbiscouna);
            this.gpIssuer.Controls.Add(this.lbiscomna);
            this.gpIssuer.Location = new System.Drawing.Point(28, 382);
            this.gpIssuer.Name = "gpIssuer";
            this.gpIssuer.Size = new System.Drawing.Size(422, 122);
            this.gpIssuer.TabIndex = 3;
            this.gpIssuer.TabStop = false;
            this.gpIssuer.Text = "groupBox1";
            // 
            // lbisorgnavalue
            // 
            this.lbisorgnavalue.Location = new System.Drawing.Point(220, 86);
            this.lbisorgnavalue.Name = "lbisorgnavalue";
            this.lbisorgnavalue.Size = new System.Drawing.Size(187, 28);
            this.lbisorgnavalue.TabIndex = 5;
            this.lbisorgnavalue.Text = "label1";
            // 
            // lbiscounavalue
            // 
            this.lbiscounavalue.AutoSize = true;
            this.lbiscounavalue.Location = new System.Drawing.Point(220, 63);
            this.lbiscounavalue.Name = "lbiscounavalue";
            this.lbiscounavalue.Size = new System.Drawing.Size(41, 12);
            this.lbiscounavalue.TabIndex = 4;
            this.lbiscounavalue.Text = "label1";
            // 
            // lbiscomnavalue
            // 
            this.lbiscomnavalue.Location = new System.Drawing.Point(220, 28);
            this.lbiscomnavalue.Name = "lbiscomnavalue";
            this.lbiscomnavalue.Size = new System.Drawing.Size(187, 28);
            this.lbiscomnavalue.TabIndex = 3;
            this.lbiscomnavalue.Text = "label1";
            // 
            // lbisorgna
            // 
            this.lbisorgna.AutoSize = true;
            this.lbisorgna.Location = new System.Drawing.Point(45, 86);
            this.lbisorgna.Name = "lbisorgna";
            this.lbisorgna.Size = new System.Drawing.Size(41, 12);
            this.lbisorgna.TabIndex = 2;
            this.lbisorgna.Text = "label1";
            // 
            // lbiscouna
            // 
            this.lbiscouna.AutoSize = true;
            this.lbiscouna.Location = new System.Drawing.Point(45, 63);
            this.lbiscouna.Name = "lbiscouna";
            this.lbiscouna.Size = new System.Drawing.Size(41, 12);
            this.lbiscouna.TabIndex = 1;
            this.lbiscouna.Text = "label1";
            // 
            // lbiscomna
            // 
            this.lbiscomna.AutoSize = true;
            this.lbiscomna.Location = new System.Drawing.Point(45, 28);
            this.lbiscomna.Name = "lbiscomna";
            this.lbiscomna.Size = new System.Drawing.Size(41, 12);
            this.lbiscomna.TabIndex = 0;
            this.lbiscomna.Text = "label1";
            // 
            // gpSubject
            // 
            this.gpSubject.Controls.Add(this.lborgnavalue);
            this.gpSubject.Controls.Add(this.lbcounavalue);
            this.gpSubject.Controls.Add(this.lbcomnavalue);
            this.gpSubject.Controls.Add(this.lborgna);
            this.gpSubject.Controls.Add(this.lbcouna);
            this.gpSubject.Controls.Add(this.lbcomna);
            this.gpSubject.Location = new System.Drawing.Point(30, 244);
            this.gpSubject.Name = "gpSubject";
            this.gpSubject.Size = new System.Drawing.Size(420, 122);
            this.gpSubject.TabIndex = 2;
            this.gpSubject.TabStop = false;
            this.gpSubject.Text = "groupBox1";
            // 
            // lborgnavalue
            // 
            this.lborgnavalue.Location = new System.Drawing.Point(220, 86);
            this.lborgnavalue.Name = "lborgnavalue";
            this.lborgnavalue.Size = new System.Drawing.Size(187, 28);
            this.lborgnavalue.TabIndex = 5;
            this.lborgnavalue.Text = "label1";
            // 
            // lbcounavalue
            // 
            this.lbcounavalue.AutoSize = true;
            this.lbcounavalue.Location = new System.Drawing.Point(220, 63);
            this.lbcounavalue.Name = "lbcounavalue";
            this.lbcounavalue.Size = new System.Drawing.Size(41, 12);
            this.lbcounavalue.TabIndex = 4;
            this.lbcounavalue.Text = "label1";
            // 
            // lbcomnavalue
            // 
            this.lbcomnavalue.Location = new System.Drawing.Point(220, 28);
            this.lbcomnavalue.Name = "lbcomnavalue";
            this.lbcomnavalue.Size = new System.Drawing.Size(187, 28);
            this.lbcomnavalue.TabIndex = 3;
            this.lbcomnavalue.Text = "label1";
            // 
            // lborgna
            // 
            this.lborgna.AutoSize = true;
            this.lborgna.Location = new System.Drawing.Point(45, 86);
            this.lborgna.Name = "lborgna";
            this.lborgna.Size = new System.Drawing.Size(41, 12);
            this.lborgna.TabIndex = 2;
            this.lborgna.Text = "label1";
            // 
            // lbcouna
            // 
            this.lbcouna.AutoSize = true;
            this.lbcouna.Location = new System.Drawing.Point(45, 63);
            this.lbcouna.Name = "lbcouna";
            this.lbcouna.Size = new System.Drawing.Size(41, 12);
            this.lbcouna.TabIndex = 1;
            this.lbcouna.Text = "label1";
            // 
            // lbcomna
            // 
            this.lbcomna.AutoSize = true;
            this.lbcomna.Location = new System.Drawing.Point(45, 27);
            this.lbcomna.Name = "lbcomna";
            this.lbcomna.Size = new System.Drawing.Size(41, 12);
            this.lbcomna.TabIndex = 0;
            this.lbcomna.Text = "label1";
            // 
            // gpInformation
            // 
            this.gpInformation.Controls.Add(this.lbexpvalue);
            this.gpInformation.Controls.Add(this.lbNotvabvalue);
            this.gpInformation.Controls.Add(this.lbsigalvalue);
            this.gpInformation.Controls.Add(this.lbsernuvalue);
            this.gpInformation.Controls.Add(this.lbNotTrustvalue);
            this.gpInformation.Controls.Add(this.lbexp);
            this.gpInformation.Controls.Add(this.lbNotvab);
            this.gpInformation.Controls.Add(this.lbsigal);
            this.gpInformation.Controls.Add(this.lbsernu);
            this.gpInformation.Controls.Add(this.lbNotTrust);
            this.gpInformation.Controls.Add(this.pbcrt);
            this.gpInformation.Location = new System.Drawing.Point(34, 45);
            this.gpInformation.Name = "gpInformation";
            this.gpInformation.Size = new System.Drawing.Size(418, 184);
            this.gpInformation.TabIndex = 1;
            this.gpInformation.TabStop = false;
            this.gpInformation.Text = "groupBox1";
            // 
            // lbexpvalue
            // 
            this.lbexpvalue.AutoSize = true;
            this.lbexpvalue.Location = new System.Drawing.Point(220, 158);
            this.lbexpvalue.Name = "lbexpvalue";
            this.lbexpvalue.Size = new System.Drawing.Size(41, 12);
            this.lbexpvalue.TabIndex = 10;
            this.lbexpvalue.Text = "label1";
            // 
            // lbNotvabvalue
            // 
            this.lbNotvabvalue.AutoSize = true;
            this.lbNotvabvalue.Location = new System.Drawing.Point(220, 132);
            this.lbNotvabvalue.Name = "lbNotvabvalue";
            this.lbNotvabvalue.Size = new System.Drawing.Size(41, 12);
            this.lbNotvabvalue.TabIndex = 9;
            this.lbNotvabvalue.Text = "label1";
            // 
            // lbsigalvalue
            // 
            this.lbsigalvalue.AutoSize = true;
            this.lbsigalvalue.Location = new System.Drawing.Point(220, 106);
            this.lbsigalvalue.Name = "lbsigalvalue";
            this.lbsigalvalue.Size = new System.Drawing.Size(41, 12);
            this.lbsigalvalue.TabIndex = 8;
            this.lbsigalvalue.Text = "label1";
            // 
            // lbsernuvalue
            // 
            this.lbsernuvalue.AutoSize = true;
            this.lbsernuvalue.Location = new System.Drawing.Point(220, 80);
            this.lbsernuvalue.Name = "lbsernuvalue";
            this.lbsernuvalue.Size = new System.Drawing.Size(41, 12);
            this.lbsernuvalue.TabIndex = 7;
            this.lbsernuvalue.Text = "label1";
            // 
            // lbNotTrustvalue
            // 
            this.lbNotTrustvalue.AutoSize = true;
            this.lbNotTrustvalue.Location = new System.Drawing.Point(220, 40);
            this.lbNotTrustvalue.Name = "lbNotTrustvalue";
            this.lbNotTrustvalue.Size = new System.Drawing.Size(41, 12);
            this.lbNotTrustvalue.TabIndex = 6;
            this.lbNotTrustvalue.Text = "label1";
            // 
            // lbexp
            // 
            this.lbexp.AutoSize = true;
            this.lbexp.Location = new System.Drawing.Point(45, 158);
            this.lbexp.Name = "lbexp";
            this.lbexp.Size = new System.Drawing.Size(41, 12);
            this.lbexp.TabIndex = 5;
            this.lbexp.Text = "label1";
            // 
            // lbNotvab
            // 
            this.lbNotvab.AutoSize = true;
            this.lbNotvab.Location = new System.Drawing.Point(45, 132);
            this.lbNotvab.Name = "lbNotvab";
            this.lbNotvab.Size = new System.Drawing.Size(41, 12);
            this.lbNotvab.TabIndex = 4;
            this.lbNotvab.Text = "label1";
            // 
            // lbsigal
            // 
            this.lbsigal.AutoSize = true;
            this.lbsigal.Location = new System.Drawing.Point(45, 106);
            this.lbsigal.Name = "lbsigal";
            this.lbsigal.Size = new System.Drawing.Size(41, 12);
            this.lbsigal.TabIndex = 3;
            this.lbsigal.Text = "label1";
            // 
            // lbsernu
            // 
            this.lbsernu.AutoSize = true;
            this.lbsernu.Location = new System.Drawing.Point(45, 81);
            this.lbsernu.Name = "lbsernu";
            this.lbsernu.Size = new System.Drawing.Size(41, 12);
            this.lbsernu.TabIndex = 2;
            this.lbsernu.Text = "label1";
            // 
            // lbNotTrust
            // 
            this.lbNotTrust.AutoSize = true;
            this.lbNotTrust.Location = new System.Drawing.Point(95, 40);
            this.lbNotTrust.Name = "lbNotTrust";
            this.lbNotTrust.Size = new System.Drawing.Size(41, 12);
            this.lbNotTrust.TabIndex = 1;
            this.lbNotTrust.Text = "label1";
            // 
            // pbcrt
            // 
            this.pbcrt.Location = new System.Drawing.Point(38, 24);
            this.pbcrt.Name = "pbcrt";
            this.pbcrt.Size = new System.Drawing.Size(39, 39);
            this.pbcrt.TabIndex = 0;
            this.pbcrt.TabStop = false;
            // 
            // CertiticDispForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(127)))), ((int)(((byte)(227)))));
            this.ClientSize = new System.Drawing.Size(488, 561);
            this.Controls.Add(this.panelOuter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CertiticDispForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.CertiticDisp_Load);
            this.panelCrtTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCloseCrt)).EndInit();
            this.panelOuter.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gpIssuer.ResumeLayout(false);
            this.gpIssuer.PerformLayout();
            this.gpSubject.ResumeLayout(false);
            this.gpSubject.PerformLayout();
            this.gpInformation.ResumeLayout(false);
            this.gpInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbcrt)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelCrtTitle;
        private System.Windows.Forms.Panel panelOuter;
        private System.Windows.Forms.PictureBox pbCloseCrt;
        private System.Windows.Forms.GroupBox gpInformation;
        private System.Windows.Forms.GroupBox gpIssuer;
        private System.Windows.Forms.GroupBox gpSubject;
        private System.Windows.Forms.PictureBox pbcrt;
        private System.Windows.Forms.Label lbNotvab;
        private System.Windows.Forms.Label lbsigal;
        private System.Windows.Forms.Label lbsernu;
        private System.Windows.Forms.Label lbNotTrust;
        private System.Windows.Forms.Label lbexp;
        private System.Windows.Forms.Label lbisorgna;
        private System.Windows.Forms.Label lbiscouna;
        private System.Windows.Forms.Label lbiscomna;
        private System.Windows.Forms.Label lborgna;
        private System.Windows.Forms.Label lbcouna;
        private System.Windows.Forms.Label lbcomna;
        private System.Windows.Forms.Label lbisorgnavalue;
        private System.Windows.Forms.Label lbiscounavalue;
        private System.Windows.Forms.Label lbiscomnavalue;
        private System.Windows.Forms.Label lborgnavalue;
        private System.Windows.Forms.Label lbcounavalue;
        private System.Windows.Forms.Label lbcomnavalue;
        private System.Windows.Forms.Label lbexpvalue;
        private System.Windows.Forms.Label lbNotvabvalue;
        private System.Windows.Forms.Label lbsigalvalue;
        private System.Windows.Forms.Label lbsernuvalue;
        private System.Windows.Forms.Label lbNotTrustvalue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btcancel;
        private System.Windows.Forms.Button btaccept;
    }
}
