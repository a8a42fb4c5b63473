/*
 * Runs the restaurant table monitor as one local web server, after first handling the command-line
 * modes that run a single job and exit. Only one instance runs per session; the vision work runs
 * as a hosted service beside the HTTP endpoints. The endpoints fall into groups: waiter and
 * manager reads and manual overrides, gated by IsLocal or IsWaiter; POS updates; and setup calls
 * that only the local machine may make. Setup changes go through ConfigStore.Update, and an engine
 * change relaunches the process so that the new choice is loaded at start.
 */
using System.Diagnostics.CodeAnalysis;
using SelriDex;
using SelriDex.Cameras;
using SelriDex.Core;
using SelriDex.Vision;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Net.Http.Headers;
using QRCoder;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.FileProviders;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;

// Each command-line mode runs its job and returns its exit code before any web host is built, so
// none of these modes opens a port.
if (args.Length >= 2 && args[0] == "--bench") return Engines.RunBench(args[1]);
if (args.Length >= 1 && args[0] == "--selftest") return SelfTest.Run();
if (args.Length >= 2 && args[0] == "--detect") return SelfTest.Detect(args[1], args.Length > 2 ? args[2] : "cpu");
// Optional arguments fall back by position: a missing fourth argument means 3 (parsed with the
// invariant culture, so "2.5" reads the same on every locale), then "paid", then "cpu".
if (args.Length >= 3 && args[0] == "--replay") return SelfTest.Replay(args[1], args[2], args.Length > 3 ? double.Parse(args[3], System.Globalization.CultureInfo.InvariantCulture) : 3,
                                                                       args.Length > 4 ? args[4] : "paid", args.Length > 5 ? args[5] : "cpu");
if (args.Length >= 2 && args[0] == "--grab") return SelfTest.Grab(args[1], args.Length > 2 ? args[2] : null);

// Update swap: this instance was relaunched by its predecessor, which is still
// shutting down; wait a beat so the port is free.
if (args.Length >= 2 && args[0] == "--wait-pid" && int.TryParse(args[1], out var oldPid))
    try { System.Diagnostics.Process.GetProcessById(oldPid).WaitForExit(15000); } catch { }

// The mutex is named in the session-local namespace. A second launch finds it already held and
// exits with 0. This is why a relaunched instance first waits for its predecessor: if that wait
// times out while the old process still holds the mutex, the new one quits here.
using var single = new Mutex(true, @"Local\SelriDex", out bool first);
if (!first) return 0;

var startCfg = ConfigStore.Current;
// The content root is set to the executable's folder, so static pages are found there whatever the
// working directory is.
var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
// The server listens on every interface so that phones on the LAN can connect. The port is read
// once here, so a changed Port takes effect only after a restart.
builder.WebHost.ConfigureKestrel(k => k.ListenAnyIP(startCfg.Port));
builder.Logging.ClearProviders();
builder.Services.AddHostedService<VisionService>();
// The hosted VisionService above is started by the app's run at the end, not by Build.
var app = builder.Build();

app.UseDefaultFiles();
// With no-cache, browsers revalidate every page and script on each load, so they never keep
// serving stale copies.
app.UseStaticFiles(new StaticFileOptions
{
    OnPrepareResponse = c => c.Context.Response.Headers.CacheControl = "no-cache",
});

// ---------------------------------------------------------- routing
app.MapGet("/", (HttpContext c) => Results.Redirect(IsLocal(c) ? "/setup.html" : "/waiter.html" + c.Request.QueryString));
// This short path is the one built into the waiter URLs and the QR code.
app.MapGet("/w", (HttpContext c) => Results.Redirect("/waiter.html" + c.Request.QueryString));

// The health check is ungated and exposes only the version, which is null when the assembly has
// none.
app.MapGet("/api/health", () => Results.Json(new { ok = true, app = "selridex", version = typeof(VisionService).Assembly.GetName().Version?.ToString() }));

// Waiter + manager. The state stream is SSE; the state is re-sent at least
// every 15 seconds, which also keeps the connection alive.
app.MapGet("/api/state", (HttpContext c) =>
    IsLocal(c) || IsWaiter(c) ? Results.Text(StateHub.Json, "application/json; charset=utf-8") : Forbidden());

