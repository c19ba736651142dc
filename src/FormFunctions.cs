/*
 * Runs each control read or write through OnFormThread, which calls the action directly on the
 * form's thread and through Invoke from any other thread. Invoke waits for the action to finish,
 * so worker threads get values back synchronously.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Control access that is safe from any thread: off the form's thread it goes through Invoke.</summary>
    static class FormFunctions
    {
        static void OnFormThread(Form f, Action action)
        {
            if (f.InvokeRequired)
            {
                f.Invoke(action);
            }
            else
            {
                action();
            }
        }

        public static int ReadControlTextLength(Form f, Control c)
        {
            int length = 0;
            // The lambda writes the captured local, and because Invoke is synchronous, the value
            // is set before the return below reads it.
            OnFormThread(f, () => length = c.Text.Length);
            return length;
        }

        public static void SetControlVisibility(Form f, Control c, bool visible)
        {
            OnFormThread(f, () => c.Visible = visible);
        }

        /// <summary>Replaces the text when replace is true, otherwise inserts it at position.</summary>
        public static void SetTextToControl(Form f, Control c, string text, int position, bool replace)
        {
            // Math.Min clamps the insert position to the current end: with text "ABC", position 10
            // and "X", the result is "ABCX".
            OnFormThread(f, () => c.Text = replace ? text : c.Text.Insert(Math.Min(position, c.Text.Length), text));
        }

        public static void SetAddTextListboxItem(Form f, ListBox l, string text)
        {
            OnFormThread(f, () => l.Items.Add(text));
        }

        public static void SetClearAllListboxTextItems(Form f, ListBox l)
        {
            OnFormThread(f, () => l.Items.Clear());
        }

        public static void SetNewControlColor(Form f, Control c, Color fore, Color back)
        {
            OnFormThread(f, () => { c.ForeColor = fore; c.BackColor = back; });
        }
    }
}
