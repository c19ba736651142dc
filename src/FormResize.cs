/*
 * Scales a form's controls after a manual resize by the ratio of the new client size to the size
 * saved when the resize began. It then saves the new size, so the next resize compares against it.
 * The start size is one static field shared by all forms, so each begin and end must pair up for
 * one form at a time.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Scales a form's controls by the ratio of its new client size to the one it had when the resize began.</summary>
    static class FormResize
    {
        static Size startSize;

        public static void UserManualResizeBegin(Form f)
        {
            startSize = f.ClientSize;
        }

        public static void UserManualResizeEnd(Form f, bool positions, bool sizes, bool fonts, bool columns)
        {
            // A zero size means no begin was recorded. An unchanged size would give ratios of 1,
            // so there is nothing to do.
            if (startSize.Width == 0 || startSize.Height == 0 || startSize == f.ClientSize)
            {
                return;
            }
            // For example, 400 by 300 growing to 600 by 300 gives x 1.5 and y 1, so a control at
            // left 100 moves to 150; the int casts in Scale truncate.
            float x = (float)f.ClientSize.Width / startSize.Width;
            float y = (float)f.ClientSize.Height / startSize.Height;
            f.SuspendLayout();
            foreach (Control c in f.Controls)
            {
                Scale(c, x, y, positions, sizes, fonts, columns);
            }
            f.ResumeLayout();
            startSize = f.ClientSize;
        }

        static void Scale(Control c, float x, float y, bool positions, bool sizes, bool fonts, bool columns)
        {
            if (c is MenuStrip)
            {
                return;
            }
            if (positions)
            {
                c.Location = new Point((int)(c.Left * x), (int)(c.Top * y));
            }
            if (sizes)
            {
                c.Size = new Size((int)(c.Width * x), (int)(c.Height * y));
            }
            if (fonts)
            {
                // The font size follows only the vertical ratio.
                c.Font = new Font(c.Font.FontFamily, c.Font.Size * y, c.Font.Style);
            }
            if (columns && c is ListView)
            {
                foreach (ColumnHeader column in ((ListView)c).Columns)
                {
                    column.Width = (int)(column.Width * x);
                }
            }
            if (!(c is Panel))
            {
                return;
            }
            // The panel's children take its font, which is already scaled.
            foreach (Control child in c.Controls)
            {
                // Children, nested panels included, keep their place, size and font; only their
                // ListView columns are scaled.
                Scale(child, x, y, false, false, false, columns);
            }
        }
    }
}
