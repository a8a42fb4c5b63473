/*
 * Talks to ONVIF cameras over SOAP 1.2. Discover sends one WS-Discovery probe over UDP and gathers
 * ProbeMatch replies until the wait runs out. Profiles goes from the device service to the media
 * service: GetCapabilities gives the media address, GetProfiles lists the profiles, and each
 * profile then gets its own GetStreamUri and GetSnapshotUri call. Every request goes through Call,
 * which turns a refused, faulted or non-XML answer into an Exception with a short message. Most
 * elements are matched by local name only, so a camera's namespace prefixes don't matter.
 */
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using SelriDex.Core;

namespace SelriDex.Cameras;

/// <summary>
/// Address is the first XAddrs URL of a reply and Ip is the sender of that reply. Name and Hardware
/// come from the reply's scopes and are empty when missing.
/// </summary>
public sealed record OnvifCamera(string Address, string Ip, string Name, string Hardware);
/// <summary>
/// Width and Height are 0 and Encoding is empty without video encoder settings. SnapshotUri is
/// empty when the camera gives none.
/// </summary>
public sealed record OnvifProfile(string Token, string Name, int Width, int Height, string Encoding, string StreamUri, string SnapshotUri);

/// <summary>
/// ONVIF: WS-Discovery finds cameras on the LAN, and the device and media services list a
/// camera's profiles with their stream and snapshot URIs. Calls carry a WS-UsernameToken digest;
/// a camera that refuses it is reported as "unauthorized".
/// </summary>
public static class Onvif
{
    private static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";

