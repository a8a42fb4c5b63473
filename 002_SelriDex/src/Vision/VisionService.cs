/*
 * Runs a background loop that grabs frames from the configured cameras and detects people in table
 * zones. It also detects objects when needed, at most every five seconds per camera. The per-table
 * observations go to trackers that emit table events. Rebuild turns the current configuration into
 * the camera, tracker and reference-signature dictionaries, all guarded by _gate, and reruns
 * whenever the config flag is set. Each cycle copies the cameras and tracker map under the lock,
 * captures and detects outside it, then ticks every tracker under the lock, commits events and
 * publishes a state snapshot. Clean-surface references are learned when a tracker reports
 * clearing, or captured on demand, and kept as image files.
 */
namespace SelriDex.Vision;

using System.Drawing;
using System.Text.Json;
using SelriDex.Cameras;
using SelriDex.Core;
using Microsoft.Extensions.Hosting;

public sealed class VisionService : BackgroundService
{
    /// <summary>
    /// Set by the constructor, so it refers to the most recently constructed service.
    /// </summary>
    public static VisionService? Instance { get; private set; }

    /// <summary>
    /// Guards _cameras, _trackers and _refs, which Rebuild replaces while the loop and the public
    /// methods read them.
    /// </summary>
    private readonly object _gate = new();
    private readonly Dictionary<string, CameraSource> _cameras = new();
    /// <summary>
    /// Keyed by Key over the group's table ids, e.g. "3+7" for a group or "5" for a lone table; one
    /// tracker per key.
    /// </summary>
    private readonly Dictionary<string, TableTracker> _trackers = new();
    /// <summary>
    /// Keyed by SurfaceKey, e.g. "5_cam1", and loaded from the file RefPath gives for the same
    /// pair.
    /// </summary>
    private readonly Dictionary<string, SurfaceSig> _refs = new();
    /// <summary>
    /// Last object-detection time per camera id; Cycle skips object detection on a camera until
    /// five seconds have passed.
    /// </summary>
    private readonly Dictionary<string, DateTime> _lastObjects = new();
    private PoseModel? _pose;
    private ObjectModel? _objects;
    /// <summary>
    /// Starts true; Restore clears it after its own rebuild, and the config handler or
    /// CaptureReference sets it again to force a rebuild on the next loop pass.
    /// </summary>
    private bool _configDirty = true;

    public DateTime LastCycleAt { get; private set; }
    /// <summary>
    /// _adaptiveExtra is extra wait in seconds, kept between 0 and 30.
    /// </summary>
    private double _lastCycleMs, _adaptiveExtra;
    public double LastCycleMs => _lastCycleMs;
    public double IntervalNow { get; private set; }
    public string EngineError { get; private set; } = "";

    public VisionService()
    {
        Instance = this;
        // The handler only raises the flag; the rebuild itself runs on the loop, between cycles.
        ConfigStore.Changed += () => _configDirty = true;
    }

