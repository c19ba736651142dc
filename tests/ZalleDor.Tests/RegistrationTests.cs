/*
 * Checks registration through the Register menu item. Every password is refused, and the third
 * refusal closes the main window without the registered status ever being set. A copy whose status
 * is set directly to the registered value shows "Registered to" in its title and asks before
 * registering again. Each click's dialogs are answered through UI.Modal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    public class RegistrationTests
    {
        [Fact]
        public void EveryPasswordIsRefusedAndTheThirdRefusalClosesTheProgram()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                List<string> seen = new List<string>();
                // Traced: seen boxes 1 and 3 are the splash, filled with password "secret"; boxes
                // 2 and 4 are refusals and are closed; box 5, on the third click, gets an empty
                // password.
                Action<Form> answer = box =>
                {
                    seen.Add(box.Text);
                    if (box is frmSplash splash)
                    {
                        splash.txtCallsign.Text = "IK2ABC";
                        splash.txtPassword.Text = seen.Count > 3 ? "" : "secret";
                        splash.btnRegister.PerformClick();
                    }
                    else box.Close();
                };
                for (int i = 0; i < 2; i++) UI.Modal(() => form.registerToolStripMenuItem.PerformClick(), answer);
                Assert.Equal(new[] { "Register", "Registration", "Register", "Registration" }, seen);
                Assert.Contains("Unregistered", form.Text);
                Assert.False(form.IsDisposed);
                UI.Modal(() => form.registerToolStripMenuItem.PerformClick(), answer);
                // The third refusal shows this message and then disposes the main window.
                Assert.Equal("Please Resart to Try Again", seen.Last());
                Assert.True(form.IsDisposed);
                Assert.NotEqual("11.9", Variables.userPasswordStatus);
            });
        }

        [Fact]
        public void ARegisteredCopyAsksBeforeReRegistering()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                Variables.userPasswordStatus = "11.9";
                // The title is refreshed by this explicit call after the status changes.
                form.UpdateTitleBar();
                Assert.Contains("Registered to", form.Text);
                List<string> seen = new List<string>();
                UI.Modal(() => form.registerToolStripMenuItem.PerformClick(), box => { seen.Add(box.Text); box.DialogResult = DialogResult.No; });
                Assert.Equal(new[] { "Software Already Registered!" }, seen);
                // Answering No keeps the attempt counter at zero, so the question itself counts as
                // no attempt.
                Assert.Equal(0, form.SoftwareRegisterIterationCounter);
                string about = null;
                Variables.userPasswordStatus = "";
                UI.Modal(() => form.aboutToolStripMenuItem.PerformClick(), box => { about = box.Text; box.Close(); });
                Assert.Equal("About", about);
            });
        }
    }
}
