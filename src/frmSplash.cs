/*
 * Collects a callsign and password and passes them to the registration check. The callsign box
 * forces capitals, so the check always receives an upper-case call.
 */
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Registration: the callsign and its password go to the password check.</summary>
    class frmSplash : ToolWindow
    {
        internal TextBox txtCallsign, txtPassword;
        internal Button btnRegister;

        public frmSplash() : base("Register", 320, 120)
        {
            Add(new Label { Text = "Callsign:" }, 10, 12, 80, 20);
            txtCallsign = Add(new TextBox { CharacterCasing = CharacterCasing.Upper }, 95, 10, 210, 20);
            Add(new Label { Text = "Password:" }, 10, 42, 80, 20);
            txtPassword = Add(new TextBox { UseSystemPasswordChar = true }, 95, 40, 210, 20);
            btnRegister = Add(new Button { Text = "Register" }, 140, 88, 80, 25);
            ((Button)CancelButton).Text = "Cancel";
            btnRegister.Click += (s, e) =>
            {
                // An invalid pair only gets a warning. The window closes after the check either
                // way, and nothing here keeps the result.
                if (!RegistrationCheck.PasswordIsValid(txtCallsign.Text, txtPassword.Text))
                {
                    MessageBox.Show("The password is not valid for " + txtCallsign.Text + ".", "Registration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                Close();
            };
        }
    }
}
