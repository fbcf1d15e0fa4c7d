/*
 * Shows the details of the certificate file stored next to the executable in a borderless dialog
 * with Accept and Cancel buttons. On Load, BindCrtInfo reads the certificate and fills the value
 * labels for its dates, serial number, signature algorithm, subject and issuer. DispInfo then sets
 * fonts, captions and images from ResourceCulture and shows the stored server address in
 * lbNotTrustvalue. The title panel drags the window, using mPoint as the grab point kept between
 * MouseDown and MouseMove. The close picture box shifts one pixel on press and release and closes
 * the form on a left click, while the two buttons set DialogResult.
 */
using System;
using BelneRel.common;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using BelneRel.service;
namespace BelneRel
{
    public partial class CertiticDispForm : Form
    {
        /// <summary>
        /// Server address shown in lbNotTrustvalue. It is only read when Load runs DispInfo, so a
        /// value set through Serveripdress after construction but before the form is shown still
        /// appears.
        /// </summary>
        private string serveripdress = "";
        public string Serveripdress
        {
            get { return serveripdress; }
            set { serveripdress = value;}
        }


        public CertiticDispForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent runs before the address is stored, so all labels exist by the time
        /// DispInfo reads the field on Load.
        /// </summary>
        public CertiticDispForm(string serverIp)
        {
            InitializeComponent();
            serveripdress = serverIp;}

        /// <summary>
        /// BindCrtInfo runs first. Any failure inside it is logged and not rethrown, so DispInfo
        /// still sets captions and images when the certificate cannot be read.
        /// </summary>
        private void CertiticDisp_Load(object sender, EventArgs e)
        {
         
            BindCrtInfo();
            DispInfo();
            

        }

        #region  界面初始化
        /// <summary>
        /// Every font is built from the same two resource entries. float.Parse reads FontSizes with
        /// the current culture and throws if the text is not a number; that exception is not caught
        /// in this method.
        /// </summary>
        private void DispInfo()
        {
            this.panelCrtTitle.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.pbCloseCrt.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
            this.gpInformation.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             this.gpSubject.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             this.gpIssuer.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             this.lbNotTrust.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             this.lbsernu.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             this.lbsigal.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             this.lbNotvab.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             this.lbexp.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             this.lbcomna.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             this.lbcouna.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             this.lborgna.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             this.lbiscomna.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             this.lbiscouna.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             this.lbisorgna.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             this.btaccept.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             this.btcancel.Font = new System.Drawing.Font(ResourceCulture.GetString("FontStyles"), float.Parse(ResourceCulture.GetString("FontSizes")), this.Font.Style);
             lbNotTrustvalue.Text = serveripdress;

            // These relative paths resolve against the process's current directory, not the
            // executable folder that BindCrtInfo uses to find the certificate.
            this.panelCrtTitle.BackgroundImage = new Bitmap(@"ImportantFiles/imges/title3.jpg");//title  
            this.pbCloseCrt.BackgroundImage = new Bitmap(@"ImportantFiles/imges/close.png");//关闭  
            this.gpInformation.Text = BelneRel.common.ResourceCulture.GetString("crInfomation");
            this.gpSubject.Text = BelneRel.common.ResourceCulture.GetString("crSubject");
            this.gpIssuer.Text = BelneRel.common.ResourceCulture.GetString("crIssuer");
            this.lbNotTrust.Text = BelneRel.common.ResourceCulture.GetString("crNotTrusted");//不信任证书链
            this.lbsernu.Text = BelneRel.common.ResourceCulture.GetString("crSerialNumber");//序列号
            this.lbsigal.Text = BelneRel.common.ResourceCulture.GetString("crSignatureAlgonthm");//签名算法
            this.lbNotvab.Text = BelneRel.common.ResourceCulture.GetString("crNot Valid Before");//起效日期
            this.lbexp.Text = BelneRel.common.ResourceCulture.GetString("crExpire");//终止日期
            this.lbcomna.Text = BelneRel.common.ResourceCulture.GetString("crCommonName");
            this.lbcouna.Text = BelneRel.common.ResourceCulture.GetString("crCountryName");
            this.lborgna.Text = BelneRel.common.ResourceCulture.GetString("crOrganizationName");
            this.lbiscomna.Text = BelneRel.common.ResourceCulture.GetString("crsCommonName");
            this.lbiscouna.Text = BelneRel.common.ResourceCulture.GetString("crsCountryName");
            this.lbisorgna.Text = BelneRel.common.ResourceCulture.GetString("crsOrganizationName");
            this.btaccept.Text = BelneRel.common.ResourceCulture.GetString("crAccept");
            this.btcancel.Text = BelneRel.common.ResourceCulture.GetString("crCancel");
            this.pbcrt.BackgroundImage= new Bitmap(@"ImportantFiles/imges/alert.png");
            this.Text = BelneRel.common.ResourceCulture.GetString("AboutLengthOne");
            // This runs after the designer fixed pbcrt at 39 by 39 pixels, so the ellipse is a
            // circle and only the round part of alert.png shows.
            this.SettypeCircleType(this.pbcrt);

        }
        #endregion
        #region 按钮事件
        private void pbClose_Click(object sender, EventArgs e)
        {

        }


