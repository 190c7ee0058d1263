using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace selvoTra.OnCall.Client.UserControls
{
    /// <summary>
    /// A label drawn as a rounded tag in TagColor.
    /// </summary>
    public class RoundLabel : Label
    {
        public Color TagColor { get; set; } = Color.BurlyWood;

        protected override void OnPaint(PaintEventArgs e)
        {
            // The ends are half-circles, so the radius is half the height: a height of 20 gives
            // arcs 20 wide.
            int radius = Height / 2;
            using (var path = new GraphicsPath())
            using (var brush = new SolidBrush(TagColor))
            {
                // The left arc runs from 90° to 270° and the right one from 270° back to 90°.
                // CloseFigure adds the straight edges, and the -1 keeps the shape inside the
                // control.
                path.AddArc(0, 0, radius * 2, Height - 1, 90, 180);
                path.AddArc(Width - radius * 2 - 1, 0, radius * 2, Height - 1, 270, 180);
                path.CloseFigure();
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.FillPath(brush, path);
            }
            // base.OnPaint is not called, so this is the only text drawn, on top of the tag.
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
