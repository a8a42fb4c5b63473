/*
 * Discovers which ONNX Runtime native builds sit beside the app, turns them into a
 * priority-ordered list of engine names, and points the process at one engine's native folder. It
 * also builds the session options for that engine and picks an engine for the user. The shared
 * state is `_nativeDir` and `Active`, and only the first `Bind` in a process sets them. `Bind`
 * installs the import resolver, so it has to run before any `InferenceSession` is created.
 * `Choose` benchmarks engines by relaunching the executable with `--bench`, and `RunBench` prints
 * the JSON line that `BenchInChild` reads back.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.ML.OnnxRuntime;
using SelriDex.Core;

namespace SelriDex.Vision;

public static class Engines
{
    /// <summary>
    /// Set by the first Bind and never cleared. Once it is set, later Bind calls return at once, so
    /// a process keeps one native directory for its lifetime.
    /// </summary>
    static string? _nativeDir;

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern bool SetDllDirectoryW(string path);

    /// <summary>
    /// Holds the engine name given to the first Bind; it stays empty until Bind runs.
    /// </summary>
    public static string Active { get; private set; } = "";

    /// <summary>
    /// Any name starting with "openvino" maps to the openvino folder; every other name, "cpu" and
    /// "dml" included, maps to dml.
    /// </summary>
    public static string Folder(string engine) => engine.StartsWith("openvino") ? "openvino" : "dml";
    /// <summary>
    /// Off Windows only the dml folder can count as installed, so openvino engines are never
    /// offered there.
    /// </summary>
    public static bool Installed(string engine) =>
        (OperatingSystem.IsWindows() || Folder(engine) == "dml") && File.Exists(Path.Combine(Dir(engine), Lib));

    // Off Windows the CPU runtime that the OnnxRuntime package ships is the one engine.
    private static readonly string Lib = OperatingSystem.IsWindows() ? "onnxruntime.dll" : OperatingSystem.IsMacOS() ? "libonnxruntime.dylib" : "libonnxruntime.so";
    /// <summary>
    /// On Windows the path is engines/&lt;folder&gt; under Paths.App. Elsewhere the engine is
    /// ignored: the path is whichever of runtimes/&lt;rid&gt;/native or the app folder holds Lib,
    /// falling back to the app folder.
    /// </summary>
    private static string Dir(string engine) => OperatingSystem.IsWindows() ? Path.Combine(Paths.App, "engines", Folder(engine))
        : new[] { Path.Combine(Paths.App, "runtimes", RuntimeInformation.RuntimeIdentifier, "native"), Paths.App }.FirstOrDefault(d => File.Exists(Path.Combine(d, Lib))) ?? Paths.App;

    /// <summary>Installed engines, best priority first.</summary>
    public static List<string> Candidates()
    {
        // List order is the priority order: openvino-cpu, openvino-gpu, dml, cpu. Choose falls
        // back to the first entry when no benchmark succeeds.
        var list = new List<string>();
        if (Installed("openvino"))
        {
            list.Add("openvino-cpu");
            if (HasIntelGpu()) list.Add("openvino-gpu");
        }
        // "cpu" runs on the dml folder's runtime, so off Windows "cpu" is the only possible
        // candidate.
        if (Installed("dml"))  // DirectML handles GPU and CPU inside its own runtime
        {
            if (OperatingSystem.IsWindows()) list.Add("dml");
            list.Add("cpu");
        }
        return list;
    }

    public static void Bind(string engine)
    {
        if (_nativeDir != null) return;
        var dir = Dir(engine);
        _nativeDir = dir;
        Active = engine;
        // Prepending the folder to PATH and, on Windows, to the DLL search directory lets
        // dependent libraries loaded by the runtime be found in the same folder.
        if (OperatingSystem.IsWindows()) SetDllDirectoryW(dir);
        Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        // Only the OnnxRuntime assembly's imports are redirected. On Windows a name such as
        // "onnxruntime" becomes dir\onnxruntime.dll, and elsewhere Lib is always loaded. Returning
        // zero leaves other names to default resolution. The `_nativeDir` guard keeps this from
        // being registered twice for the assembly, which would throw.
        NativeLibrary.SetDllImportResolver(typeof(InferenceSession).Assembly, (name, _, _) =>
            name.StartsWith("onnxruntime", StringComparison.OrdinalIgnoreCase)
                ? NativeLibrary.Load(Path.Combine(dir, !OperatingSystem.IsWindows() ? Lib : name.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) ? name : name + ".dll"))
                : nint.Zero);
    }

    public static SessionOptions Options(string engine)
    {
        // Intra-op threads are half the logical processors, with a floor of one: 8 gives 4, and 1
        // gives 0, raised to 1.
        var so = new SessionOptions
        {
            GraphOptimizationLevel = GraphOptimizationLevel.ORT_ENABLE_ALL,
            IntraOpNumThreads = Math.Max(1, Environment.ProcessorCount / 2),
            InterOpNumThreads = 1,
            ExecutionMode = ExecutionMode.ORT_SEQUENTIAL,
        };
        // "cpu" and unrecognised names match no case and keep the default CPU provider.
        switch (engine)
        {
            case "openvino-cpu" or "openvino-gpu":
                var dev = engine == "openvino-gpu" ? "GPU" : "CPU";
                // Tries the dictionary overload with a model cache folder first. If that throws,
                // it falls back to the device-only overload, which has no cache or thread setting.
                try { so.AppendExecutionProvider("OpenVINO", new Dictionary<string, string>
                {
                    ["device_type"] = dev,
                    ["cache_dir"] = Paths.Dir("ovcache"),
                    ["num_of_threads"] = Math.Max(1, Environment.ProcessorCount / 2).ToString(),
                });} catch { so.AppendExecutionProvider_OpenVINO(dev); }
                break;
            case "dml":
                so.EnableMemoryPattern = false;  // dynamic shapes per frame
                // Device 0 is the first DirectML adapter.
                so.AppendExecutionProvider_DML(0);
                break;
        }
        return so;
    }

    /// <summary>Pick the engine: explicit config wins, else cached winner, else benchmark in a child process.</summary>
    public static string Choose(bool forceBench = false)
    {
        var cfg = ConfigStore.Current;
        var cands = Candidates();
        if (cands.Count == 0) return "";   // no runtimes
        // An explicit engine is used only while it is still installed. Otherwise selection falls
        // through to the cached choice or a benchmark.
        if (cfg.Engine != "auto" && cands.Contains(cfg.Engine)) return cfg.Engine;
        if (!forceBench && cfg.EngineChoice is { Name.Length: > 0 } cached && cands.Contains(cached.Name))
            return cached.Name;

        // Benchmark: each engine runs on its own dummy input in a short-lived child process so
        // DirectML/OpenVINO are never initialised (or locked against deletion) in our long-running process.
        var results = new Dictionary<string, double>();
        foreach (var eng in cands)
        {
            var ms = BenchInChild(eng);
            // A zero result means the child failed, timed out or reported an error, and it is left
            // out.
            if (ms > 0) results[eng] = ms;
        }
        // The lowest median time wins: {openvino-cpu=42, dml=18} picks dml. If every run failed,
        // "cpu" is chosen if present, else the first candidate, and Ms is then stored as 0.
        var best = results.Count > 0 ? results.MinBy(kv => kv.Value).Key : (cands.Contains("cpu") ? "cpu" : cands[0]);
        ConfigStore.Update(c => c.EngineChoice = new EngineChoice
        {
            Name = best, Ms = results.GetValueOrDefault(best), CheckedAt = DateTime.Now, Results = results,
        });
        Log.Info($"engine benchmark: {string.Join(", ", results.Select(kv => $"{kv.Key}={kv.Value:F0}ms"))} -> {best}");
        return best;
    }

    private static double BenchInChild(string engine)
    {
        try
        {
            var psi = new ProcessStartInfo(Environment.ProcessPath!, $"--bench {engine}")
            {
                RedirectStandardOutput = true, UseShellExecute = false, CreateNoWindow = true,
            };
            using var p = Process.Start(psi)!;
            // Reading stdout starts before the wait, so a child that fills the pipe cannot block
            // WaitForExit.
            var stdout = p.StandardOutput.ReadToEndAsync();
            if (!p.WaitForExit(TimeSpan.FromMinutes(3))) { p.Kill(entireProcessTree: true); return 0; }
            // Only the last line starting with "{" counts, so earlier console output is skipped.
            // With no such line, parsing "" throws and the catch returns 0.
            var line = stdout.Result.Split('\n').LastOrDefault(l => l.TrimStart().StartsWith('{')) ?? "";
            using var doc = System.Text.Json.JsonDocument.Parse(line);
            return doc.RootElement.GetProperty("ms").GetDouble();
        }
        catch (Exception e) { Log.Info($"bench {engine} failed: {e.Message}"); return 0; }
    }

    public static int RunBench(string engine)
    {
        try
        {
            Bind(engine);
            using var det = new PoseModel(engine);
            // Warmup then measure
            var img = new Img(640, 360, [.. Enumerable.Range(0, 640 * 360 * 3).Select(i => (byte)(90 + (i % 7) * 6))]);
            // The first call absorbs one-time session setup, so it is left out of the timings.
            det.Detect(img, 0.5f);
            var times = new List<double>();
            for (int i = 0; i < 5; i++)
            {
                var sw = Stopwatch.StartNew();
                det.Detect(img, 0.5f);
                times.Add(sw.Elapsed.TotalMilliseconds);
            }
            // After sorting, index 5/2 = 2 is the median of the five timed runs.
            times.Sort();
            Console.WriteLine(System.Text.Json.JsonSerializer.Serialize(new { engine, ms = times[times.Count / 2] }));
            return 0;
        }
        catch (Exception e)
        {
            // Writes ms 0 with the error, which the parent treats as a failed engine.
            Console.WriteLine(System.Text.Json.JsonSerializer.Serialize(new { engine, ms = 0, error = e.Message }));
            return 1;
        }
    }

    public static string CpuName()
    {
        try
        {
            // Returns an empty string if the key or value is missing or if registry access throws.
            using var k = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0");
            return k?.GetValue("ProcessorNameString")?.ToString()?.Trim() ?? "";
        }
        catch { return ""; }
    }

    private static bool HasIntelGpu()
    {
        try
        {
            // True once any subkey of this device class has a ProviderName containing "Intel",
            // ignoring case. Subkeys that fail to open are skipped, and any outer failure yields
            // false.
            using var classKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                @"SYSTEM\CurrentControlSet\Control\Class\{4d36e968-e325-11ce-bfc1-08002be10318}");
            if (classKey is null) return false;
            foreach (var sub in classKey.GetSubKeyNames())
            {
                try
                {
                    using var k = classKey.OpenSubKey(sub);
                    if (k?.GetValue("ProviderName")?.ToString()?.Contains("Intel", StringComparison.OrdinalIgnoreCase) == true)
                        return true;
                }
                catch { }
            }
        }
        catch { }
        return false;
    }
}
