using System;
using System.Windows.Forms;

namespace ZalleDor
{
    static class StringFunctions
    {
        public static void CapitalForce(KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        /// <summary>Lets digits through; control keys and the decimal point only when allowed.</summary>
        public static void NumberForce(KeyPressEventArgs e, bool allowControlKeys, bool allowDecimalPoint)
        {
            if (char.IsDigit(e.KeyChar) || (allowControlKeys && char.IsControl(e.KeyChar)) || (allowDecimalPoint && e.KeyChar == '.'))
            {
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Completes the text the box would hold after this key with the first of the first count
        /// names that starts with it, or failing that contains it (case ignored). The completed
        /// part is selected, and the key is handled.
        /// </summary>
        public static void InStringKeyPressLookup(KeyPressEventArgs e, TextBox t, string[] names, int count)
        {
            if (char.IsControl(e.KeyChar) || names == null)
            {
                return;
            }
            string typed = t.Text.Substring(0, t.SelectionStart) + e.KeyChar;
            for (int pass = 0; pass < 2; pass++)
            {
                for (int i = 0; i < count; i++)
                {
                    int at = names[i].IndexOf(typed, StringComparison.OrdinalIgnoreCase);
                    if (at == 0 || (pass == 1 && at > 0))
                    {
                        t.Text = names[i];
                        t.Select(at + typed.Length, names[i].Length - at - typed.Length);
                        e.Handled = true;
                        return;
                    }
                }
            }
        }
    }
}
