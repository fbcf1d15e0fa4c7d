/*
 * Shows a RichTextbox1s with yellow background and red text, disables it, then checks a screen
 * capture to confirm the disabled box still paints in those colours. Ui.Run runs the body on an
 * STA thread, and Ui.Call reads the protected GetStyle by reflection.
 */
using System.Drawing;
using System.Windows.Forms;
using BelneRel.SysConfig.Costum;
using Xunit;

namespace BelneRel.Tests
{
    public class RichTextbox1sTests
    {
        [Fact]
        public void DisabledBoxPaintsItsTextInItsOwnColours()
        {
            Ui.Run(() =>
            {
                Form host = new Form { ClientSize = new Size(120, 40), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
                RichTextbox1s box = new RichTextbox1s { Location = new Point(0, 0), Size = new Size(120, 40), Text = "WWWWWWWW" };
                box.BackColor = Color.Yellow;
                box.ForeColor = Color.Red;
                host.Controls.Add(box);
                host.Show();
                // The enabled box leaves painting to the native control; disabling it must turn
                // UserPaint on.
                Assert.False((bool)Ui.Call(box, "GetStyle", ControlStyles.UserPaint));
                box.Enabled = false;
                Assert.True((bool)Ui.Call(box, "GetStyle", ControlStyles.UserPaint));
                // Pumps messages for about 400 ms so the repaint reaches the screen before it is
                // captured.
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Bitmap shot = new Bitmap(120, 40);
                using (Graphics g = Graphics.FromImage(shot))
                {
                    g.CopyFromScreen(box.PointToScreen(Point.Empty), Point.Empty, shot.Size);
                }
                int yellow = 0, red = 0;
                for (int x = 0; x < 120; x++)
                    for (int y = 0; y < 40; y++)
                    {
                        Color c = shot.GetPixel(x, y);
                        if (c.R > 200 && c.G > 200 && c.B < 60) yellow++;
                        if (c.R > 200 && c.G < 60 && c.B < 60) red++;
                    }
                // The capture has 120 × 40 = 4800 pixels, so more than 2000 yellow means the
                // background dominates.
                Assert.True(yellow > 2000, "yellow " + yellow);
                Assert.True(red > 10, "red " + red);
                host.Dispose();
            });
        }
    }
}
