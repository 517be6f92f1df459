using System.Drawing;
using System.Windows.Forms;

namespace SollaDex
{
    /// <summary>
    /// A label that paints its text turned 180 degrees, the upside-down half of a Mirror Text
    /// section.
    /// </summary>
    public class MirrorLabel : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
            e.Graphics.TranslateTransform(this.Width, this.Height);
            e.Graphics.RotateTransform(180f);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                e.Graphics.DrawString(this.Text, this.Font, brush, new RectangleF(0, 0, this.Width, this.Height), sf);
            }
        }
    }
}
