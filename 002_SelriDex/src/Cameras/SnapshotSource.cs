/*
 * Fetches each frame with a fresh HTTP GET and decodes it with Img.Decode. Any failure other than
 * the caller's cancellation sets Online to false and records Error, and gives null.
 */
using System.Net;
using SelriDex.Core;
using SelriDex.Vision;

namespace SelriDex.Cameras;

/// <summary>A camera read one JPEG at a time over HTTP, with the camera's user and password (basic or digest).</summary>
public sealed class SnapshotSource : CameraSource
{
    private readonly HttpClient _http;

    public SnapshotSource(CameraConfig config) : base(config)
    {
        var handler = new HttpClientHandler();
        // The handler's credentials answer the camera's basic or digest challenge. With no user
        // set, requests go out without credentials.
        if (config.User != "") handler.Credentials = new NetworkCredential(config.User, config.Password);
        _http = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(8) };
    }

    public override Task<Img?> Frame(CancellationToken ct) => Get(Config.Url, ct);

    public override Task<Img?> HiRes(CancellationToken ct) => Get(Config.HiResUrl != "" ? Config.HiResUrl : Config.Url, ct);

    private async Task<Img?> Get(string url, CancellationToken ct)
    {
        // Exceptions, including the 8 s timeout, become Error with the password removed by Clean.
        // Cancellation through ct is not caught and reaches the caller.
        try
        {
            using var r = await _http.GetAsync(url, ct);
            // A 401 gives unauthorized, and any other failing status gives, for example, HTTP 404.
            if (!r.IsSuccessStatusCode) return Fail(r.StatusCode == HttpStatusCode.Unauthorized ? "unauthorized" : $"HTTP {(int)r.StatusCode}");
            var img = Img.Decode(await r.Content.ReadAsByteArrayAsync(ct));
            if (img is null) return Fail("not an image");
            Online = true; Error = "";
            return img;
        }
        catch (Exception e) when (!ct.IsCancellationRequested) { return Fail(Clean(e.Message)); }
    }

    private Img? Fail(string error)
    {
        Online = false; Error = error;
        return null;
    }

    public override void Dispose() { _http.Dispose(); base.Dispose(); }
}
