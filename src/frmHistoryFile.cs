/*
 * Points the call history at another file and loads it, reporting how many calls are held.
 */
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Loads a CALL,VALUE call history file, whose values prefill the exchange.</summary>
    class frmHistoryFile : ToolWindow
    {
        internal TextBox txtPath;
        internal Label lblStatus;

        public frmHistoryFile() : base("History file", 480, 120)
        {
            txtPath = Add(new TextBox { Text = Variables.HistoryFile }, 10, 12, 380, 20);
            Button load = Add(new Button { Text = "Load" }, 395, 10, 75, 25);
            // The count at opening, before any load.
            lblStatus = Add(new Label { Text = MainWorker.CallHistory.Count + " calls in the history." }, 10, 45, 460, 20);
            load.Click += (s, e) =>
            {
                // A negative count means the file was not found. Only a successful load replaces
                // the saved path, so a failed attempt leaves HistoryFile unchanged.
                int count = MainWorker.LoadCallHistory(txtPath.Text);
                if (count < 0)
                {
                    lblStatus.Text = "File not found: " + txtPath.Text + ". The history is unchanged.";
                    return;
                }
                Variables.HistoryFile = txtPath.Text;
                lblStatus.Text = count + " calls loaded.";
            };
        }
    }
}
