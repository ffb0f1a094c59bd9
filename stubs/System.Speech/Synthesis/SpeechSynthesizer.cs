// Stands in for Windows speech (System.Speech.Synthesis.SpeechSynthesizer), which Mono does not
// have: the text is written to standard output and, when Debian's espeak-ng is installed, spoken
// through it.
using System.Diagnostics;

namespace System.Speech.Synthesis
{
    /// <summary>
    /// Speaks text through espeak-ng (Mandarin voice) and writes it to standard output.
    /// </summary>
    public sealed class SpeechSynthesizer : IDisposable
    {
        /// <summary>
        /// Speaks the text and returns when it has been spoken.
        /// </summary>
        public void Speak(string textToSpeak)
        {
            if (string.IsNullOrEmpty(textToSpeak)) return;
            Console.Out.WriteLine("[speech] " + textToSpeak);
            try
            {
                var info = new ProcessStartInfo("espeak-ng", "-v cmn")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                using (var process = Process.Start(info))
                {
                    process.StandardInput.Write(textToSpeak);
                    process.StandardInput.Close();
                    process.StandardOutput.ReadToEnd();
                    process.WaitForExit(30000);
                }
            }
            catch (ComponentModel.Win32Exception)
            {
                // espeak-ng is not installed: standard output is the only voice.
            }
        }

        /// <summary>
        /// Releases the synthesizer.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
