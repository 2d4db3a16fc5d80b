/*
 * Draws a tray menu in flat dark colours in place of the professional renderer's gradients. Each
 * override fills its area with one solid brush, made and disposed on every paint, and only the
 * hovered item differs.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MainPage
{
    static class GridStrip
    {
        /// <summary>
        /// Paints the tray menu dark, for its WhiteSmoke item text, with a lighter bar under the
        /// item the pointer is on.
        /// </summary>
        internal class GridStripRenderer : ToolStripProfessionalRenderer
        {
            private static readonly Color Back = Color.FromArgb(32, 32, 32);
            private static readonly Color Selected = Color.FromArgb(80, 80, 80);

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                using (SolidBrush Brush = new SolidBrush(Back))
                    e.Graphics.FillRectangle(Brush, e.AffectedBounds);
            }

            /// <summary>
            /// Without this override the renderer paints its own gradient column behind item images
            /// down the menu's left side.
            /// </summary>
            protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
            {
                using (SolidBrush Brush = new SolidBrush(Back))
                    e.Graphics.FillRectangle(Brush, e.AffectedBounds);
            }

            /// <summary>
            /// The graphics here use the item's own coordinates, so the bar starts at the origin
            /// and covers the item's full size.
            /// </summary>
            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                using (SolidBrush Brush = new SolidBrush(e.Item.Selected ? Selected : Back))
                    e.Graphics.FillRectangle(Brush, new Rectangle(Point.Empty, e.Item.Size));
            }
        }
    }
}