    protected override async Task ExecuteAsync(CancellationToken ct)
    {
        // Store must be initialised before Restore reads saved tracker state.
        Store.Init();
        // A failure to lower the process priority is ignored.
        try { using var p = System.Diagnostics.Process.GetCurrentProcess(); p.PriorityClass = System.Diagnostics.ProcessPriorityClass.BelowNormal; } catch { }
        Restore();
        Publish();
        while (!ct.IsCancellationRequested)
        {
            var cfg = ConfigStore.Current;
            var opt = cfg.Options;
            // The busy interval applies whenever the POS link reports busy.
            double interval = PosLink.Busy ? opt.BusyIntervalSeconds : opt.IntervalSeconds;
            try
            {
                if (_configDirty) { _configDirty = false; Rebuild(cfg); }
                // Without a working license the loop only publishes state and waits 30 seconds.
                if (!License.Current.Works) { Publish(); interval = 30; }
                else if (_cameras.Count == 0 || !EnsureModels()) Publish();
                else
                {
                    var sw = System.Diagnostics.Stopwatch.StartNew();
                    await Cycle(cfg, ct);
                    _lastCycleMs = sw.Elapsed.TotalMilliseconds; LastCycleAt = DateTime.Now;
                    // Example: with a 2 s interval, a 1.4 s cycle exceeds half the interval, so
                    // the extra wait rises by 1 (capped at 30). A 0.5 s cycle lowers it by 0.5,
                    // down to 0. After two slow cycles IntervalNow is 4 s.
                    _adaptiveExtra = (_lastCycleMs / 1000.0) > interval * 0.5 ? Math.Min(30, _adaptiveExtra + 1) : Math.Max(0, _adaptiveExtra - 0.5);
                }
            }
            catch (Exception e) when (e is not OperationCanceledException) { Log.Error("cycle", e); }
            IntervalNow = interval + _adaptiveExtra;
            // Cancellation during the wait ends the loop; the cameras are then disposed below.
            try { await Task.Delay(TimeSpan.FromSeconds(IntervalNow), ct); } catch (OperationCanceledException) { break; }
        }
        lock (_gate) foreach (var cam in _cameras.Values) cam.Dispose();
    }

    private bool EnsureModels()
    {
        // Models load once; after that no engine check is repeated.
        if (_pose is not null) return true;
        try
        {
            // With no bound engine, one is chosen and bound; an empty choice means none is
            // available.
            if (Engines.Active == "")
            {
                var choice = Engines.Choose(false);
                if (choice == "") { EngineError = "no_engine"; return false; }
                Engines.Bind(choice);
            }
            _pose = new PoseModel(Engines.Active);
            _objects = new ObjectModel(Engines.Active);
            EngineError = "";
            return true;
        }
        catch (Exception e)
        {
            EngineError = e.Message; Log.Error("model load", e);
            // A chosen engine that fails to load clears the stored choice, so the next start
            // benchmarks the engines again; this process keeps its binding.
            ConfigStore.Update(c => c.EngineChoice = null);
            // Clearing _pose makes the next loop pass try the load again.
            _pose?.Dispose(); _pose = null; return false;
        }
    }

    private void Rebuild(VisionConfig cfg)
    {
        lock (_gate)
        {
            // Cameras: drop removed/disabled/changed
            foreach (var id in _cameras.Keys.ToList())
            {
                var c = cfg.Cameras.FirstOrDefault(c => c.Id == id);
                // Configs are compared as serialized JSON, so any changed property re-creates the
                // camera.
                if (c is null || !c.Enabled
                    || JsonSerializer.Serialize(c) != JsonSerializer.Serialize(_cameras[id].Config))
                { _cameras[id].Dispose(); _cameras.Remove(id); }
            }
            // Cameras with an empty Url are not created.
            foreach (var c in cfg.Cameras.Where(c => c.Enabled && c.Url != "" && !_cameras.ContainsKey(c.Id)))
                _cameras[c.Id] = CameraSource.Create(c);

            // Tracking units: explicit groups first
            var wanted = new Dictionary<string, int[]>();
            // Only tables that have at least one zone get a tracker.
            var remaining = cfg.Zones.Select(z => z.TableId).Distinct().ToHashSet();
            // Members are limited to still-unclaimed zoned tables, deduplicated and sorted. With
            // groups [7,3,3] then [3,9] and zones on 3, 7 and 9, the first yields "3+7" and the
            // second only "9".
            foreach (var g in cfg.Options.Groups.Where(g => g.Count > 1))
            {
                var m = g.Where(remaining.Contains).Distinct().OrderBy(x => x).ToArray();
                if (m.Length > 0) { wanted[Key(m)] = m; remaining.ExceptWith(m); }
            }
            foreach (var t in remaining) wanted[Key(new[] { t })] = new[] { t };

            // Trackers whose key is no longer wanted are dropped with their state; kept ones only
            // get their seat count updated.
            foreach (var k in _trackers.Keys.Where(k => !wanted.ContainsKey(k)).ToList()) _trackers.Remove(k);
            var tables = PosLink.Tables.ToDictionary(t => t.Id);
            foreach (var (k, v) in wanted)
            {
                // Seats are summed from the POS tables; a table the POS does not know counts as 4.
                int seats = v.Sum(m => tables.TryGetValue(m, out var t) ? t.Seats : 4);
                if (_trackers.TryGetValue(k, out var tr)) tr.Seats = seats;
                else _trackers[k] = new TableTracker(v, seats);
            }

            // Reference signatures per (table, camera)
            foreach (var s in _refs.Values) s.Dispose();
            _refs.Clear();
            foreach (var z in cfg.Zones)
            {
                // A missing or unreadable file gives null, leaving that table and camera without a
                // reference.
                var sig = SurfaceSig.Load(RefPath(z.TableId, z.CameraId));
                if (sig is not null) _refs[SurfaceKey(z.TableId, z.CameraId)] = sig;
            }
        }
    }

