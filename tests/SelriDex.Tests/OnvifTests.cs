/*
 * Tests the service's ONVIF discovery and profile endpoints against a separate camera process on
 * loopback. Each test starts its own Camera, which learns where the camera listens from the first
 * line the process prints. It then starts the service through Service.Serve and calls it over
 * HTTP. Discovery is pointed at the camera's UDP address through the config, while Onvif posts an
 * address and credentials and returns the status together with the parsed body, so the failure
 * tests can check both the 422 and the error word.
 */
using System.Diagnostics;
using System.Net.Http.Json;
using System.Text.Json.Nodes;

namespace SelriDex.Tests;

/// <summary>The ONVIF setup endpoints against the stand-in camera (stubs/OnvifCamera), all on loopback.</summary>
public class OnvifTests
{
    /// <summary>The stand-in camera as a process: user admin, password secret, a free UDP and HTTP port.</summary>
    private sealed class Camera : IDisposable
    {
        private readonly Process _p;
        public string Udp { get; }
        public string Device { get; }

        public Camera()
        {
            var exe = Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? "OnvifCamera.exe" : "OnvifCamera");
            // UDP port 0 lets the camera choose its own port, so that address is known only from
            // the line the process prints; the HTTP port is picked here with FreePort.
            _p = Process.Start(new ProcessStartInfo(exe, ["--user", "admin", "--password", "secret", "--name", "Stub Cam",
                "--udp-port", "0", "--http-port", Service.FreePort().ToString()]) { RedirectStandardOutput = true })!;
            // The constructor blocks until that line arrives, and the split takes the second and
            // fourth words as the UDP address and the device URL.
            var ready = _p.StandardOutput.ReadLine()!.Split(' '); // udp <ip:port> device <url>
            (Udp, Device) = (ready[1], ready[3]);
        }

        /// <summary>
        /// The process is killed and waited for, so it is gone before the next test starts its own
        /// camera.
        /// </summary>
        public void Dispose() { _p.Kill(); _p.WaitForExit(); _p.Dispose(); }
    }

    private static async Task<(int Status, JsonObject Body)> Onvif(Service s, string address, string password)
    {
        var r = await s.Http.PostAsJsonAsync("/api/setup/onvif", new { address, user = "admin", password });
        return ((int)r.StatusCode, JsonNode.Parse(await r.Content.ReadAsStringAsync())!.AsObject());
    }

    [Fact]
    public async Task DiscoverFindsTheStandIn()
    {
        using var cam = new Camera();
        // Discovery is sent to the camera's own UDP address from the config, so the search finds
        // exactly this one camera.
        using var s = await new Service().Serve(new JsonObject { ["discoveryAddress"] = cam.Udp });
        var found = Assert.Single((await s.Json("/api/setup/discover"))["cameras"]!.AsArray())!;
        Assert.Equal(cam.Device, (string?)found["address"]);
        Assert.Equal("Stub Cam", (string?)found["name"]);
    }

    [Fact]
    public async Task ProfilesReturnsTheStreamUris()
    {
        using var cam = new Camera();
        using var s = await new Service().Serve();
        var (status, body) = await Onvif(s, cam.Device, "secret");
        Assert.Equal(200, status);
        Assert.Equal(["rtsp://127.0.0.1:8554/main", "rtsp://127.0.0.1:8554/sub"],
            body["profiles"]!.AsArray().Select(p => (string?)p!["streamUri"]));
        Assert.Equal(1920, (int?)body["profiles"]![0]!["width"]);
    }

    [Fact]
    public async Task WrongPasswordIsUnauthorized()
    {
        using var cam = new Camera();
        using var s = await new Service().Serve();
        var (status, body) = await Onvif(s, cam.Device, "wrong");
        // A refused login and a silent address both give 422; only the error word tells them
        // apart.
        Assert.Equal(422, status);
        Assert.Equal("unauthorized", (string?)body["error"]);
    }

    [Fact]
    public async Task NothingAnsweringIsUnreachable()
    {
        using var s = await new Service().Serve();
        // A port just taken from FreePort and released again has nothing listening on it, which
        // the service reports as unreachable rather than unauthorized.
        var (status, body) = await Onvif(s, $"127.0.0.1:{Service.FreePort()}", "secret");
        Assert.Equal(422, status);
        Assert.Equal("unreachable", (string?)body["error"]);
    }
}
