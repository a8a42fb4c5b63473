using Windows.Media.Core;
using Windows.Media.Playback;

namespace Sydavex.Core;

// The attention sound (a new alert, the sound test): a two-note chime made in memory, so no
// sound file has to ship, played through the Windows media player.
public static class Alarm
{
    private const int Rate = 22050;

    /// <summary>Plays the chime `loops` times at `volume` (0–100) without waiting for it.</summary>
    public static void Play(int volume, int loops) => _ = PlayAsync(volume, loops);

    internal static async Task PlayAsync(int volume, int loops)
    {
        try
        {
            using var source = MediaSource.CreateFromStream(new MemoryStream(Chime(Math.Max(1, loops))).AsRandomAccessStream(), "audio/wav");
            await Sound(source, volume);
        }
        catch (Exception e) { Log.Write("alarm: " + e.Message); }
    }

    /// <summary>Plays one source to its end (or failure, or 30 seconds at most).</summary>
    internal static async Task Sound(MediaSource source, int volume)
    {
        using var player = new MediaPlayer { Volume = Math.Clamp(volume, 0, 100) / 100.0, AutoPlay = false };
        var done = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        player.MediaEnded += (_, _) => done.TrySetResult();
        player.MediaFailed += (_, e) => done.TrySetException(new IOException(e.ErrorMessage));
        player.Source = source;
        player.Play();
        await done.Task.WaitAsync(TimeSpan.FromSeconds(30));
    }

    /// <summary>A 16-bit mono WAV: per loop a high note, a lower one, then a rest.</summary>
    private static byte[] Chime(int loops)
    {
        (double Hz, int Ms)[] notes = [(880, 170), (0, 60), (660, 260), (0, 380)];
        var samples = new List<short>();
        for (var l = 0; l < loops; l++)
            foreach (var (hz, ms) in notes)
            {
                var n = Rate * ms / 1000;
                for (var i = 0; i < n; i++)
                {
                    // A 10 ms fade at both ends of a note keeps it from clicking.
                    var fade = Math.Min(1.0, Math.Min(i, n - i) / (Rate / 100.0));
                    samples.Add(hz == 0 ? (short)0 : (short)(Math.Sin(2 * Math.PI * hz * i / Rate) * fade * 0.6 * short.MaxValue));
                }
            }
        using var wav = new MemoryStream();
        using (var w = new BinaryWriter(wav, System.Text.Encoding.ASCII, leaveOpen: true))
        {
            var data = samples.Count * 2;
            w.Write("RIFF"u8); w.Write(36 + data); w.Write("WAVE"u8);
            w.Write("fmt "u8); w.Write(16); w.Write((short)1); w.Write((short)1);
            w.Write(Rate); w.Write(Rate * 2); w.Write((short)2); w.Write((short)16);
            w.Write("data"u8); w.Write(data);
            foreach (var s in samples) w.Write(s);
        }
        return wav.ToArray();
    }
}