    private async Task Cycle(VisionConfig cfg, CancellationToken ct)
    {
        var opt = cfg.Options;
        Dictionary<int, TableTracker> trackerOf;
        Dictionary<int, List<ZoneObs>> perTable = new();
        List<CameraSource> cams;
        lock (_gate)
        {
            // Maps each table id to the tracker of its group, so zones can be routed to trackers.
            trackerOf = _trackers.Values.SelectMany(t => t.Tables.Select(id => (id, t)))
                        .ToDictionary(x => x.id, x => x.t);
            cams = _cameras.Values.ToList();
        }
        foreach (var cam in cams)
        {
            var zones = cfg.Zones.Where(z => z.CameraId == cam.Config.Id && trackerOf.ContainsKey(z.TableId)).ToList();
            if (zones.Count == 0) continue;
            var frame = await cam.Frame(ct);
            // A missing or blocked frame gives that camera's zones no observations this cycle.
            if (frame is null || Scene.Blocked(frame)) continue;
            var people = _pose!.Detect(frame, (float)opt.PersonConfidence);
            // Objects are detected only if some zone's tracker needs them and this camera ran none
            // in the last five seconds.
            bool wantObjs = zones.Any(z => trackerOf[z.TableId].NeedObjects)
                            && (!_lastObjects.TryGetValue(cam.Config.Id, out var lo) || (DateTime.Now - lo).TotalSeconds >= 5);
            List<Thing>? things = null;
            if (wantObjs) { things = _objects!.Detect(frame, 0.3f); _lastObjects[cam.Config.Id] = DateTime.Now; }
            var obs = Scene.Assign(frame, zones, people, things, wantObjs);

            // Re-check hands on a full-resolution frame where someone is standing at a
            // table that needs hands.
            var needHands = obs.Where(o => !o.Hands && o.Standing > 0 && trackerOf[o.Zone.TableId].NeedHands).ToList();
            if (needHands.Count > 0) await HandsHiRes(cam, needHands, opt, ct);

            foreach (var o in obs)
            {
                // A table seen by several cameras collects one observation per camera here.
                if (!perTable.TryGetValue(o.Zone.TableId, out var l)) perTable[o.Zone.TableId] = l = new();
                l.Add(o);
            }
        }

        var events = new List<TableEvent>();
        var now = DateTime.Now;
        lock (_gate)
        {
            foreach (var tr in _trackers.Values)
            {
                // Combine returns null when no camera observed any of the tracker's tables; Tick
                // still runs with it.
                var g = Combine(tr, perTable);
                var evs = tr.Tick(now, g, PosLink.Pay(tr.Tables, opt), opt);
                // A "cleared" or "auto_clean" event makes the current surfaces candidates for the
                // clean reference.
                if (evs.Any(e => e.Kind is "cleared" or "auto_clean") && g is not null) LearnReference(g);
                events.AddRange(evs);
            }
        }
        // LearnReference keeps clones, so the per-cycle surface signatures can be disposed here.
        foreach (var l in perTable.Values) foreach (var o in l) o.Surface?.Dispose();
        Commit(events);
    }

