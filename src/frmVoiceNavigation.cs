/*
 * A single check box that turns voice navigation on or off, written to the setting on every change
 * rather than when the window closes.
 */
using System.Windows.Forms;

namespace ZalleDor
{
    class frmVoiceNavigation : ToolWindow
    {
        internal CheckBox chkOn;

        public frmVoiceNavigation() : base("Voice navigation", 320, 80)
        {
            chkOn = Add(new CheckBox { Text = "Speak each field's caption as it gets the focus", Checked = Variables.VoiceNavigation }, 10, 10, 300, 22);
            chkOn.CheckedChanged += (s, e) => Variables.VoiceNavigation = chkOn.Checked;
        }
    }
}
