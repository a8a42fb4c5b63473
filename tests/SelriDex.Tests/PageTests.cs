/*
 * Drives the service's HTTP API the way the two pages do. Most tests start the program through
 * Service.Serve with a config written to its data folder, post or get JSON, and read the effect
 * back from /api/setup/config or /api/state. Post fails the test on any non-success status before
 * it parses the body. Two tests run the service's code inside the test process instead: one calls
 * StateHub directly, and the other hosts Program through WebApplicationFactory. That host reads
 * the data folder set by Service's module initializer and takes the one-instance mutex that the
 * other tests need to be free.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Mvc.Testing;

namespace SelriDex.Tests;

/// <summary>The calls that setup.html and waiter.html make, as they make them.</summary>
public class PageTests
{
    /// <summary>
    /// Three points, the fewest a zone keeps; slices of it below make the two-point and one-point
    /// shapes that are dropped.
    /// </summary>
    private static readonly object[] Triangle = [new { x = 0.1, y = 0.1 }, new { x = 0.5, y = 0.1 }, new { x = 0.3, y = 0.5 }];

    private static async Task<JsonNode> Post(Service s, string path, object body)
    {
        var r = await s.Http.PostAsJsonAsync(path, body);
        r.EnsureSuccessStatusCode();
        return JsonNode.Parse(await r.Content.ReadAsStringAsync())!;
    }

    [Fact]
    public async Task RootSendsTheLocalBrowserToTheSetupPageAndBothPagesAreServed()
    {
        using var s = await new Service().Serve();
        Assert.Contains("/api/setup/config", await s.Http.GetStringAsync("/"));
        Assert.Contains("/api/stream", await s.Http.GetStringAsync("/waiter.html"));
    }

    [Fact]
    public async Task CameraPasswordIsStoredButNeverSentBack()
    {
        using var s = await new Service().Serve();
        // The kind is file, so no camera has to answer; the password only has to pass through the
        // save.
        await Post(s, "/api/setup/cameras", new { kind = "file", url = Path.Combine(s.Data, "cam.jpg"), user = "u", password = "pass-1234" });
        var config = await s.Http.GetStringAsync("/api/setup/config");
        var cam = JsonNode.Parse(config)!["cameras"]![0]!;
        Assert.True((bool?)cam["passSet"]);
        Assert.Equal("دوربین 1", (string?)cam["name"]);
        Assert.DoesNotContain("pass-1234", config);
    }

    [Fact]
    public async Task ZonesWithFewerThanThreePointsAreDropped()
    {
        using var s = await new Service().Serve();
        // Table 1 has full shapes, while table 2 has a two-point surface and a one-point area, so
        // only table 1 survives.
        await Post(s, "/api/setup/zones/c1", new[] { new { tableId = 1, surface = Triangle, area = Triangle }, new { tableId = 2, surface = Triangle[..2], area = Triangle[..1] } });
        var zone = Assert.Single((await s.Json("/api/setup/config"))["zones"]!.AsArray())!;
        Assert.Equal(1, (int)zone["tableId"]!);
        Assert.Equal("c1", (string?)zone["cameraId"]);
        Assert.Equal(0.5, (double)zone["surface"]![1]!["x"]!);
    }

    [Fact]
    public async Task OptionsAreClampedWhenSaved()
    {
        using var s = await new Service().Serve();
        // Every value is out of range or unknown: interval 0 rises to 1, 500 falls to 120,
        // confidence 2.0 falls to 0.9, the unknown policy becomes flag, and the groups come back
        // as [[1,2]] alone.
        await Post(s, "/api/setup/options", new { intervalSeconds = 0, busyIntervalSeconds = 500, personConfidence = 2.0, dirtySeatPolicy = "x", groups = new[] { new[] { 3, 3 }, [1, 2] } });
        var o = (await s.Json("/api/setup/config"))["options"]!;
        Assert.Equal(1, (int)o["intervalSeconds"]!);
        Assert.Equal(120, (int)o["busyIntervalSeconds"]!);
        Assert.Equal(0.9, (double)o["personConfidence"]!);
        Assert.Equal("flag", (string?)o["dirtySeatPolicy"]);
        Assert.Equal("[[1,2]]", o["groups"]!.ToJsonString());
    }

    [Fact]
    public async Task ManualStatusShowsInTheStateAndTheStream()
    {
        var config = new JsonObject { ["zones"] = JsonNode.Parse("""[{"tableId":5,"cameraId":"c","surface":[{"x":0,"y":0},{"x":1,"y":0},{"x":1,"y":1}]}]""") };
        using var s = await new Service().Serve(config);
        // The stream is opened before the status change, so the event that carries the change is
        // not missed.
        using var stream = new StreamReader(await s.Http.GetStreamAsync("/api/stream"));
        Assert.True((bool?)(await Post(s, "/api/tables/5/status", new { status = "needs_clearing" }))["ok"]);
        Assert.Equal("needs_clearing", (string?)(await s.Json("/api/state"))["tables"]![0]!["status"]);
        // Each line of the state is one "data:" line of the event.
        using var time = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        string? line;
        // Reads until a line holds the new status or the stream ends; the 20-second token cancels
        // a read that hangs, so a silent stream fails the test instead of blocking it.
        do line = await stream.ReadLineAsync(time.Token);
        while (line is not null && !line.Contains("\"status\": \"needs_clearing\""));
        Assert.StartsWith("data: ", line);
    }

    [Fact]
    public async Task StreamWaiterWakesOnATableChange_NotOnEachCycle()
    {
        // The parts of the state that VisionService.Publish changes on every cycle, and one table.
        object State(int cycle, string status) => new
        {
            lastCycle = DateTime.Now.AddSeconds(cycle), daemon = new { cycleMs = cycle },
            tables = new[] { new { table = 1, status } },
        };
        // Cycle 1 changes only lastCycle and cycleMs, so after 300 ms the wait must still be
        // pending; the status change in cycle 2 must complete it within three seconds.
        SelriDex.Core.StateHub.Set(State(0, "free"));
        var wait = SelriDex.Core.StateHub.Wait(TimeSpan.FromSeconds(10), CancellationToken.None);
        SelriDex.Core.StateHub.Set(State(1, "free"));
        await Task.Delay(300);
        Assert.False(wait.IsCompleted);
        SelriDex.Core.StateHub.Set(State(2, "occupied"));
        await wait.WaitAsync(TimeSpan.FromSeconds(3));
    }

    [Fact]
    public async Task PosSyncGivesTheSetupPageItsTablesAndActivityMarksBusy()
    {
        using var s = await new Service().Serve();
        await Post(s, "/api/pos/sync", new { tables = new[] { new { id = 7, name = "میز ۷", seats = 2 } } });
        Assert.True((bool?)(await Post(s, "/api/pos/activity", new { busy = true }))["busy"]);
        Assert.Equal("میز ۷", (string?)(await s.Json("/api/setup/config"))["posTables"]![0]!["name"]);
    }

    [Fact]
    public async Task CallerThatIsNotLocalNeedsTheWaiterKey()
    {
        // The test server gives a request no remote address, so the service sees a caller from
        // elsewhere. In this process the service's data folder is the one the module initializer set.
        File.WriteAllText(SelriDex.Core.Paths.File("config.json"), """{"waiterKey":"key-1"}""");
        await using (var app = new WebApplicationFactory<Program>())
        {
            var http = app.CreateClient();
            Assert.Equal(HttpStatusCode.Forbidden, (await http.GetAsync("/api/state")).StatusCode);
            // The key opens /api/state but not the setup config, so setup stays closed to a remote
            // caller even with the key; below, the X-Key header does what the query does.
            Assert.Equal(HttpStatusCode.Forbidden, (await http.GetAsync("/api/setup/config?k=key-1")).StatusCode);
            Assert.Equal(HttpStatusCode.OK, (await http.GetAsync("/api/state?k=key-1")).StatusCode);
            http.DefaultRequestHeaders.Add("X-Key", "key-1");
            Assert.NotNull((await http.GetFromJsonAsync<JsonObject>("/api/state"))!["tables"]);
        }
        // The program's one-instance mutex must be gone before another test starts the service.
        for (var i = 0; i < 100 && Mutex.TryOpenExisting(@"Local\SelriDex", out var m); i++) { m.Dispose(); await Task.Delay(100); }
    }
}