    private async Task HandsHiRes(CameraSource cam, List<ZoneObs> zones, VisionOptions o, CancellationToken ct)
    {
        try
        {
            var hi = await cam.HiRes(ct);
            if (hi is null) return;
            foreach (var z in zones)
            {
                // The zone Area is used when it is a polygon of three or more points, otherwise
                // the Surface polygon.
                var roi = z.Zone.Area.Count >= 3 ? z.Zone.Area : z.Zone.Surface;
                var (rx, ry, rw, rh) = Scene.Bounds(roi, hi.W, hi.H, 0.25);
                // Re-detect inside a ROI around the table, in full-res pixels
                var crop = hi.Crop(rx, ry, rw, rh);
                foreach (var p in _pose!.Detect(crop, (float)o.PersonConfidence))
                {
                    // back to full-frame normalized coordinates
                    var pts = p.Points.Select(k => new Keypoint((rx + k.X * rw) / hi.W, (ry + k.Y * rh) / hi.H, k.Conf)).ToArray();
                    var pp = new Person(p.Box, p.Conf, pts);
                    bool seated = Scene.IsSeated(p, crop.W, crop.H);
                    // This only ever sets Hands to true; it never clears a detection made earlier
                    // in the cycle.
                    if (!seated && Scene.HandsOn(pp, z.Zone.Surface)) z.Hands = true;
                }
            }
        }
        catch (Exception e) when (e is not OperationCanceledException) { Log.Error("hires", e); }
    }

    private GroupObs? Combine(TableTracker tr, Dictionary<int, List<ZoneObs>> perTable)
    {
        // Only the group's tables that produced observations this cycle count.
        var zonesOf = tr.Tables.Where(perTable.ContainsKey).Select(t => perTable[t]).ToList();
        if (zonesOf.Count == 0) return null;
        var g = new GroupObs();
        foreach (var l in zonesOf)
        {
            // Within a table the best camera view (maximum) counts; across tables the values add.
            // Seated 2 and 3 on table 3 and 1 on table 7 gives 4.
            g.Seated += l.Max(z => z.Seated);
            g.Standing += l.Max(z => z.Standing);
            g.Hands |= l.Any(z => z.Hands);
            // Dishes and Belongings stay null unless some camera ran object detection for these
            // tables.
            if (l.Any(z => z.Dishes is not null)) { g.Dishes = (g.Dishes ?? 0) + l.Max(z => z.Dishes ?? 0); g.Belongings = (g.Belongings ?? 0) + l.Max(z => z.Belongings ?? 0); }
            foreach (var z in l.Where(z => z.Surface is not null))
            {
                var key = SurfaceKey(z.Zone.TableId, z.Zone.CameraId);
                g.Surfaces[key] = z.Surface!;
                if (_refs.TryGetValue(key, out var r)) g.References[key] = r;
            }
        }
        return g;
    }

    private void LearnReference(GroupObs g)
    {
        // Any detected dish blocks learning for every surface in the group.
        if (g.Dishes is > 0) return; // never learn off a dirty surface
        foreach (var (key, sig) in g.Surfaces)
        {
            // Only learn if this surface is the cleanest we've seen for it
            bool better = !_refs.TryGetValue(key, out var old) || sig.Clutter <= old.Clutter * 1.1 + 0.005;
            if (!better) continue;
            // Splits at the first underscore only, since the table id has none and the camera id
            // may.
            var parts = key.Split('_', 2);
            sig.Save(RefPath(int.Parse(parts[0]), parts[1]));
            old?.Dispose();
            // A clone is stored because Cycle disposes the original after the ticks.
            _refs[key] = sig.Clone();
        }
    }

