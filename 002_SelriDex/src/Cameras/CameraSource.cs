using SelriDex.Core;
using SelriDex.Vision;

namespace SelriDex.Cameras;

/// <summary>
/// One camera as the vision loop reads it. Config is the settings the source was made from, so a
/// changed camera can be told apart from a running one; Online and Error are published with each
/// camera in the state.
/// </summary>
public abstract class CameraSource(CameraConfig config) : IDisposable
{
    public CameraConfig Config { get; } = config;
    public bool Online { get; protected set; }
    /// <summary>Empty while the camera works; never carries the camera's password.</summary>
    public string Error { get; protected set; } = "";

    /// <summary>The latest frame, or null when none is ready yet.</summary>
    public abstract Task<Img?> Frame(CancellationToken ct);

    /// <summary>A full-quality frame, from the hi-res URL where one is set.</summary>
    public virtual Task<Img?> HiRes(CancellationToken ct) => Frame(ct);

    public virtual void Dispose() => GC.SuppressFinalize(this);

    public static CameraSource Create(CameraConfig c) => c.Kind switch
    {
        "snapshot" => new SnapshotSource(c),
        "file" => new FileSource(c),
        _ => new RtspSource(c),
    };

    /// <summary>The URL with the camera's user and password put in, as a stream client needs it.</summary>
    internal static string WithCredentials(string url, CameraConfig c)
    {
        if (c.User == "" || !Uri.TryCreate(url, UriKind.Absolute, out var u) || u.IsFile || u.UserInfo != "") return url;
        var b = new UriBuilder(u) { UserName = Uri.EscapeDataString(c.User), Password = Uri.EscapeDataString(c.Password) };
        return b.Uri.AbsoluteUri;
    }

    /// <summary>Takes the password (plain and URL-escaped) and any user-info out of a message.</summary>
    internal string Clean(string message)
    {
        var pass = Config.Password;
        if (pass != "") message = message.Replace(pass, "***").Replace(Uri.EscapeDataString(pass), "***");
        return System.Text.RegularExpressions.Regex.Replace(message, @"(://[^/\s:@]+):[^@\s/]*@", "$1:***@");
    }
}
