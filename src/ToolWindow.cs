using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>A window of the program with a Close button at its foot.</summary>
    class ToolWindow : Form
    {
        public ToolWindow(string title, int width, int height)
        {
            Text = title;
            ClientSize = new Size(width, height);
            StartPosition = FormStartPosition.CenterParent;
            Button close = Add(new Button { Text = "Close" }, width - 90, height - 32, 80, 25);
            close.Click += (s, e) => Close();
            CancelButton = close;
        }

        protected T Add<T>(T control, int x, int y, int width, int height) where T : Control
        {
            control.SetBounds(x, y, width, height);
            Controls.Add(control);
            return control;
        }

        /// <summary>Draws one labelled bar per entry, scaled to the highest.</summary>
        public static void DrawBars(Graphics g, Rectangle area, List<KeyValuePair<string, int>> bars, Font font)
        {
            if (bars.Count == 0)
            {
                g.DrawString("Nothing to show yet.", font, Brushes.Black, area.Location);
                return;
            }
            int width = area.Width / bars.Count, highest = bars.Max(b => b.Value);
            for (int i = 0; i < bars.Count; i++)
            {
                int height = (area.Height - 40) * bars[i].Value / highest;
                int x = area.X + i * width;
                g.FillRectangle(Brushes.SteelBlue, x + 2, area.Bottom - 20 - height, width - 4, height);
                g.DrawString(bars[i].Value.ToString(), font, Brushes.Black, x + 2, area.Bottom - 36 - height);
                g.DrawString(bars[i].Key, font, Brushes.Black, x + 2, area.Bottom - 16);
            }
        }
    }
}