    public static string SurfaceKey(int table, string camera) => $"{table}_{camera}";
    public static string RefPath(int table, string camera) => Path.Combine(Paths.Dir("refs"), $"{table}_{camera}.png");
    private static string Key(int[] tables) => string.Join('+', tables);

    /// <summary>Learn the table "clean" for every surface of this table, right now.</summary>
    public async Task<int> CaptureReference(int table, CancellationToken ct)
    {
        var cfg = ConfigStore.Current;
        int saved = 0;
        foreach (var z in cfg.Zones.Where(z => z.TableId == table && z.Surface.Count >= 3))
        {
            CameraSource? cam;
            lock (_gate) _cameras.TryGetValue(z.CameraId, out cam);
            if (cam is null) continue;
            var f = await cam.Frame(ct);
            if (f is null) continue;
            var sig = Scene.Signature(f, z.Surface);
            sig.Save(RefPath(z.TableId, z.CameraId));
            saved++;
        }
        // The saved files are loaded into _refs by the rebuild this flag triggers.
        _configDirty = true;
        return saved;
    }

    /// <summary>
    /// A table in no tracker returns an empty list without committing or publishing.
    /// </summary>
    public List<TableEvent> Manual(int table, TableStatus to)
    {
        List<TableEvent> evs;
        lock (_gate)
        {
            var tr = _trackers.Values.FirstOrDefault(t => t.Tables.Contains(table));
            if (tr is null) return new();
            evs = tr.Manual(to, DateTime.Now);
        }
        Commit(evs);
        return evs;
    }

    /// <summary>
    /// Stores the events, logs the stored rows and saves the state of every tracker under its group
    /// key. It publishes even when there are no events.
    /// </summary>
    private void Commit(List<TableEvent> events)
    {
        if (events.Count > 0)
        {
            var rows = Store.Add(events);
            foreach (var e in rows) Log.Info($"table {string.Join('+', e.Tables)}: {e.Kind} {e.From} -> {e.To}");
            lock (_gate) Store.SaveState(_trackers.Select(kv => new Store.StateRow(kv.Key, kv.Value.Status, kv.Value.Since,
                kv.Value.Dirty, kv.Value.CleanedWhileAway, kv.Value.OccupiedAt)));
        }
        Publish();
    }

    private void Restore()
    {
        // Rebuilds directly and clears the flag so the first loop pass does not rebuild again.
        Rebuild(ConfigStore.Current);
        _configDirty = false;
        var stored = Store.LoadState();
        lock (_gate)
            foreach (var (key, tr) in _trackers)
                if (stored.TryGetValue(key, out var r))
                    tr.Restore(r.Status, r.Since, r.Dirty, r.CleanedAway, r.OccupiedAt);
    }

