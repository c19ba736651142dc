/*
 * Keeps a list of matching known calls in step with the call box: every text change queries again,
 * and a clicked match is copied into the box. The shared showing flag is set while the window is
 * open. The handler is unhooked on close, so the call box stops updating a closed window.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Lists the known calls that contain the call as it is typed; a click puts one into the call field.</summary>
    class frmSCP : ToolWindow
    {
        internal ListBox lstMatches;

        public frmSCP(TextBox call) : base("Super check partial", 200, 300)
        {
            lstMatches = Add(new ListBox(), 10, 10, 180, 250);
            EventHandler update = (s, e) =>
            {
                lstMatches.Items.Clear();
                lstMatches.Items.AddRange(SuperCheckPartial.Matches(call.Text));
            };
            call.TextChanged += update;
            // Runs once straight away so the list reflects whatever is already typed.
            update(null, null);
            lstMatches.Click += (s, e) =>
            {
                if (lstMatches.SelectedItem != null)
                {
                    // Setting the text raises TextChanged, so the list filters again to the chosen
                    // call.
                    call.Text = (string)lstMatches.SelectedItem;
                }
            };
            SuperCheckPartial.currentlyShowingForm = true;
            FormClosed += (s, e) =>
            {
                call.TextChanged -= update;
                SuperCheckPartial.currentlyShowingForm = false;
            };
        }
    }
}