        #region 画面移动
        /// <summary>
        /// Cursor position inside the title panel at MouseDown; MouseMove measures each drag step
        /// against it.
        /// </summary>
        private Point mPoint = new Point();

        private void panelCrtTitle_MouseDown(object sender, MouseEventArgs e)
        {
            mPoint = e.Location;
        }

        private void panelCrtTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                int x, y;
                // Both e.X and mPoint are relative to the panel, which moves with the form, so
                // their difference is the drag step. Grabbing at (10, 5) and moving to (15, 8)
                // shifts the form 5 right and 3 down, which keeps the grab point under the cursor.
                x = this.Location.X + e.X - mPoint.X;
                y = this.Location.Y + e.Y - mPoint.Y;
                this.Location = new Point(x, y);//重新定位控件
            }
        }
        #endregion


        #region 界面数据获取
        private void BindCrtInfo()
        {

            try
            {
                // Location is the full path of the running assembly file, so the certificate is
                // found in ImportantFiles\openvpn beside it whatever the current directory is.
                string exePath = Assembly.GetExecutingAssembly().Location;
                // Cutting at the last directory separator strips the file name.
                string certPath = exePath.Substring(0, exePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                certPath += "\\ImportantFiles\\openvpn\\ca.crt";

                // The constructor throws if the file is missing or does not hold a certificate.
                // The catch below logs the error, and the value labels keep their designer text.
                X509Certificate2 x509 = new X509Certificate2(certPath);

                // Date parts are joined without zero padding, so month 3, day 7 of year Y shows as
                // Y-3-7.
                this.lbexpvalue.Text = x509.NotAfter.Year.ToString()+ "-" + x509.NotAfter.Month.ToString()+"-" + x509.NotAfter.Day.ToString();
                this.lbNotvabvalue.Text = x509.NotBefore.Year.ToString()+ "-" + x509.NotBefore.Month.ToString() + "-" + x509.NotBefore.Day.ToString();
                // SerialNumber is the certificate serial written as a hexadecimal string.
                this.lbsernuvalue.Text = x509.SerialNumber;
                this.lbsigalvalue.Text = x509.SignatureAlgorithm.Value;
                this.lbsigalvalue.Text = x509.SignatureAlgorithm.FriendlyName.ToString();
                //获取使用组件
                string certname = x509.Subject;
                // Splitting on comma-space turns CN=Test CA, O=Example Org, C=US into three
                // elements. Each element is read as a type before its first equals sign and a
                // value after it.
                string[] list = { ", " };//字符分割类
                string[] crName = certname.Split(list, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < crName.Length; i++)
                {
                    // Types other than CN, O and C, such as OU, are skipped, and a repeated type
                    // leaves the last value in its label. An element without an equals sign makes
                    // IndexOf return -1 and Substring throw, which ends the parse for the
                    // remaining fields.
                    string type = crName[i].Substring(0, crName[i].IndexOf("="));
                    if (type.Equals("CN"))
                    {
                        //必写字段
                        // The value is everything after "=", with the quotes that a value such as
                        // CN="abc" carries taken off; CN=abc and CN="abc" both give abc.
                        this.lbcomnavalue.Text = crName[i].Substring(crName[i].IndexOf("=") + 1).Trim('"');

                    }
                    else if (type.Equals("O"))
                    {
                        // The same quote stripping as for CN.
                        this.lborgnavalue.Text = crName[i].Substring(crName[i].IndexOf("=") + 1).Trim('"');
                    }
                    else if (type.Equals("C"))
                    {

                        // The country value is copied exactly as written after the equals sign,
                        // with no quote trimming.
                        this.lbcounavalue.Text = crName[i].Substring(crName[i].IndexOf("=") + 1);

                    }

                }
                //获取颁发组件名称
                certname = x509.Issuer;
                // The Issuer is parsed with the same rules as the Subject above.
                list[0] = ", ";//字符分割类
                crName = certname.Split(list, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < crName.Length; i++)
                {
                    // Issuer fields fill the lbis labels. For a self-signed certificate, whose
                    // issuer equals its subject, both groups show the same names.
                    string type = crName[i].Substring(0, crName[i].IndexOf("="));
                    if (type.Equals("CN"))
                    {
                        //必写字段
                        this.lbiscomnavalue.Text = crName[i].Substring(crName[i].IndexOf("=") + 1).Trim('"');

                    }
                    else if (type.Equals("O"))
                    {
                        this.lbisorgnavalue.Text = crName[i].Substring(crName[i].IndexOf("=") + 1).Trim('"');
                    }
                    else if (type.Equals("C"))
                    {

                        this.lbiscounavalue.Text = crName[i].Substring(crName[i].IndexOf("=") + 1);

                    }

                }

            }
            catch (Exception ex)
            {
                // Each log entry holds the stack trace, a dashed separator and the message,
                // followed by a blank line that keeps entries apart.
                DebugService service = new DebugService();
                service.WriteExption(ex.StackTrace + "\r\n"+"-----"+ ex.Message + "\r\n\r\n");
            }
        }
        #endregion

        #endregion

        #region 关闭界面
        /// <summary>
        /// Only a left click closes the form. When the form was opened with ShowDialog, Close hands
        /// DialogResult.Cancel back to the caller.
        /// </summary>
        private void pbCloseCrt_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Close();
            }
        }
        #endregion

        #region 创建关闭按钮焦点

        private Point ClickOnFunction(PictureBox pb)
        {
            Point point = new Point();
            if (pb != null)
            {
                // This moves the picture box back down-right by one pixel. Paired with
                // ClickOffFunction, a full press and release returns it to where it started.
                point = new Point(pb.Location.X + 1, pb.Location.Y + 1);
            }
            return point;
        }
        /// <summary>
        /// MouseDown uses this to move the picture box one pixel up and left, which gives it a
        /// pressed look. A null box yields the origin point.
        /// </summary>
        private Point ClickOffFunction(PictureBox pb)
        {
            Point point = new Point();
            if (pb != null)
            {
                point = new Point(pb.Location.X - 1, pb.Location.Y - 1);
            }
            return point;
        }

        #endregion

        #region 按钮事件
        private void pbCloseCrt_MouseDown(object sender, MouseEventArgs e)
        {
              pbCloseCrt.Location = ClickOffFunction(pbCloseCrt);
        }

        private void pbCloseCrt_MouseUp(object sender, MouseEventArgs e)
        {
            pbCloseCrt.Location = ClickOnFunction(pbCloseCrt);
        }
        #endregion

        /// <summary>
        /// Replaces the picture box's clip region with an ellipse inscribed in its client
        /// rectangle, so drawing and mouse hits only occur inside that ellipse.
        /// </summary>
        private void SettypeCircleType(PictureBox pb)
        {
            System.Drawing.Drawing2D.GraphicsPath objGra = new System.Drawing.Drawing2D.GraphicsPath();
            objGra.AddEllipse(pb.ClientRectangle);//圆型
            Region rg = new Region(objGra);
            pb.Region = rg;
            objGra.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Lets go of the images DispInfo loaded from files.
            if (disposing)
            {
                panelCrtTitle.BackgroundImage?.Dispose();
                pbCloseCrt.BackgroundImage?.Dispose();
                pbcrt.BackgroundImage?.Dispose();
            }
            base.Dispose(disposing);
        }

       

        #region 按钮相关事件
        /// <summary>
        /// Setting DialogResult on a modal form closes it and returns OK to ShowDialog;
        /// btcancel_Click does the same with Cancel.
        /// </summary>
        private void btaccept_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
         
        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        private void panelOuter_Paint(object sender, PaintEventArgs e)
        {

        }


    }
}