    /// <summary>Sends a probe to the discovery address of the settings and collects the answers until the time is up.</summary>
    public static async Task<List<OnvifCamera>> Discover(TimeSpan wait, CancellationToken ct)
    {
        var found = new Dictionary<string, OnvifCamera>();
        // An unparsable address returns an empty list without sending anything. An address with no
        // port, such as a bare IP, parses with port 0, which the next line turns into 3702.
        if (!IPEndPoint.TryParse(ConfigStore.Current.DiscoveryAddress, out var target)) return [];
        if (target.Port == 0) target.Port = 3702;
        using var udp = new UdpClient(target.AddressFamily);
        var probe = $"""
            <?xml version="1.0" encoding="UTF-8"?>
            <s:Envelope xmlns:s="http://www.w3.org/2003/05/soap-envelope" xmlns:a="http://schemas.xmlsoap.org/ws/2004/08/addressing" xmlns:d="http://schemas.xmlsoap.org/ws/2005/04/discovery" xmlns:dn="http://www.onvif.org/ver10/network/wsdl">
            <s:Header><a:MessageID>uuid:{Guid.NewGuid()}</a:MessageID><a:To s:mustUnderstand="1">urn:schemas-xmlsoap-org:ws:2005:04:discovery</a:To><a:Action s:mustUnderstand="1">http://schemas.xmlsoap.org/ws/2005/04/discovery/Probe</a:Action></s:Header>
            <s:Body><d:Probe><d:Types>dn:NetworkVideoTransmitter</d:Types></d:Probe></s:Body></s:Envelope>
            """;
        var bytes = Encoding.UTF8.GetBytes(probe);
        await udp.SendAsync(bytes, target, ct);
        // The receive loop ends only through this token. When the wait elapses, the cancellation
        // is swallowed as a normal end; when the caller cancels, OperationCanceledException
        // escapes.
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        cts.CancelAfter(wait);
        try
        {
            while (true)
            {
                var r = await udp.ReceiveAsync(cts.Token);
                try
                {
                    // A datagram that isn't XML is skipped and listening goes on.
                    var doc = XDocument.Parse(Encoding.UTF8.GetString(r.Buffer));
                    foreach (var m in doc.Descendants().Where(e => e.Name.LocalName == "ProbeMatch"))
                    {
                        // Only the first of the space-separated XAddrs is kept. It keys the
                        // dictionary, so a device that answers twice is listed once.
                        var addr = Child(m, "XAddrs").Split(' ', StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() ?? "";
                        if (addr == "" || found.ContainsKey(addr)) continue;
                        var scopes = Child(m, "Scopes").Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        string Scope(string key) => System.Uri.UnescapeDataString(scopes.FirstOrDefault(s => s.Contains("/" + key + "/"))?.Split("/" + key + "/")[1] ?? "");
                        found[addr] = new OnvifCamera(addr, r.RemoteEndPoint.Address.ToString(), Scope("name"), Scope("hardware"));
                    }
                }
                catch (System.Xml.XmlException) { }
            }
        }
        catch (OperationCanceledException) when (!ct.IsCancellationRequested) { }
        return found.Values.ToList();
    }

    /// <summary>The camera's media profiles; throws "unauthorized" when the camera refuses the user.</summary>
    public static async Task<List<OnvifProfile>> Profiles(string address, string user, string password, CancellationToken ct)
    {
        if (!System.Uri.TryCreate(address, UriKind.Absolute, out var device) || !device.Scheme.StartsWith("http"))
            device = new Uri($"http://{address}/onvif/device_service");
        // One client serves every call below. Each request times out after 8 s, and that timeout
        // or a network error escapes as HttpClient's own exception rather than one of Call's
        // messages.
        using var http = new HttpClient { Timeout = TimeSpan.FromSeconds(8) };

        var caps = await Call(http, device, user, password,
            "<tds:GetCapabilities xmlns:tds=\"http://www.onvif.org/ver10/device/wsdl\"><tds:Category>Media</tds:Category></tds:GetCapabilities>", ct);
        var media = caps.Descendants().FirstOrDefault(e => e.Name.LocalName == "Media")?.Descendants()
            .FirstOrDefault(e => e.Name.LocalName == "XAddr")?.Value.Trim();
        // Without a usable media address, the media calls go to the device service itself.
        var mediaUri = System.Uri.TryCreate(media, UriKind.Absolute, out var mu) ? mu : device;

        // The trt and tt prefixes are declared on each media request element, because Call's
        // envelope declares only s.
        const string trt = "xmlns:trt=\"http://www.onvif.org/ver10/media/wsdl\" xmlns:tt=\"http://www.onvif.org/ver10/schema\"";
        var list = await Call(http, mediaUri, user, password, $"<trt:GetProfiles {trt}/>", ct);
        var result = new List<OnvifProfile>();
        foreach (var p in list.Descendants().Where(e => e.Name.LocalName == "Profiles"))
        {
            var token = p.Attribute("token")?.Value ?? "";
            var video = p.Descendants().FirstOrDefault(e => e.Name.LocalName == "VideoEncoderConfiguration");
            var res = video?.Descendants().FirstOrDefault(e => e.Name.LocalName == "Resolution");
            // Unlike the snapshot call, a failing GetStreamUri is not caught, so one failing
            // profile makes the whole Profiles call throw.
            var stream = await Call(http, mediaUri, user, password,
                $"<trt:GetStreamUri {trt}><trt:StreamSetup><tt:Stream>RTP-Unicast</tt:Stream><tt:Transport><tt:Protocol>RTSP</tt:Protocol></tt:Transport></trt:StreamSetup><trt:ProfileToken>{XmlEscape(token)}</trt:ProfileToken></trt:GetStreamUri>", ct);
            string snapshot;
            // Not every camera serves snapshots; a profile without one still has its stream.
            try
            {
                var snap = await Call(http, mediaUri, user, password, $"<trt:GetSnapshotUri {trt}><trt:ProfileToken>{XmlEscape(token)}</trt:ProfileToken></trt:GetSnapshotUri>", ct);
                snapshot = UriOf(snap);
            }
            catch (Exception e) when (e.Message != "unauthorized" && e is not OperationCanceledException) { snapshot = ""; }
            result.Add(new OnvifProfile(token, Child(p, "Name"),
                int.TryParse(res is null ? "" : Child(res, "Width"), out var w) ? w : 0,
                int.TryParse(res is null ? "" : Child(res, "Height"), out var h) ? h : 0,
                video is null ? "" : Child(video, "Encoding"), UriOf(stream), snapshot));
        }
        return result;
    }

    /// <summary>
    /// Searches the whole answer, so the Uri inside MediaUri is found at any depth; returns empty
    /// when there is none.
    /// </summary>
    private static string UriOf(XElement answer) =>
        answer.Descendants().FirstOrDefault(e => e.Name.LocalName == "Uri")?.Value.Trim() ?? "";

    private static string Child(XElement e, string name) =>
        e.Elements().FirstOrDefault(x => x.Name.LocalName == name)?.Value.Trim() ?? "";

    /// <summary>
    /// Keeps a token or user name that contains &lt;, &amp; or quotes as plain text inside the
    /// request markup.
    /// </summary>
    private static string XmlEscape(string s) => System.Security.SecurityElement.Escape(s) ?? "";

    /// <summary>One SOAP call with a WS-UsernameToken digest: Base64(SHA1(nonce + created + password)).</summary>
    private static async Task<XElement> Call(HttpClient http, Uri url, string user, string password, string body, CancellationToken ct)
    {
        var security = "";
        if (user != "")
        {
            var nonce = RandomNumberGenerator.GetBytes(16);
            // The time is UTC with milliseconds and a Z, in invariant culture. The same string is
            // hashed and sent, so the camera can recompute the digest.
            var created = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture);
            // The hash input is the raw nonce bytes, not their Base64 text, followed by the UTF-8
            // bytes of created and then of password.
            var digest = SHA1.HashData([.. nonce, .. Encoding.UTF8.GetBytes(created + password)]);
            security = $"""
                <s:Header><wsse:Security xmlns:wsse="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd" xmlns:wsu="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd" s:mustUnderstand="1"><wsse:UsernameToken><wsse:Username>{XmlEscape(user)}</wsse:Username><wsse:Password Type="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest">{Convert.ToBase64String(digest)}</wsse:Password><wsse:Nonce EncodingType="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary">{Convert.ToBase64String(nonce)}</wsse:Nonce><wsu:Created>{created}</wsu:Created></wsse:UsernameToken></wsse:Security></s:Header>
                """;
        }
        var envelope = $"<?xml version=\"1.0\" encoding=\"UTF-8\"?><s:Envelope xmlns:s=\"{Soap}\">{security}<s:Body>{body}</s:Body></s:Envelope>";
        using var content = new StringContent(envelope, Encoding.UTF8, "application/soap+xml");
        using var r = await http.PostAsync(url, content, ct);
        var text = await r.Content.ReadAsStringAsync(ct);
        XDocument doc;
        // A non-XML answer yields only its status: 401 or 403 gives unauthorized, and anything
        // else gives, for example, HTTP 502.
        try { doc = XDocument.Parse(text); }
        catch (System.Xml.XmlException)
        {
            throw new Exception(r.StatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden ? "unauthorized" : $"HTTP {(int)r.StatusCode}");
        }
        var fault = doc.Descendants(Soap + "Fault").FirstOrDefault();
        // A SOAP Fault fails the call even under HTTP 200, and a non-success status fails it even
        // without a Fault.
        if (fault is not null || !r.IsSuccessStatusCode)
        {
            // The Value elements carry the fault code and subcodes, for example s:Sender and
            // ter:NotAuthorized. Matching only the ending ignores the prefix.
            var codes = fault?.Descendants().Where(e => e.Name.LocalName == "Value").Select(e => e.Value).ToList() ?? [];
            bool denied = r.StatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden
                          || codes.Any(c => c.EndsWith("NotAuthorized") || c.EndsWith("FailedAuthentication"));
            // Messages are chosen in this order: unauthorized first, then the fault's first Text,
            // then HTTP with the status code.
            throw new Exception(denied ? "unauthorized" : fault?.Descendants().FirstOrDefault(e => e.Name.LocalName == "Text")?.Value ?? $"HTTP {(int)r.StatusCode}");
        }
        // A successful answer with no SOAP Body makes First throw InvalidOperationException.
        return doc.Descendants(Soap + "Body").First();
    }
}