// Each pass sends the whole snapshot and then waits on StateHub until it changes or 15 seconds
// pass, whichever comes first.
app.MapGet("/api/stream", async (HttpContext c, CancellationToken ct) =>
{
    if (!IsLocal(c) && !IsWaiter(c)) { c.Response.StatusCode = 403; return; }
    c.Response.Headers.ContentType = "text/event-stream";
    c.Response.Headers.CacheControl = "no-cache";
    // This header asks a buffering reverse proxy such as nginx to pass events through immediately.
    c.Response.Headers["X-Accel-Buffering"] = "no";
    try
    {
        while (!ct.IsCancellationRequested)
        {
            // The snapshot is written first so a client that has just connected sees the current
            // state without waiting.
            // The state JSON is indented: every one of its lines needs its own "data:" prefix, or
            // a browser's EventSource keeps only the first line.
            await c.Response.WriteAsync($"data: {StateHub.Json.Replace("\n", "\ndata: ")}\n\n", ct);
            await c.Response.Body.FlushAsync(ct);
            // When the client disconnects, the token cancels this wait and the loop ends through
            // the caught OperationCanceledException, which counts as a normal end and not an
            // error.
            await StateHub.Wait(TimeSpan.FromSeconds(15), ct);
        }
    }
    catch (OperationCanceledException) { }
});

// A missing since is treated as 0. Store.Since receives 200 as its second argument.
app.MapGet("/api/events", (HttpContext c, long? since) =>
    IsLocal(c) || IsWaiter(c) ? Results.Json(new { ok = true, events = Store.Since(since ?? 0, 200) }, ConfigStore.Json) : Forbidden());

// A missing or unparsable date falls back to today, because TryParse returns false for null.
app.MapGet("/api/stats", (HttpContext c, string? date) =>
    IsLocal(c) || IsWaiter(c)
        ? Results.Json(Store.Stats(DateTime.TryParse(date, out var d) ? d : DateTime.Today), ConfigStore.Json)
        : Forbidden());

// Manual override: staff set a table's status by hand.
app.MapPost("/api/tables/{id:int}/status", async (HttpContext c, int id) =>
{
    if (!IsLocal(c) && !IsWaiter(c)) return Forbidden();
    var body = await JsonBody(c);

    // An unknown status, or the vision service not running yet, is answered with 422. The reply's
    // ok says whether Manual produced at least one event.
    var value = VisionService.ParseStatus(body["status"]?.ToString() ?? "");
    if (value is null || VisionService.Instance is null) return Results.Json(new { ok = false, error = "invalid" }, statusCode: 422);
    var ev = VisionService.Instance.Manual(id, value.Value);
    return Results.Json(new { ok = ev.Count > 0 });
});

// ------------------------------------------------------------ POS link
// The POS reports its tables and whether it is busy.
app.MapPost("/api/pos/sync", async (HttpContext c) =>
{
    if (!IsLocal(c)) return Forbidden();
    // A body that deserializes to null is rejected. Otherwise the whole table list goes to
    // PosLink.
    var sync = await c.Request.ReadFromJsonAsync<PosSync>(ConfigStore.Json);
    if (sync is null) return Results.Json(new { ok = false }, statusCode: 422);
    PosLink.Update(sync);
    return Results.Json(new { ok = true });
});

app.MapPost("/api/pos/activity", async (HttpContext c) =>
{
    if (!IsLocal(c)) return Forbidden();
    var body = await JsonBody(c);
    // A missing busy field counts as busy. The reply echoes PosLink.Busy as computed after the
    // update.
    PosLink.Activity(body["busy"]?.GetValue<bool>() ?? true, ConfigStore.Current.Options);
    return Results.Json(new { ok = true, PosLink.Busy });
});

// ---------------------------------------------------------------- setup
app.MapGet("/api/setup/config", (HttpContext c) =>
{
    if (!IsLocal(c)) return Forbidden();
    var cfg = ConfigStore.Current;
    return Results.Json(new
    {
        ok = true,
        port = cfg.Port,
        engine = cfg.Engine,
        // What the service is actually running right now, versus what setup
        // intends for the next start.
        enginePlan = Engines.Active,
        engineChoice = cfg.EngineChoice,
        engines = Engines.Candidates(),
        cpu = Engines.CpuName(),
        cameras = cfg.Cameras.Select(x => new { x.Id, x.Name, x.Kind, x.Url, x.HiResUrl, x.User,
                                                passSet = x.PasswordProtected != "", x.Enabled, x.Onvif }),
        zones = cfg.Zones,
        options = cfg.Options,
        posTables = PosLink.Tables,
        // Which zones already have a reference saved.
        references = cfg.Zones.Where(z => File.Exists(VisionService.RefPath(z.TableId, z.CameraId)))
                              .Select(z => $"{z.TableId}_{z.CameraId}"),
    }, ConfigStore.Json);
});

