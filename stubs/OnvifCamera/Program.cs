// Stand-in for a real ONVIF IP camera, used for tests and tries; it is no part of the product.
// Written from the calls SelriDex's Cameras/Onvif.cs makes. On 127.0.0.1 only it answers:
//  - a WS-Discovery Probe (UDP, --udp-port; 0 picks a free one) with a ProbeMatch naming its device service;
//  - GetCapabilities at /onvif/device_service, and GetProfiles, GetStreamUri and GetSnapshotUri at
//    /onvif/media_service (HTTP, --http-port), each only with a right WS-UsernameToken PasswordDigest
//    (Base64(SHA1(nonce + created + password))); a missing or wrong one gets a SOAP 1.2 fault
//    ter:NotAuthorized with HTTP 400, as cameras send.
// The stream and snapshot URIs are only reported; nothing here serves video.
// Once listening it prints "udp 127.0.0.1:<port> device <url>" and runs until it is killed.
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

string user = "admin", password = "admin", name = "OnvifCamera stand-in", snapshot = "";
int udpPort = 3702, httpPort = 8080;
var profiles = new List<string[]>();
for (var i = 0; i + 1 < args.Length; i += 2)
{
    var v = args[i + 1];
    switch (args[i])
    {
        case "--user": user = v; break;
        case "--password": password = v; break;
        case "--name": name = v; break;
        case "--udp-port": udpPort = int.Parse(v); break;
        case "--http-port": httpPort = int.Parse(v); break;
        case "--snapshot": snapshot = v; break;
        // name:WIDTHxHEIGHT:ENCODING:uri, e.g. main:1920x1080:H264:rtsp://127.0.0.1:8554/main
        case "--profile": profiles.Add(v.Split(':', 4)); break;
        default: Console.Error.WriteLine($"unknown argument {args[i]}"); return 2;
    }
}
if (profiles.Count == 0)
    profiles = [["main", "1920x1080", "H264", "rtsp://127.0.0.1:8554/main"], ["sub", "640x360", "H264", "rtsp://127.0.0.1:8554/sub"]];
var baseUrl = $"http://127.0.0.1:{httpPort}/onvif/";
// This default points at the stub's own listener. A GET there reaches Answer with an empty body
// and gets a 400 SOAP fault, where a real camera would send a JPEG.
if (snapshot == "") snapshot = $"http://127.0.0.1:{httpPort}/snapshot.jpg";

var http = new HttpListener();
http.Prefixes.Add($"http://127.0.0.1:{httpPort}/");
http.Start();
using var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort));
Console.WriteLine($"udp {udp.Client.LocalEndPoint} device {baseUrl}device_service");

_ = Task.Run(async () =>
{
    var uuid = Guid.NewGuid();
    while (true)
    {
        var r = await udp.ReceiveAsync();
        XDocument probe;
        try { probe = XDocument.Parse(Encoding.UTF8.GetString(r.Buffer)); } catch (System.Xml.XmlException) { continue; }
        if (!probe.Descendants().Any(e => e.Name.LocalName == "Probe")) continue;
        var id = probe.Descendants().FirstOrDefault(e => e.Name.LocalName == "MessageID")?.Value ?? "";
        var match = $"""
            <?xml version="1.0" encoding="UTF-8"?>
            <s:Envelope xmlns:s="http://www.w3.org/2003/05/soap-envelope" xmlns:a="http://schemas.xmlsoap.org/ws/2004/08/addressing" xmlns:d="http://schemas.xmlsoap.org/ws/2005/04/discovery" xmlns:dn="http://www.onvif.org/ver10/network/wsdl">
            <s:Header><a:MessageID>uuid:{Guid.NewGuid()}</a:MessageID><a:RelatesTo>{SecurityElement.Escape(id)}</a:RelatesTo><a:To>http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous</a:To><a:Action>http://schemas.xmlsoap.org/ws/2005/04/discovery/ProbeMatches</a:Action></s:Header>
            <s:Body><d:ProbeMatches><d:ProbeMatch><a:EndpointReference><a:Address>urn:uuid:{uuid}</a:Address></a:EndpointReference><d:Types>dn:NetworkVideoTransmitter</d:Types>
            <d:Scopes>onvif://www.onvif.org/type/video_encoder onvif://www.onvif.org/name/{Uri.EscapeDataString(name)} onvif://www.onvif.org/hardware/OnvifCamera-stand-in</d:Scopes>
            <d:XAddrs>{baseUrl}device_service</d:XAddrs><d:MetadataVersion>1</d:MetadataVersion></d:ProbeMatch></d:ProbeMatches></s:Body></s:Envelope>
            """;
        await udp.SendAsync(Encoding.UTF8.GetBytes(match), r.RemoteEndPoint);
    }
});

while (true)
{
    var ctx = await http.GetContextAsync();
    _ = Task.Run(() => Answer(ctx));
}

