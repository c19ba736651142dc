/*
 * Builds a fixed-size modal dialog with a prompt, a text box seeded from the caller's response,
 * and OK and Cancel buttons. It shows the dialog, then writes the outcome back through the ref
 * parameter.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>A small modal question. OK gives the typed text in response, Cancel gives "".</summary>
    static class InputBox
    {
        public static DialogResult Display(string title, string prompt, ref string response)
        {
            Form form = new Form { Text = title, ClientSize = new Size(360, 110), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false };
            TextBox text = new TextBox { Text = response, Location = new Point(10, 45), Width = 340 };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(190, 75) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(275, 75) };
            form.Controls.AddRange(new Control[] { new Label { Text = prompt, Location = new Point(10, 8), Size = new Size(340, 34) }, text, ok, cancel });
            // Enter presses OK and Escape presses Cancel. Closing the window also gives Cancel,
            // which sets response to empty.
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            DialogResult result = form.ShowDialog();
            response = result == DialogResult.OK ? text.Text : "";
            // The text box has already been read, so disposing here is safe for the result.
            form.Dispose();
            return result;
        }
    }
}
