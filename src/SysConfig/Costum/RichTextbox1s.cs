/*
 * RichTextBox whose disabled look is painted by hand: when disabled, it switches on user painting
 * and draws its text in its own stored colors.
 */
using System.Windows.Forms;
using System.Drawing;

namespace BelneRel.SysConfig.Costum
{
    public class RichTextbox1s : RichTextBox
    {
        Color backColor = Color.FromArgb(240, 240, 240);
        Color foreColor = Color.FromKnownColor(KnownColor.WindowText);

        /// <summary>
        /// Hides the base property with new, so code that holds a plain RichTextBox reference still
        /// sees the base value; the default here only reaches the base once it is set.
        /// </summary>
        public new Color BackColor
        {
            get { return backColor; }
            set { backColor = value; base.BackColor = value; }
        }
        public new Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; base.ForeColor = value; }
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled)
                SetStyle(ControlStyles.UserPaint, false);
            else
                SetStyle(ControlStyles.UserPaint, true);
            Invalidate();
        }

        /// <summary>
        /// Draws while UserPaint is on, which means while disabled: it clears to the stored
        /// BackColor and draws Text at (-1,1).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Brush brush = new SolidBrush(ForeColor);
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;
            e.Graphics.Clear(BackColor);
            e.Graphics.DrawString(Text, Font, brush, -1, 1);
            brush.Dispose();
            stringFormat.Dispose();
        }
    }
}
