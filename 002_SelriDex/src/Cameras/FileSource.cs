using SelriDex.Core;
using SelriDex.Vision;

namespace SelriDex.Cameras;

/// <summary>
/// A camera stood in by a file on disk: a picture is read anew on each frame (so replacing it
/// changes what the camera sees), a video plays in a loop through ffmpeg.
/// </summary>
public sealed class FileSource(CameraConfig config) : CameraSource(config)
{
    private static readonly string[] Pictures = [".jpg", ".jpeg", ".png", ".bmp"];
    private RtspSource? _video;

    public override async Task<Img?> Frame(CancellationToken ct)
    {
        if (!File.Exists(Config.Url)) { Online = false; Error = "file not found"; return null; }
        if (!Pictures.Contains(Path.GetExtension(Config.Url).ToLowerInvariant()))
        {
            _video ??= new RtspSource(Config);
            var f = await _video.Frame(ct);
            Online = _video.Online; Error = _video.Error;
            return f;
        }
        var img = Img.Load(Config.Url);
        Online = img is not null; Error = img is null ? "not an image" : "";
        return img;
    }

    public override void Dispose() { _video?.Dispose(); base.Dispose(); }
}