// An id matching no stored camera creates a new entry, so one endpoint serves both add and edit.
app.MapPost("/api/setup/cameras", async (HttpContext c) =>
{
    if (!IsLocal(c)) return Forbidden();
    var b = await JsonBody(c);
    var id = b["id"]?.ToString() ?? "";
    var url = (b["url"]?.ToString() ?? "").Trim();
    if (url == "") return Results.Json(new { ok = false, error = "url" }, statusCode: 422);
    string? saved = null;
    ConfigStore.Update(cfg =>
    {
        var cam = cfg.Cameras.FirstOrDefault(x => x.Id == id) ?? new CameraConfig();
        if (!cfg.Cameras.Contains(cam)) cfg.Cameras.Add(cam);
        cam.Name = (b["name"]?.ToString() ?? "").Trim();
        // Any kind other than snapshot or file is stored as rtsp. A missing onvif field keeps the
        // stored value, and a missing enabled field means enabled.
        cam.Kind = b["kind"]?.ToString() is "snapshot" or "file" ? b["kind"]!.ToString() : "rtsp";
        cam.Url = url;
        cam.HiResUrl = (b["hiResUrl"]?.ToString() ?? "").Trim();
        cam.User = (b["user"]?.ToString() ?? "").Trim();
        cam.Onvif = b["onvif"]?.ToString() ?? cam.Onvif;
        cam.Enabled = b["enabled"]?.GetValue<bool>() ?? true;
        // Only a non-empty password replaces the stored one: the setup page
        // never receives the current value back to echo.
        var pass = b["password"]?.ToString();
        if (pass is { Length: > 0 }) cam.PasswordProtected = Secret.Protect(pass);
        // A blank name gets a default numbered with the camera count after the add. A third camera
        // added unnamed gets 3.
        if (cam.Name == "") cam.Name = "دوربین " + cfg.Cameras.Count;
        saved = cam.Id;
    });
    return Results.Json(new { ok = true, id = saved });
});

app.MapPost("/api/setup/cameras/{id}/delete", (HttpContext c, string id) =>
{
    if (!IsLocal(c)) return Forbidden();
    ConfigStore.Update(cfg =>
    {
        cfg.Cameras.RemoveAll(x => x.Id == id);
        // The zones of the removed camera go with it, so no zone is left pointing at a camera that
        // no longer exists.
        cfg.Zones.RemoveAll(z => z.CameraId == id);
    });
    return Results.Json(new { ok = true });
});

app.MapPost("/api/setup/zones/{cameraId}", async (HttpContext c, string cameraId) =>
{
    if (!IsLocal(c)) return Forbidden();
    var zones = await c.Request.ReadFromJsonAsync<List<TableZone>>(ConfigStore.Json);
    if (zones is null) return Results.Json(new { ok = false }, statusCode: 422);

    ConfigStore.Update(cfg =>
    {
        // The posted list replaces every zone of this camera. Entries need a table id above 0 and
        // at least one polygon of three or more points. CameraId comes from the route, so a body
        // cannot put zones on another camera.
        cfg.Zones.RemoveAll(z => z.CameraId == cameraId);
        foreach (var z in zones.Where(z => z.TableId > 0 && (z.Surface.Count >= 3 || z.Area.Count >= 3)))
        {
            z.CameraId = cameraId;
            cfg.Zones.Add(z);
        }
    });
    return Results.Json(new { ok = true });
});

app.MapPost("/api/setup/options", async (HttpContext c) =>
{
    if (!IsLocal(c)) return Forbidden();
    var o = await c.Request.ReadFromJsonAsync<VisionOptions>(ConfigStore.Json);
    if (o is null) return Results.Json(new { ok = false }, statusCode: 422);

    o.IntervalSeconds = Math.Clamp(o.IntervalSeconds, 1, 60);
    // The busy interval is never shorter than the normal one. For example, Interval 90 and Busy 30
    // become 60 and 60; the upper bounds of 60 and 120 keep Clamp's min below its max.
    o.BusyIntervalSeconds = Math.Clamp(o.BusyIntervalSeconds, o.IntervalSeconds, 120);
    o.BusyIdleMinutes = Math.Clamp(o.BusyIdleMinutes, 1, 60);
    o.SeatedSeconds = Math.Clamp(o.SeatedSeconds, 3, 600);
    o.LeftSeconds = Math.Clamp(o.LeftSeconds, 10, 1800);
    o.UnpaidAlertMinutes = Math.Clamp(o.UnpaidAlertMinutes, 1, 120);
    o.ClearHandsSeconds = Math.Clamp(o.ClearHandsSeconds, 2, 120);
    o.UnknownAfterSeconds = Math.Clamp(o.UnknownAfterSeconds, 5, 600);
    o.PersonConfidence = Math.Clamp(o.PersonConfidence, 0.1, 0.9);
    o.DirtySeatPolicy = o.DirtySeatPolicy == "ignore" ? "ignore" : "flag";
    // Each group is deduplicated, and groups left with fewer than two members are dropped:
    // [[3,3],[4,5,5]] becomes [[4,5]].
    o.Groups = o.Groups.Select(g => g.Distinct().ToList()).Where(g => g.Count > 1).ToList();
    ConfigStore.Update(cfg => cfg.Options = o);
    return Results.Json(new { ok = true });
});

