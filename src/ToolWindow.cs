/*
 * Base classes for the tool windows. ToolWindow centres a form on its parent, places a Close
 * button that Escape also presses, and provides Add to place child controls at fixed pixel bounds.
 * BarGraphWindow calls its data function on every paint, so each redraw shows the current counts,
 * scaled so that the largest value fills the height.
 */
using System;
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
            // Placed 90 pixels from the right edge and 32 from the bottom of the client area,
            // whatever the window's size.
            Button close = Add(new Button { Text = "Close" }, width - 90, height - 32, 80, 25);
            close.Click += (s, e) => Close();
            CancelButton = close;
        }

        /// <summary>
        /// Returns the control it was given, so callers can create, place and keep it in one
        /// statement.
        /// </summary>
        protected T Add<T>(T control, int x, int y, int width, int height) where T : Control
        {
            control.SetBounds(x, y, width, height);
            Controls.Add(control);
            return control;
        }
    }

    /// <summary>A window that draws one labelled bar per entry of its data, scaled to the highest.</summary>
    class BarGraphWindow : ToolWindow
    {
        readonly Func<List<KeyValuePair<string, int>>> data;

        public BarGraphWindow(string title, int width, int height, Func<List<KeyValuePair<string, int>>> data) : base(title, width, height)
        {
            this.data = data;
            // Repaints on every resize so that bar widths and heights follow the new size.
            ResizeRedraw = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            List<KeyValuePair<string, int>> bars = data();
            // A 10-pixel margin, with 40 pixels kept clear at the foot for the Close button.
            Rectangle area = new Rectangle(10, 10, ClientSize.Width - 20, ClientSize.Height - 50);
            if (bars.Count == 0)
            {
                e.Graphics.DrawString("Nothing to show yet.", Font, Brushes.Black, area.Location);
                return;
            }
            // Each bar gets an equal integer share of the width; with 540 pixels and 7 bars, each
            // is 77 wide.
            int width = area.Width / bars.Count, highest = bars.Max(b => b.Value);
            for (int i = 0; i < bars.Count; i++)
            {
                // The highest bar spans the area height less 40; with a 300-pixel area and a top
                // value of 20, a value of 5 is 260*5/20 = 65 pixels tall.
                int height = (area.Height - 40) * bars[i].Value / highest;
                int x = area.X + i * width;
                e.Graphics.FillRectangle(Brushes.SteelBlue, x + 2, area.Bottom - 20 - height, width - 4, height);
                // The count is drawn just above its bar, and the key is drawn under the baseline.
                e.Graphics.DrawString(bars[i].Value.ToString(), Font, Brushes.Black, x + 2, area.Bottom - 36 - height);
                e.Graphics.DrawString(bars[i].Key, Font, Brushes.Black, x + 2, area.Bottom - 16);
            }
        }
    }
}
