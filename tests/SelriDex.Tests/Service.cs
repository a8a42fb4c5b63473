using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SelriDex.Tests;

/// <summary>
/// The built SelriDex program, run as a user runs it: the apphost, with its own data folder. The
/// service holds a one-instance mutex, so the tests run one at a time.
/// </summary>
public sealed class Service : IDisposable
{
    public static string Exe { get; } = Find();
    public string Data { get; } = Directory.CreateTempSubdirectory("selridex-test").FullName;
    public int Port { get; private set; }
    public HttpClient Http { get; } = new() { Timeout = TimeSpan.FromSeconds(30) };
    private Process? _proc;

    private static string Find()
    {
        var name = OperatingSystem.IsWindows() ? "SelriDex.exe" : "SelriDex";
        var here = Path.Combine(AppContext.BaseDirectory, name);
        if (File.Exists(here)) return here;
        throw new FileNotFoundException("SelriDex apphost not built", here);
    }

    /// <summary>Runs the program with arguments to its end and returns its exit code and output.</summary>
    public (int Code, string Output) Run(params string[] args) => Run(TimeSpan.FromMinutes(3), args);

    public (int Code, string Output) Run(TimeSpan limit, params string[] args)
    {
        using var p = Process.Start(Start(args))!;
        var output = p.StandardOutput.ReadToEndAsync();
        var error = p.StandardError.ReadToEndAsync();
        if (!p.WaitForExit(limit)) { p.Kill(true); throw new TimeoutException(string.Join(' ', args)); }
        return (p.ExitCode, output.Result + error.Result);
    }

    /// <summary>Starts the service on a free loopback port and waits for /api/health.</summary>
    public async Task<Service> Serve(JsonObject? config = null)
    {
        config ??= new JsonObject();
        Port = FreePort();
        config["port"] = Port;
        File.WriteAllText(Path.Combine(Data, "config.json"), config.ToJsonString());
        _proc = Process.Start(Start([]))!;
        _proc.OutputDataReceived += (_, _) => { };
        _proc.ErrorDataReceived += (_, _) => { };
        _proc.BeginOutputReadLine(); _proc.BeginErrorReadLine();
        Http.BaseAddress = new Uri($"http://127.0.0.1:{Port}");
        await Healthy();
        return this;
    }

    public int Pid => _proc!.Id;

    /// <summary>Waits for the service on Port to answer /api/health.</summary>
    public async Task Healthy()
    {
        for (var i = 0; i < 100; i++)
        {
            try { if ((await Http.GetAsync("/api/health")).IsSuccessStatusCode) return; }
            catch (HttpRequestException) { }
            // The one started here may have handed over to a restart (exit 0); any other exit is a failure.
            if (_proc is { HasExited: true, ExitCode: not 0 }) throw new InvalidOperationException($"service exited with {_proc.ExitCode}");
            await Task.Delay(200);
        }
        throw new TimeoutException("service did not answer /api/health");
    }

    public async Task<JsonObject> Json(string path) =>
        JsonNode.Parse(await Http.GetStringAsync(path))!.AsObject();

    private ProcessStartInfo Start(string[] args)
    {
        var psi = new ProcessStartInfo(Exe) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
        foreach (var a in args) psi.ArgumentList.Add(a);
        psi.Environment["SELRIDEX_DATA"] = Data;
        psi.Environment["SYDAVEX_DATA"] = Path.Combine(Data, "pos");
        return psi;
    }

    /// <summary>The service's code run inside the test process reads its data folders once: a temp one.</summary>
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void InProcessData()
    {
        var d = Directory.CreateTempSubdirectory("selridex-inproc").FullName;
        Environment.SetEnvironmentVariable("SELRIDEX_DATA", d);
        Environment.SetEnvironmentVariable("SYDAVEX_DATA", Path.Combine(d, "pos"));
    }

    public static int FreePort()
    {
        using var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        return ((IPEndPoint)l.LocalEndpoint).Port;
    }

    public void Dispose()
    {
        if (_proc is { HasExited: false }) { _proc.Kill(true); _proc.WaitForExit(10000); }
        _proc?.Dispose();
        Http.Dispose();
        try { Directory.Delete(Data, true); } catch { }
    }
}