// Engine choice is applied by saving and restarting the process.
app.MapPost("/api/setup/engine", async (HttpContext c) =>
{
    if (!IsLocal(c)) return Forbidden();
    var body = await JsonBody(c);
    var engine = body["engine"]?.ToString() ?? "auto";
    var rebench = body["rebench"]?.GetValue<bool>() ?? false;
    ConfigStore.Update(cfg =>
    {
        // Unrecognised engine names are saved as "auto". Clearing EngineChoice makes the next
        // start benchmark again.
        cfg.Engine = engine is "openvino-cpu" or "openvino-gpu" or "dml" or "cpu" ? engine : "auto";
        if (rebench) cfg.EngineChoice = null;  // re-benchmark at next start
    });
    _ = Task.Run(async () =>
    {
        // The delay lets the JSON reply reach the browser before the process exits. The child gets
        // this process id so that it waits for the mutex and port to be released.
        await Task.Delay(500);
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Environment.ProcessPath!, $"--wait-pid {Environment.ProcessId}") { UseShellExecute = false });
        Environment.Exit(0);
    });
    return Results.Json(new { ok = true, restarting = true });
});

app.MapGet("/api/setup/discover", async (HttpContext c, CancellationToken ct) =>
    IsLocal(c) ? Results.Json(new { ok = true, cameras = await Onvif.Discover(TimeSpan.FromSeconds(3), ct) }, ConfigStore.Json) : Forbidden());

app.MapPost("/api/setup/onvif", async (HttpContext c, CancellationToken ct) =>
{
    if (!IsLocal(c)) return Forbidden();
    var b = await JsonBody(c);
    try
    {
        var profiles = await Onvif.Profiles(b["address"]?.ToString() ?? "", b["user"]?.ToString() ?? "",
                                            b["password"]?.ToString() ?? "", ct);
        return Results.Json(new { ok = true, profiles }, ConfigStore.Json);
    }
    catch (Exception e)
    {
        // Only the exact message "unauthorized" maps to that code. Every other failure is reported
        // as unreachable, with the raw message in detail.
        return Results.Json(new { ok = false, error = e.Message == "unauthorized" ? "unauthorized" : "unreachable", detail = e.Message }, statusCode: 422);
    }
});

app.MapGet("/api/setup/preview/{cameraId}", async (HttpContext c, string cameraId, bool? annotate, CancellationToken ct) =>
{
    if (!IsLocal(c)) return Forbidden();
    // Both a stopped service and a camera with no frame yet give the 404 no_frame reply.
    var jpg = VisionService.Instance is null ? null : await VisionService.Instance.Preview(cameraId, annotate ?? false, ct);
    return jpg is null ? Results.Json(new { ok = false, error = "no_frame" }, statusCode: 404)
                       : Results.File(jpg, "image/jpeg");
});

// A fresh reference is captured for the table.
app.MapPost("/api/setup/reference/{tableId:int}", async (HttpContext c, int tableId, CancellationToken ct) =>
{
    // This returns 403 as well when the vision service is not running.
    if (!IsLocal(c) || VisionService.Instance is null) return Forbidden();
    var count = await VisionService.Instance.CaptureReference(tableId, ct);
    return Results.Json(new { ok = count > 0, count });
});