    /// <summary>Publish current state to the state hub.</summary>
    public void Publish()
    {
        var cfg = ConfigStore.Current;
        var lic = License.Current;
        var names = PosLink.Tables.ToDictionary(t => t.Id);
        List<object> tables, cams;
        lock (_gate)
        {
            // One entry per table, ordered by id; group is listed only for multi-table trackers,
            // and the name falls back to the id.
            tables = _trackers.Values.SelectMany(tr => tr.Tables.Select(id => (id, tr))).OrderBy(x => x.id).Select(x =>
            {
                var (id, tr) = x;
                names.TryGetValue(id, out var t);
                return (object)new
                {
                    table = id, name = t?.Name ?? id.ToString(), area = t?.Area, seats = t?.Seats ?? 0,
                    group = tr.Tables.Length > 1 ? tr.Tables : null, status = Snake(tr.Status), since = tr.Since,
                    seated = tr.Seated, dirty = tr.Dirty, unpaidAlert = tr.UnpaidAlert, itemLeft = tr.ItemLeft,
                    clearing = tr.Clearing, cleanedWhileAway = tr.CleanedWhileAway, pay = tr.Pay.ToString().ToLowerInvariant(),
                    mins_since_finished = PosLink.Remaining(id),
                };
            }).ToList<object>();
            cams = cfg.Cameras.Select(c => (object)new
            {
                id = c.Id, name = c.Name, enabled = c.Enabled,
                online = _cameras.TryGetValue(c.Id, out var cam) && cam.Online,
                error = _cameras.TryGetValue(c.Id, out cam) ? cam.Error : "",
            }).ToList();
        }
        StateHub.Set(new
        {
            connected = true, lastCycle = DateTime.Now,
            license = new { status = lic.State.ToString().ToLowerInvariant(), works = lic.Works, expiresAt = lic.ExpiresAt, graceUntil = lic.GraceUntil, reason = lic.Reason },
            daemon = new { engine = Engines.Active, engineError = EngineError, cycleMs = Math.Round(_lastCycleMs), intervalSec = IntervalNow,
                busy = PosLink.Busy, lastCycleAt = LastCycleAt },
            pos = new { known = PosLink.Known, syncAt = PosLink.SyncAt, paymentTiming = PosLink.PaymentTiming },
            cameras = cams, tables, lastEventId = Store.LastId(), waiterSound = cfg.Options.WaiterSound,
        });
    }

    /// <summary>
    /// Snake and ParseStatus are inverses for the four statuses; any other text parses to null.
    /// </summary>
    public static string Snake(TableStatus s) => s == TableStatus.NeedsClearing ? "needs_clearing" : s.ToString().ToLowerInvariant();
    public static TableStatus? ParseStatus(string s) => s switch
    {
        "free" => TableStatus.Free, "occupied" => TableStatus.Occupied,
        "away" => TableStatus.Away, "needs_clearing" => TableStatus.NeedsClearing, _ => null,
    };

    public async Task<byte[]?> Preview(string cameraId, bool annotate, CancellationToken ct)
    {
        CameraSource? cam;
        lock (_gate) _cameras.TryGetValue(cameraId, out cam);
        var cfgCam = ConfigStore.Current.Cameras.FirstOrDefault(c => c.Id == cameraId);
        bool temp = false;
        // A camera that is not running is opened just for this call, given up to twelve frame
        // attempts instead of one, and disposed in the finally block.
        if (cam is null && cfgCam is not null) { cam = CameraSource.Create(cfgCam); temp = true; }
        if (cam is null) return null;
        try
        {
            Img? f = null;
            for (int i = 0; i < (temp ? 12 : 1) && f is null; i++) f = await cam.Frame(ct);
            if (f is null) return null;
            using var bmp = f.ToBitmap();
            // Annotation needs loaded models and a working license; seated people get green boxes,
            // others orange.
            if (annotate && _pose is not null && License.Current.Works)
            {
                using var g = Graphics.FromImage(bmp);
                foreach (var p in _pose.Detect(f, (float)ConfigStore.Current.Options.PersonConfidence))
                {
                    bool seated = Scene.IsSeated(p, f.W, f.H);
                    using var pen = new Pen(seated ? Color.FromArgb(75, 180, 60) : Color.Orange, 3);
                    g.DrawRectangle(pen, p.Box.X1 * f.W, p.Box.Y1 * f.H, p.Box.W * f.W, p.Box.H * f.H);
                    // Points 9 and 10 are drawn only when present and above 0.3 confidence.
                    foreach (var i in new[] { 9, 10 })
                        if (p.Points.Length > i && p.Points[i].Conf > 0.3)
                            g.FillEllipse(Brushes.Magenta, p.Points[i].X * f.W - 5, p.Points[i].Y * f.H - 5, 10, 10);
                }
            }
            return Img.EncodeJpeg(bmp, 80L);
        }
        finally { if (temp) cam.Dispose(); }
    }
}
