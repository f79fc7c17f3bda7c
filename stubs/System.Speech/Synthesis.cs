// Stands in for System.Speech (the Windows speech engine, which Mono does not have; the NuGet package of that
// name works on Windows only). No voice is installed here: the synthesizer keeps its settings, writes a silent
// wave file of the spoken text's length where the code asks for one, and sends nothing to the sound card.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Text;

namespace System.Speech.Synthesis
{
    public enum PromptEmphasis { NotSet, Strong, Moderate, None, Reduced }

    public class PromptStyle
    {
        public PromptEmphasis Emphasis { get; set; }
    }

    public class PromptBuilder
    {
        private readonly StringBuilder text = new StringBuilder();
        public CultureInfo Culture { get; set; }
        public void StartStyle(PromptStyle style) { }
        public void EndStyle() { }
        public void AppendText(string textToSpeak) { text.Append(textToSpeak); }
        public void AppendBreak(TimeSpan duration) { text.Append(' '); }
        public void ClearContent() { text.Clear(); }
        public override string ToString() { return text.ToString(); }
    }

    public class VoiceInfo
    {
        public string Name { get; internal set; }
    }

    public class InstalledVoice
    {
        public VoiceInfo VoiceInfo { get; internal set; }
    }

    public class SpeechSynthesizer
    {
        private string waveFile;
        public int Rate { get; set; }
        public int Volume { get; set; } = 100;

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices(CultureInfo culture)
        {
            return new ReadOnlyCollection<InstalledVoice>(new List<InstalledVoice>());
        }

        public void SelectVoice(string name) { }

        public void SetOutputToDefaultAudioDevice() { waveFile = null; }
        public void SetOutputToNull() { waveFile = null; }
        public void SetOutputToWaveFile(string path) { waveFile = path; }
        public void SpeakAsyncCancelAll() { }
        public void Speak(PromptBuilder prompt) { Write(prompt.ToString()); }

        // 16 kHz, 16-bit mono silence, a fifth of a second for each character.
        private void Write(string textToSpeak)
        {
            if (waveFile == null) return;
            int dataLength = textToSpeak.Length * 16000 / 5 * 2;
            using (BinaryWriter w = new BinaryWriter(File.Create(waveFile)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + dataLength); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(16000); w.Write(32000); w.Write((short)2); w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data")); w.Write(dataLength); w.Write(new byte[dataLength]);
            }
        }
    }
}
