// Stand-in for System.Speech.Synthesis.SpeechSynthesizer, which Mono lacks. It hands the text to
// Debian's espeak-ng when that is installed, and says nothing otherwise.
using System.ComponentModel;
using System.Diagnostics;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer
    {
        public void SpeakAsync(string text)
        {
            try
            {
                Process.Start(new ProcessStartInfo("espeak-ng", "\"" + text.Replace("\"", "") + "\"") { UseShellExecute = false });
            }
            catch (Win32Exception)
            {
            }
        }
    }
}
