using System.Diagnostics;
using System.Globalization;
using Windows.Media.Core;
using Windows.Media.SpeechSynthesis;

namespace Sydavex.Core;

// The pager's voice: calls a ready order's number out loud. Three ways, best first:
//   "recorded" — clips in the voice folder, named by what they say: 1.wav … 19.wav, 20.wav, 30.wav
//                … 90.wav, 100.wav … 900.wav (or any whole number, e.g. 124.wav), "and.wav" said
//                between parts (Persian "o"), and "call.wav" said first ("order number"); .mp3 too.
//   "speech"   — the Windows voice of the UI language, saying Loc "pager.announce".
//   "chime"    — neither: the alarm chime.
// Calls are queued, so two quick calls are said one after the other.
public static class Announcer
{
    private static readonly string[] Extensions = [".wav", ".mp3"];
    private static readonly object Gate = new();
    private static Task _queue = Task.CompletedTask;

    public static string VoiceDir => Path.Combine(AppPaths.Data, "voice");

    public static string Mode => Clip("1") != null ? "recorded" : Voice() != null ? "speech" : "chime";

    /// <summary>Calls the ticket number; without one, the number in the order code (or the code itself).</summary>
    public static void Call(int? ticket, string? code = null)
    {
        var digits = new string((code ?? "").SkipWhile(c => !char.IsAsciiDigit(c)).TakeWhile(char.IsAsciiDigit).ToArray());
        int? number = ticket ?? (int.TryParse(digits, out var n) ? n : null);
        var said = number?.ToString(CultureInfo.InvariantCulture) ?? code;
        if (string.IsNullOrWhiteSpace(said)) return;
        lock (Gate) _queue = _queue.ContinueWith(_ => Say(number, said), TaskScheduler.Default).Unwrap();
    }

    public static void OpenVoiceDir()
    {
        try
        {
            Directory.CreateDirectory(VoiceDir);
            Process.Start(new ProcessStartInfo { FileName = VoiceDir, UseShellExecute = true });
        }
        catch (Exception e) { Log.Write("voice folder: " + e.Message); }
    }

    private static async Task Say(int? number, string said)
    {
        var volume = LocalSettings.Current.Volume;
        try
        {
            if (number is { } n && Clips(n) is { } parts)
            {
                if (Clip("call") is { } intro) parts.Insert(0, intro);
                foreach (var part in parts)
                {
                    using var source = MediaSource.CreateFromUri(new Uri(part));
                    await Alarm.Sound(source, volume);
                }
            }
            else if (Voice() is { } voice)
            {
                using var synth = new SpeechSynthesizer { Voice = voice };
                using var speech = await synth.SynthesizeTextToStreamAsync(Loc.T("pager.announce", said));
                using var source = MediaSource.CreateFromStream(speech, speech.ContentType);
                await Alarm.Sound(source, volume);
            }
            else await Alarm.PlayAsync(volume, 2);
        }
        catch (Exception e) { Log.Write($"announce {said}: {e.Message}"); }
    }

    /// <summary>
    /// The clips that say n: its own clip, else hundreds/tens then the rest joined by "and"
    /// (124 → 100, and, 20, and, 4); a number of 1000 or more is said digit by digit. Null when
    /// a clip is missing.
    /// </summary>
    private static List<string>? Clips(int n)
    {
        if (Clip(n.ToString(CultureInfo.InvariantCulture)) is { } whole) return [whole];
        if (n >= 1000)
        {
            var digits = n.ToString(CultureInfo.InvariantCulture).Select(c => Clip(c.ToString())).ToList();
            return digits.Contains(null) ? null : [.. digits.OfType<string>()];
        }
        if (n < 20) return null;
        var head = n >= 100 ? n / 100 * 100 : n / 10 * 10;
        var first = Clip(head.ToString(CultureInfo.InvariantCulture));
        List<string>? rest = n == head ? [] : Clips(n - head);
        if (first == null || rest == null) return null;
        if (rest.Count > 0 && Clip("and") is { } and) rest.Insert(0, and);
        rest.Insert(0, first);
        return rest;
    }

    private static string? Clip(string name) =>
        Extensions.Select(k => Path.Combine(VoiceDir, name + k)).FirstOrDefault(File.Exists);

    /// <summary>An installed Windows voice for the UI language, if any.</summary>
    private static VoiceInformation? Voice()
    {
        try
        {
            return SpeechSynthesizer.AllVoices.FirstOrDefault(v =>
                v.Language.StartsWith(Loc.Lang, StringComparison.OrdinalIgnoreCase));
        }
        catch (Exception) { return null; }
    }
}