void Answer(HttpListenerContext ctx)
{
    using var res = ctx.Response;
    string status, body;
    try
    {
        var doc = XDocument.Load(ctx.Request.InputStream);
        var call = doc.Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
        var service = ctx.Request.Url!.AbsolutePath;
        (status, body) = !Authorized(doc) ? ("400", Fault("ter:NotAuthorized", "Sender not authorized"))
            : (service, call.Name.LocalName) switch
            {
                ("/onvif/device_service", "GetCapabilities") =>
                    ("200", $"<tds:GetCapabilitiesResponse><tds:Capabilities><tt:Media><tt:XAddr>{baseUrl}media_service</tt:XAddr></tt:Media></tds:Capabilities></tds:GetCapabilitiesResponse>"),
                ("/onvif/media_service", "GetProfiles") => ("200", "<trt:GetProfilesResponse>" + string.Concat(profiles.Select(p =>
                    $"<trt:Profiles token=\"{Esc(p[0])}\" fixed=\"true\"><tt:Name>{Esc(p[0])}</tt:Name><tt:VideoEncoderConfiguration token=\"venc_{Esc(p[0])}\"><tt:Name>{Esc(p[0])}</tt:Name>" +
                    $"<tt:Encoding>{Esc(p[2])}</tt:Encoding><tt:Resolution><tt:Width>{p[1].Split('x')[0]}</tt:Width><tt:Height>{p[1].Split('x')[1]}</tt:Height></tt:Resolution></tt:VideoEncoderConfiguration></trt:Profiles>"))
                    + "</trt:GetProfilesResponse>"),
                ("/onvif/media_service", "GetStreamUri" or "GetSnapshotUri") when Profile(call) is { } p =>
                    ("200", $"<trt:{call.Name.LocalName}Response><trt:MediaUri><tt:Uri>{Esc(call.Name.LocalName == "GetStreamUri" ? p[3] : snapshot)}</tt:Uri><tt:InvalidAfterConnect>false</tt:InvalidAfterConnect><tt:InvalidAfterReboot>false</tt:InvalidAfterReboot><tt:Timeout>PT0S</tt:Timeout></trt:MediaUri></trt:{call.Name.LocalName}Response>"),
                ("/onvif/media_service", "GetStreamUri" or "GetSnapshotUri") => ("400", Fault("ter:InvalidArgVal", "No such profile", "ter:NoProfile")),
                _ => ("400", Fault("ter:ActionNotSupported", $"{call.Name.LocalName} is not supported here")),
            };
    }
    catch (Exception e) when (e is System.Xml.XmlException or InvalidOperationException) { (status, body) = ("400", Fault("ter:WellFormed", "Not a SOAP request")); }
    res.StatusCode = int.Parse(status);
    res.ContentType = "application/soap+xml; charset=utf-8";
    var bytes = Encoding.UTF8.GetBytes(
        "<?xml version=\"1.0\" encoding=\"UTF-8\"?><s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:ter=\"http://www.onvif.org/ver10/error\" " +
        "xmlns:tds=\"http://www.onvif.org/ver10/device/wsdl\" xmlns:trt=\"http://www.onvif.org/ver10/media/wsdl\" xmlns:tt=\"http://www.onvif.org/ver10/schema\">" +
        $"<s:Body>{body}</s:Body></s:Envelope>");
    res.OutputStream.Write(bytes);
}

// The WS-UsernameToken check a camera makes: the user, and the digest over the sent nonce and time.
bool Authorized(XDocument doc)
{
    var token = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "UsernameToken");
    string Part(string n) => token?.Elements().FirstOrDefault(e => e.Name.LocalName == n)?.Value.Trim() ?? "";
    // Only the user and the digest are checked. The WS-Security UsernameToken profile lets a
    // receiver reject old Created times and reused nonces, but this stub accepts any.
    if (token is null || Part("Username") != user) return false;
    try
    {
        var digest = SHA1.HashData([.. Convert.FromBase64String(Part("Nonce")), .. Encoding.UTF8.GetBytes(Part("Created") + password)]);
        return CryptographicOperations.FixedTimeEquals(digest, Convert.FromBase64String(Part("Password")));
    }
    catch (FormatException) { return false; }
}

string[]? Profile(XElement call) =>
    profiles.FirstOrDefault(p => p[0] == call.Elements().FirstOrDefault(e => e.Name.LocalName == "ProfileToken")?.Value.Trim());

static string Esc(string s) => SecurityElement.Escape(s);

static string Fault(string code, string reason, string? detail = null) =>
    $"<s:Fault><s:Code><s:Value>s:Sender</s:Value><s:Subcode><s:Value>{code}</s:Value>{(detail is null ? "" : $"<s:Subcode><s:Value>{detail}</s:Value></s:Subcode>")}</s:Subcode></s:Code>" +
    $"<s:Reason><s:Text xml:lang=\"en\">{Esc(reason)}</s:Text></s:Reason></s:Fault>";
