using System.Diagnostics;
using SelriDex.Core;
using SelriDex.Vision;

namespace SelriDex.Cameras;

/// <summary>
/// A stream camera (or a local video) decoded by an ffmpeg child process into BGR frames of the
/// stream's own size. ffmpeg is restarted when it stops; a camera that sends nothing for 10 s is
/// reported in Error and reconnected.
/// </summary>
public sealed class RtspSource : CameraSource
{
    private static readonly TimeSpan Stale = TimeSpan.FromSeconds(10);
    private readonly object _gate = new();
    private readonly CancellationTokenSource _stop = new();
    private readonly Task _loop;
    private Process? _proc;
    private Img? _latest;
    private DateTime _latestAt;

    public RtspSource(CameraConfig config) : base(config) => _loop = Task.Run(Loop);

    /// <summary>The newest frame, waiting up to a second for the first one; null when the stream is silent.</summary>
    public override async Task<Img?> Frame(CancellationToken ct)
    {
        var until = DateTime.UtcNow.AddSeconds(1);
        while (true)
        {
            lock (_gate) if (_latest is not null && DateTime.UtcNow - _latestAt < Stale) return _latest;
            if (DateTime.UtcNow >= until || _stop.IsCancellationRequested) return null;
            await Task.Delay(50, ct);
        }
    }

    /// <summary>One full-quality frame from the hi-res URL (the main URL when none is set).</summary>
    public override async Task<Img?> HiRes(CancellationToken ct)
    {
        var url = Config.HiResUrl != "" ? Config.HiResUrl : Config.Url;
        if (!FFmpeg.Available) return null;
        using var p = Process.Start(Args(WithCredentials(url, Config), live: false))!;
        _ = p.StandardError.ReadToEndAsync(ct);
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(ct, _stop.Token);
        cts.CancelAfter(TimeSpan.FromSeconds(15));
        try { return await ReadBmp(p.StandardOutput.BaseStream, cts.Token); }
        catch (OperationCanceledException) when (!ct.IsCancellationRequested) { return null; }
        finally { Kill(p); }
    }

    private async Task Loop()
    {
        var delay = 1;
        while (!_stop.IsCancellationRequested)
        {
            var got = await RunOnce();
            // Back off up to 10 s while the camera keeps failing.
            delay = got ? 1 : Math.Min(delay * 2, 10);
            try { await Task.Delay(TimeSpan.FromSeconds(delay), _stop.Token); } catch (OperationCanceledException) { break; }
        }
    }

    /// <summary>Runs ffmpeg until the stream ends or stalls; true when it gave at least one frame.</summary>
    private async Task<bool> RunOnce()
    {
        if (!FFmpeg.Available) { Online = false; Error = "ffmpeg not found"; return false; }
        Process p;
        try
        {
            lock (_gate)
            {
                if (_stop.IsCancellationRequested) return false;
                _proc = p = Process.Start(Args(WithCredentials(Config.Url, Config), live: true))!;
            }
        }
        catch (Exception e) { Online = false; Error = Clean(e.Message); return false; }

        var lastErr = "";
        var errors = Task.Run(async () =>
        {
            while (await p.StandardError.ReadLineAsync() is { } l)
                if (l.Trim() != "") lastErr = l.Trim();
        });
        bool any = false, stalled = false;
        var lastFrame = DateTime.UtcNow;
        using (new Timer(_ =>
        {
            if (DateTime.UtcNow - lastFrame <= Stale) return;
            stalled = true;
            Kill(p);
        }, null, 1000, 1000))
        {
            try
            {
                while (await ReadBmp(p.StandardOutput.BaseStream, _stop.Token) is { } img)
                {
                    lock (_gate) { _latest = img; _latestAt = lastFrame = DateTime.UtcNow; }
                    any = true; Online = true; Error = "";
                }
            }
            catch (Exception e) when (e is OperationCanceledException or IOException) { }
        }
        Kill(p);
        await Task.WhenAny(errors, Task.Delay(2000));
        lock (_gate) _proc = null;
        Online = false;
        if (!_stop.IsCancellationRequested && (!any || stalled))
            Error = Clean(stalled ? "no picture for 10 s" : lastErr != "" ? lastErr : $"ffmpeg exited with {ExitCode(p)}");
        p.Dispose();
        return any;
    }

    public override void Dispose()
    {
        lock (_gate)
        {
            _stop.Cancel();
            if (_proc is { } p) Kill(p);
        }
        try { _loop.Wait(5000); } catch { }
        base.Dispose();
    }

    /// <summary>ffmpeg's command line: live streams run on at two frames a second, a snapshot stops after one frame.</summary>
    internal static ProcessStartInfo Args(string url, bool live)
    {
        var psi = new ProcessStartInfo(FFmpeg.Exe)
        {
            UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true,
        };
        var a = new List<string> { "-hide_banner", "-nostdin", "-loglevel", "error" };
        if (url.StartsWith("rtsp", StringComparison.OrdinalIgnoreCase)) a.AddRange(["-rtsp_transport", "tcp", "-timeout", "5000000"]);
        else if (url.Contains("://")) a.AddRange(["-rw_timeout", "5000000"]);
        // A local video plays in real time and loops, as a camera would.
        else if (live) a.AddRange(["-re", "-stream_loop", "-1"]);
        a.AddRange(["-i", url, "-an"]);
        a.AddRange(live ? ["-r", "2"] : ["-frames:v", "1"]);
        a.AddRange(["-f", "image2pipe", "-c:v", "bmp", "-pix_fmt", "bgr24", "pipe:1"]);
        foreach (var x in a) psi.ArgumentList.Add(x);
        return psi;
    }

    /// <summary>Reads one 24-bit BMP from the pipe; null at the end of the stream.</summary>
    internal static async Task<Img?> ReadBmp(Stream s, CancellationToken ct)
    {
        var head = new byte[14];
        if (await s.ReadAtLeastAsync(head, 14, false, ct) < 14) return null;
        if (head[0] != 'B' || head[1] != 'M') throw new IOException("not a bitmap");
        var rest = new byte[BitConverter.ToInt32(head, 2) - 14];
        if (await s.ReadAtLeastAsync(rest, rest.Length, false, ct) < rest.Length) return null;
        int offset = BitConverter.ToInt32(head, 10) - 14;
        int w = BitConverter.ToInt32(rest, 4), h = BitConverter.ToInt32(rest, 8);
        // Rows are padded to four bytes and run bottom-up unless the height is negative.
        bool bottomUp = h > 0; h = Math.Abs(h);
        int stride = (w * 3 + 3) & ~3;
        var bgr = new byte[w * h * 3];
        for (int y = 0; y < h; y++)
            Buffer.BlockCopy(rest, offset + (bottomUp ? h - 1 - y : y) * stride, bgr, y * w * 3, w * 3);
        return new Img(w, h, bgr);
    }

    internal static void Kill(Process p)
    {
        try { if (!p.HasExited) p.Kill(entireProcessTree: true); p.WaitForExit(3000); } catch { }
    }

    private static string ExitCode(Process p) { try { return p.ExitCode.ToString(); } catch { return "?"; } }
}
