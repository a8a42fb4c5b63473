/*
 * Tests the program's vision switches (--detect, --replay, --grab, --bench) by running it with
 * Service.Run and matching the lines it prints. It also tests the engine, preview and reference
 * setup endpoints against a running service. The constructor makes the tiny models first, since
 * detection loads them from beside the test program. One test drives TableTracker directly with
 * hand-made observations to check the auto-clean rule. The grab test serves a JPEG from an
 * HttpListener and starts a Python RTSP camera taken from the repository's stubs folder.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using SelriDex.Core;
using SelriDex.Vision;

namespace SelriDex.Tests;

/// <summary>The vision jobs as a user runs them: the program's switches and the setup endpoints.</summary>
public class VisionTests
{
    public VisionTests() => Pictures.Models();

    /// <summary>
    /// Cell (1,1) red is a seated person and cell (3,2) green is a cup in the rightmost column; the
    /// picture is saved as a JPEG in the given folder.
    /// </summary>
    private static string Seated(string dir) =>
        Pictures.Save(Pictures.Scene(128, 128, (1, 1, Pictures.Red), (3, 2, Pictures.Green)), Path.Combine(dir, "seated.jpg"));

    [Fact]
    public void DetectPrintsWhatTheModelsFound()
    {
        using var s = new Service();
        var (code, output) = s.Run("--detect", Seated(s.Data), "cpu");
        Assert.True(code == 0, output);
        Assert.Contains("128x128 engine=cpu", output);
        Assert.Matches(@"person 1\.00 box=\(0\.00,0\.00\)-\(0\.75,0\.75\) SEATED", output);
        Assert.Contains("cup 1.00 at (0.75,0.62)", output);   // its box is clamped at the right edge

        (code, output) = s.Run("--detect", Path.Combine(s.Data, "none.jpg"));
        // A missing file makes the program exit with 1 and print only the reason.
        Assert.Equal((1, "cannot read image"), (code, output.Trim()));
    }

    [Fact]
    public void AutoCleanWaitsForThreeEmptyLooksEveryTime()
    {
        var o = new VisionOptions { AutoCleanWhenClear = true };
        var t = new TableTracker([1], 4);
        var at = DateTime.Now;
        // A bare table that looks like its reference, with nobody at it.
        var bare = SurfaceSig.FromGray(new Gray(8, 8, new byte[64]), new Gray(8, 8, Enumerable.Repeat((byte)255, 64).ToArray()));
        GroupObs Bare() => new() { Dishes = 0, Surfaces = { ["1_cam"] = bare }, References = { ["1_cam"] = bare } };
        // Two parties in a row: the count of empty looks must start again after each clean, so the
        // second NeedsClearing also needs three ticks.
        for (var party = 0; party < 2; party++)
        {
            t.Manual(TableStatus.NeedsClearing, at);
            // Two ticks three seconds apart leave the status unchanged; only the third emits
            // auto_clean and frees the table.
            for (var tick = 0; tick < 2; tick++) t.Tick(at = at.AddSeconds(3), Bare(), PayState.Settled, o);
            Assert.Equal(TableStatus.NeedsClearing, t.Status);
            Assert.Contains(t.Tick(at = at.AddSeconds(3), Bare(), PayState.Settled, o), e => e.Kind == "auto_clean");
            Assert.Equal(TableStatus.Free, t.Status);
        }
    }

    [Fact]
    public void ReplayPrintsTheTableStatesAndEvents()
    {
        using var s = new Service();
        var frames = Directory.CreateDirectory(Path.Combine(s.Data, "frames")).FullName;
        var empty = Pictures.Scene(128, 128);
        // Twelve frames of a guest seated at table 1, then a minute and a half of an empty table.
        for (int i = 0; i < 42; i++)
            Pictures.Save(i < 12 ? Pictures.Scene(128, 128, (1, 1, Pictures.Red)) : empty, Path.Combine(frames, $"f{i:D3}.jpg"));
        var zones = Path.Combine(s.Data, "zones.json");
        // The replay zones give points as [x,y] pairs, unlike the x/y objects the setup endpoint
        // takes.
        File.WriteAllText(zones, "[{\"tableId\":1,\"surface\":[[0.2,0.2],[0.6,0.2],[0.6,0.6],[0.2,0.6]],\"area\":[[0,0],[0.7,0],[0.7,0.7],[0,0.7]]}]");

        // The arguments are the frames folder, the zones file, three seconds between frames, an
        // unpaid bill and the engine; the expected event line puts frame 7 at 21 seconds, seven
        // frames of three seconds in.
        var (code, output) = s.Run("--replay", frames, zones, "3", "unpaid", "cpu");
        Assert.True(code == 0, output);
        Assert.Contains("7 12:00:21   EVENT occupied Free->Occupied", output);
        Assert.Contains("EVENT left_unpaid Occupied->Away", output);
        Assert.Contains("END t1 status=Away", output);
    }

    [Fact]
    public async Task GrabSavesAFrameFromASnapshotAndAnRtspCamera()
    {
        using var s = new Service();
        var jpeg = Pictures.Scene(160, 120, (0, 0, Pictures.Red)).Jpeg(90);
        var port = Service.FreePort();
        using var http = new HttpListener { Prefixes = { $"http://127.0.0.1:{port}/" } };
        http.Start();
        // Serves the same JPEG to every request until the listener stops; the loop runs in the
        // background and is never awaited.
        _ = Task.Run(async () =>
        {
            while (http.IsListening)
            {
                var c = await http.GetContextAsync();
                c.Response.ContentType = "image/jpeg";
                await c.Response.OutputStream.WriteAsync(jpeg);
                c.Response.Close();
            }
        });
        var saved = Path.Combine(s.Data, "snap.jpg");
        var (code, output) = s.Run("--grab", $"http://127.0.0.1:{port}/snap.jpg", saved);
        Assert.True(code == 0, output);
        var grabbed = Img.Load(saved)!;
        Assert.Equal((160, 120), (grabbed.W, grabbed.H));

        var rtspPort = Service.FreePort();
        using var camera = Process.Start(new ProcessStartInfo("/usr/bin/python3", [RtspCamera, rtspPort.ToString(), "320x240"])
            { RedirectStandardOutput = true })!;
        try
        {
            // The grab waits for this line, so it does not start before the camera accepts
            // connections.
            await camera.StandardOutput.ReadLineAsync();   // the camera says its URL once it listens
            (code, output) = s.Run("--grab", $"rtsp://127.0.0.1:{rtspPort}/cam");
            Assert.True(code == 0, output);
            Assert.StartsWith("320x240 in ", output);
        }
        finally { camera.Kill(); }

        // Nothing listens there now: the grab gives up with the reason.
        (code, output) = s.Run("--grab", $"rtsp://127.0.0.1:{rtspPort}/cam");
        Assert.Equal(1, code);
        Assert.Contains("no image: ", output);
        Assert.Contains("Connection refused", output);
    }

    private static string RtspCamera => Path.Combine(Repo.Root, "stubs", "rtsp_camera.py");

    [Fact]
    public void BenchPrintsTheEngineTiming()
    {
        using var s = new Service();
        var (code, output) = s.Run("--bench", "cpu");
        Assert.True(code == 0, output);
        var line = JsonNode.Parse(output.Trim().Split('\n')[^1])!;
        Assert.Equal("cpu", (string?)line["engine"]);
        Assert.True((double)line["ms"]! > 0);
    }

    [Fact]
    public async Task EngineChoiceIsSavedAndTheServiceRestartsWithIt()
    {
        using var s = await new Service().Serve();
        var old = s.Pid;
        try
        {
            // Choosing an engine makes the service save it and restart: the old process must exit
            // within ten seconds, and Healthy then polls the same port until the new one answers.
            var r = await (await s.Http.PostAsJsonAsync("/api/setup/engine", new { engine = "cpu" })).Content.ReadFromJsonAsync<JsonObject>();
            Assert.True((bool?)r!["restarting"]);
            Assert.True(Process.GetProcessById(old).WaitForExit(10000));
            await s.Healthy();
            var cfg = await s.Json("/api/setup/config");
            Assert.Equal("cpu", (string?)cfg["engine"]);
            Assert.Equal("[\"cpu\"]", cfg["engines"]!.ToJsonString());
            // No licence without the vendor's keys, so no engine is bound yet.
            Assert.Equal("", (string?)cfg["enginePlan"]);
        }
        finally
        {
            // The new process is not ours: find it by the pid it waited for.
            foreach (var p in Process.GetProcessesByName("SelriDex"))
                try { if (File.ReadAllText($"/proc/{p.Id}/cmdline").Contains($"--wait-pid\0{old}")) p.Kill(); } catch { }
        }
    }

    [Fact]
    public async Task PreviewAndReferenceReadTheCamera()
    {
        using var s = new Service();
        var picture = Seated(s.Data);
        await s.Serve(JsonNode.Parse($$"""
            {"cameras":[{"id":"c1","name":"hall","kind":"file","url":"{{picture}}"}],
             "zones":[{"tableId":3,"cameraId":"c1","surface":[{"x":0.2,"y":0.2},{"x":0.6,"y":0.2},{"x":0.6,"y":0.6}]}]}
            """)!.AsObject());
        // The plain and the annotated preview both return a JPEG at the picture's 128-pixel width.
        foreach (var url in new[] { "/api/setup/preview/c1", "/api/setup/preview/c1?annotate=true" })
        {
            var r = await s.Http.GetAsync(url);
            Assert.Equal("image/jpeg", r.Content.Headers.ContentType?.MediaType);
            Assert.Equal(128, Img.Decode(await r.Content.ReadAsByteArrayAsync())!.W);
        }
        Assert.Equal(HttpStatusCode.NotFound, (await s.Http.GetAsync("/api/setup/preview/nope")).StatusCode);

        // Table 3's zone names only camera c1, so one reference is taken and saved under refs as
        // table id then camera id.
        var reference = await (await s.Http.PostAsync("/api/setup/reference/3", null)).Content.ReadFromJsonAsync<JsonObject>();
        Assert.Equal(1, (int?)reference!["count"]);
        Assert.True(File.Exists(Path.Combine(s.Data, "refs", "3_c1.png")));
    }
}
