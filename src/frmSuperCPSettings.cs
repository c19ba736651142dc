/*
 * Edits the super check partial settings. The values are copied back only when the window closes.
 */
using System.Windows.Forms;

namespace ZalleDor
{
    class frmSuperCPSettings : ToolWindow
    {
        internal CheckBox chkEnabled, chkSeparateForm;
        internal TextBox txtFile;

        public frmSuperCPSettings() : base("Super check partial", 420, 140)
        {
            chkEnabled = Add(new CheckBox { Text = "Super check partial on", Checked = SuperCheckPartial.SCPEnabled }, 10, 10, 300, 22);
            chkSeparateForm = Add(new CheckBox { Text = "Show the matches on a separate window", Checked = SuperCheckPartial.showResultsOnSeperateForm }, 10, 35, 300, 22);
            txtFile = Add(new TextBox { Text = SuperCheckPartial.SCPFile }, 10, 65, 400, 20);
            FormClosing += (s, e) =>
            {
                SuperCheckPartial.SCPEnabled = chkEnabled.Checked;
                SuperCheckPartial.showResultsOnSeperateForm = chkSeparateForm.Checked;
                // A changed path makes the next search reread the calls file, because the cache is
                // keyed on the path.
                SuperCheckPartial.SCPFile = txtFile.Text;
            };
        }
    }
}