app.MapPost("/api/setup/firewall", (HttpContext c) =>
{
    if (!IsLocal(c)) return Forbidden();
    var port = ConfigStore.Current.Port;
    const string rule = "SelriDex";
    try
    {
        // Deleting first means repeated calls leave a single rule. The rule opens only the
        // configured TCP port, and only on private and domain networks.
        var psi = new System.Diagnostics.ProcessStartInfo("cmd.exe",
            $"/c netsh advfirewall firewall delete rule name=\"{rule}\" & netsh advfirewall firewall add rule name=\"{rule}\" dir=in action=allow protocol=TCP localport={port} profile=private,domain")
        {
            UseShellExecute = true, Verb = "runas", WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
        };
        System.Diagnostics.Process.Start(psi);
        return Results.Json(new { ok = true });
    }
    catch { return Results.Json(new { ok = false, error = "denied" }); }   // UAC declined
});

app.MapGet("/api/setup/waiter", (HttpContext c) =>
{
    if (!IsLocal(c)) return Forbidden();
    var cfg = ConfigStore.Current;
    // One URL is built per usable IPv4 address, and each embeds the current waiter key.
    var urls = LocalIps().Select(ip => $"http://{ip}:{cfg.Port}/w?k={cfg.WaiterKey}").ToList();

    // A QR of the first URL so staff point a phone instead of reading a key
    // off a monitor.
    string? qr = null;
    if (urls.Count > 0)
    {
        var data = new QRCodeGenerator().CreateQrCode(urls[0], QRCodeGenerator.ECCLevel.M);
        // The QR code uses medium error correction and 8 pixels per module, and is sent inline as
        // a data URI so the page needs no second request.
        qr = "data:image/png;base64," + Convert.ToBase64String(new PngByteQRCode(data).GetGraphic(8));
    }
    return Results.Json(new { ok = true, urls, qr });
});

// Replaces the waiter key with a new random one.
app.MapPost("/api/setup/waiter/rotate", (HttpContext c) =>
{
    if (!IsLocal(c)) return Forbidden();
    // Once the key changes, every waiter URL and QR code issued before stops passing IsWaiter
    // until staff open the new one.
    ConfigStore.Update(cfg => cfg.WaiterKey = Secret.RandomKey(12));
    return Results.Json(new { ok = true });
});

// ----------------------------------------------------------- security gates

static bool IsLocal(HttpContext c) => c.Connection.RemoteIpAddress is { } ip && IPAddress.IsLoopback(ip)
    && (c.Request.Headers["Origin"].FirstOrDefault() is not { } origin
        || (Uri.TryCreate(origin, UriKind.Absolute, out var o)
            && string.Equals(o.Authority, c.Request.Host.Value, StringComparison.OrdinalIgnoreCase)));

// The key is taken from the X-Key header, then the k query value, and otherwise an empty string.
// Both keys are compared as UTF-8 bytes, and FixedTimeEquals takes the same time wherever the
// bytes differ.
static bool IsWaiter(HttpContext c)
{
    var given = c.Request.Headers["X-Key"].FirstOrDefault() ?? c.Request.Query["k"].FirstOrDefault() ?? "";
    var expect = ConfigStore.Current.WaiterKey;
    var a = System.Text.Encoding.UTF8.GetBytes(given);
    var b = System.Text.Encoding.UTF8.GetBytes(expect);
    return a.Length == b.Length && CryptographicOperations.FixedTimeEquals(a, b);
}

// Gated GET routes return this same 403 body, except the stream, which can only set its status
// code.
static IResult Forbidden() => Results.Json(new { ok = false, error = "forbidden" }, statusCode: 403);

// Only interfaces that are up count. Loopback and 169.254 link-local addresses are dropped because
// a phone could not reach them, and addresses shared by several adapters are listed once.
static IEnumerable<string> LocalIps() => NetworkInterface.GetAllNetworkInterfaces()
    .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
    .SelectMany(n => n.GetIPProperties().UnicastAddresses)
    .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a.Address) && !a.Address.ToString().StartsWith("169.254."))
    .Select(a => a.Address.ToString()).Distinct();

// An empty or malformed body, or JSON that is not an object, becomes an empty object, so callers
// read every field as null and fall back to their defaults.
static async Task<JsonObject> JsonBody(HttpContext c)
{
    try { return await JsonNode.ParseAsync(c.Request.Body) as JsonObject ?? new JsonObject(); }
    catch (JsonException) { return new JsonObject(); }
}

// This is the last line reached before serving. The run blocks until the host shuts down.
Log.Info($"start, port {startCfg.Port}");
// A listen failure that surfaces as an IOException, such as the port already being taken, is
// logged and gives exit code 2.
try { await app.RunAsync(); }
catch (IOException e) { Log.Error("listen", e); return 2; }
return 0;
