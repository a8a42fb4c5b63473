using System.Diagnostics;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Sydavex.Core;

namespace Sydavex.Tests;

/// <summary>What the tables screen calls on the vision service, against the built service.</summary>
public class VisionBridgeTests
{
    [Fact]
    public async Task SetStatusChangesTheTableAndOfShowsTheServiceState()
    {
        // The service reads its port from config.json in the POS data folder's vision/, as the
        // bridge does; table 5 has a zone, so the service tracks it.
        var port = Server.FreePort();
        var vision = Directory.CreateDirectory(Path.Combine(AppPaths.Data, "vision")).FullName;
        File.WriteAllText(Path.Combine(vision, "config.json"), $$"""
            {"port":{{port}},"zones":[{"tableId":5,"cameraId":"c1","surface":[{"x":0.1,"y":0.1},{"x":0.5,"y":0.1},{"x":0.5,"y":0.5}]}]}
            """);
        // A session of its own, so the service's one-instance lock can't meet another test run's.
        var psi = OperatingSystem.IsWindows() ? new ProcessStartInfo(Exe) : new ProcessStartInfo("setsid", [Exe]);
        psi.Environment["SYDAVEX_DATA"] = AppPaths.Data;
        psi.Environment.Remove("SELRIDEX_DATA");
        psi.RedirectStandardOutput = psi.RedirectStandardError = true;
        using var service = Process.Start(psi)!;
        try
        {
            using var http = new HttpClient { BaseAddress = new Uri(VisionBridge.BaseUrl) };
            for (var i = 0; i < 100; i++)
            {
                try { if ((await http.GetAsync("/api/health")).IsSuccessStatusCode) break; } catch (HttpRequestException) { }
                await Task.Delay(200);
            }
            var sync = await http.PostAsJsonAsync("/api/pos/sync", new { tables = new[] { new { id = 5, name = "Garden 5", seats = 2 } }, orders = Array.Empty<object>() });
            Assert.True(sync.IsSuccessStatusCode);

            Assert.True(await VisionBridge.SetStatus(5, "needs_clearing"));
            var table = VisionBridge.Of(5);
            Assert.NotNull(table);
            Assert.Equal("needs_clearing", J.S(table, "status"));
            Assert.Equal("Garden 5", J.S(table, "name"));
        }
        finally { service.Kill(true); service.WaitForExit(10000); }
    }

    private static string Exe
    {
        get
        {
            var name = OperatingSystem.IsWindows() ? "SelriDex.exe" : "SelriDex";
            return Directory.GetFiles(Path.Combine(Repo.Root, "002_SelriDex", "bin"), name, SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
        }
    }
}
