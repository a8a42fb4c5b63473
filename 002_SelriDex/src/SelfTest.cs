/*
 * Runs offline checks and tuning tools for the table tracker. Run sends a fresh TableTracker
 * through scripted scenarios, each on its own fake clock that Run(t, clock, ...) moves forward in
 * 3-second ticks. The observations come from Seated, Waiter and Empty, and the surface pictures
 * are drawn by Sig. It then calls StreamTests against a video generated through ffmpeg, and every
 * Check adds to the shared pass and fail counters that decide the exit code. Detect, Replay and
 * Grab instead feed real photos or a camera through the models and print what they see, without
 * checks.
 */
using System.Diagnostics;
using System.Drawing;
using System.Text.Json;
using SelriDex.Cameras;
using SelriDex.Core;
using SelriDex.Vision;
using static SelriDex.Vision.TableStatus;

namespace SelriDex;

/// <summary>Offline checks: runs the tracker on fake frames, makes no HTTP call.</summary>
public static class SelfTest
{
    /// <summary>
    /// Static tallies shared by every Check call. They are never reset, so a second Run in the same
    /// process would add to the earlier counts.
    /// </summary>
    private static int _fail, _pass;

    public static int Run()
    {
        // Options shared by most scenarios. Because Run(t, clock, ...) ticks every 3 seconds, a
        // duration of 25 gives 9 ticks or 27 seconds, just past SeatedSeconds of 20, and 70 gives
        // 24 ticks or 72 seconds, just past LeftSeconds of 60.
        var o = new VisionOptions
        {
            SeatedSeconds = 20, LeftSeconds = 60, UnpaidAlertMinutes = 5,
            ClearHandsSeconds = 8, UnknownAfterSeconds = 30,
            IntervalSeconds = 3, BusyIntervalSeconds = 10,
        };

        Scenario("waiter passing by does not occupy", o, (t, clock) =>
        {
            // Seated(1) for 6 seconds is two ticks, well under the 20 seated seconds needed, so a
            // passer-by never occupies the table.
            Run(t, clock, 6, Seated(1), PayState.Settled, o);
            Run(t, clock, 30, Seated(0), PayState.Settled, o);
            Check(t.Status == Free, "still free");
        });

        Scenario("customers sit, pay, leave, waiter clears", o, (t, clock) =>
        {
            Run(t, clock, 25, Seated(3), PayState.Unpaid, o);
            Check(t.Status == Occupied, "occupied after 20s");

            // Thirty minutes seated, so the left event checked below must report more than 30
            // minutes.
            Run(t, clock, 30 * 60, Seated(3), PayState.Unpaid, o);
            Run(t, clock, 30, Seated(3), PayState.Settled, o);     // they pay
            // 72 seconds empty passes LeftSeconds, and payment is already settled, so the expected
            // status is NeedsClearing rather than Away.
            var ev = Run(t, clock, 70, Empty(dirty: true), PayState.Settled, o);
            Check(t.Status == NeedsClearing, "needs clearing after leaving + paid");
            Check(ev.Any(e => e.Kind == "left" && e.Minutes > 30), "left event with seated minutes");

            // 12 seconds is 4 ticks with hands on the table, past ClearHandsSeconds of 8.
            Run(t, clock, 12, Waiter(hands: true, dirty: true), PayState.Settled, o); // clears soon after
            Check(t.Clearing, "clearing started");
            ev = Run(t, clock, 15, Empty(dirty: false), PayState.Settled, o);

            Check(t.Status == Free, "free after clearing");
            // Seats is expected to equal the 4 seats given to the TableTracker in Scenario.
            Check(ev.Any(e => e.Kind == "table_freed" && e.Seats == 4), "table_freed event for waitlist");
        });

        Scenario("left without paying: table is kept, alert after 5 min", o, (t, clock) =>
        {
            Run(t, clock, 25, Seated(2), PayState.Unpaid, o);
            Run(t, clock, 70, Empty(dirty: true), PayState.Unpaid, o);
            Check(t.Status == Away, "away (unpaid)");

            // 305 seconds rounds up to 102 ticks, which is 306 seconds, just past the 5-minute
            // UnpaidAlertMinutes.
            var ev = Run(t, clock, 5 * 60 + 5, Empty(dirty: true), PayState.Unpaid, o);
            Check(t.UnpaidAlert && ev.Any(e => e.Kind == "unpaid_alert"), "unpaid alert");

            Run(t, clock, 15, Seated(2), PayState.Unpaid, o);   // they came back
            Check(t.Status == Occupied && !t.UnpaidAlert, "they came back");
        });

        Scenario("customer returns to grab something: still not clean", o, (t, clock) =>
        {
            Run(t, clock, 25, Seated(2), PayState.Settled, o);
            Run(t, clock, 70, Empty(dirty: true), PayState.Settled, o);
            // 4 seconds is two ticks, only 6 seconds of hands, under ClearHandsSeconds of 8, so
            // clearing must not have started.
            Run(t, clock, 4, Waiter(hands: true, dirty: true), PayState.Settled, o);
            Run(t, clock, 20, Empty(dirty: true), PayState.Settled, o); // they came back for a spoon
            Check(t.Status == NeedsClearing && !t.Clearing, "still needs clearing");
        });

        Scenario("half cleared: stays not clean", o, (t, clock) =>
        {
            Run(t, clock, 25, Seated(2), PayState.Settled, o);
            Run(t, clock, 70, Empty(dirty: true), PayState.Settled, o);
            Run(t, clock, 12, Waiter(hands: true, dirty: true), PayState.Settled, o);
            var ev = Run(t, clock, 15, Empty(dirty: true, dishes: 2), PayState.Settled, o); // 3->2, plates still there
            Check(t.Status == NeedsClearing, "still needs clearing");
            Check(ev.Any(e => e.Kind == "clear_incomplete"), "clear_incomplete event");
        });

        Scenario("new customers sit at uncleared table", o, (t, clock) =>
        {
            Run(t, clock, 25, Seated(2), PayState.Settled, o);
            Run(t, clock, 70, Empty(dirty: true), PayState.Settled, o);
            Run(t, clock, 25, Seated(2), PayState.Unpaid, o);
            Check(t.Status == Occupied && t.Dirty, "occupied + dirty flag");
        });

        Scenario("camera lost and back", o, (t, clock) =>
        {
            Run(t, clock, 25, Seated(2), PayState.Unpaid, o);
            // A null observation stands for a lost camera. 35 seconds is 12 ticks, or 36 seconds,
            // past UnknownAfterSeconds of 30, and a single tick with a frame must bring the table
            // back.
            Run(t, clock, 35, null, PayState.Unpaid, o);
            Check(t.Status == Unknown, "unknown");
            Run(t, clock, 3, Seated(2), PayState.Unpaid, o);
            Check(t.Status == Occupied, "back to occupied");
        });

        Scenario("pos offline: payment unknown keeps table", o, (t, clock) =>
        {
            // PayState.Unknown plays the offline point of sale. The table has to wait as Away
            // until a Settled tick arrives.
            Run(t, clock, 25, Seated(2), PayState.Unknown, o);
            var ev = Run(t, clock, 70, Empty(dirty: true), PayState.Unknown, o);
            Check(t.Status == Away && ev.Any(e => e.Kind == "left_payment_unknown"), "away, payment unknown");
            Run(t, clock, 3, Empty(dirty: true), PayState.Settled, o);
            Check(t.Status == NeedsClearing, "settled -> needs clearing");
        });

        Scenario("cleared while unpaid, then paid -> free", o, (t, clock) =>
        {
            Run(t, clock, 25, Seated(2), PayState.Unpaid, o);
            Run(t, clock, 70, Empty(dirty: true), PayState.Unpaid, o);
            Run(t, clock, 12, Waiter(hands: true, dirty: true), PayState.Unpaid, o);
            Run(t, clock, 15, Empty(dirty: false), PayState.Unpaid, o);
            Check(t.Status == Away && t.CleanedWhileAway, "away + cleaned");
            Run(t, clock, 3, Empty(dirty: false), PayState.Settled, o);
            Check(t.Status == Free, "free after payment");
        });

        Scenario("bag left behind", o, (t, clock) =>
        {
            Run(t, clock, 25, Seated(2), PayState.Settled, o);
            Run(t, clock, 70, Empty(dirty: true), PayState.Settled, o);
            var ev = Run(t, clock, 15, Empty(dirty: true, dishes: 2, bags: 1), PayState.Settled, o);
            Check(t.ItemLeft && ev.Any(e => e.Kind == "item_left"), "item left");
        });

        // The options passed here only drive the priming tick inside Scenario. The body ticks with
        // ow, a separate object with the same three settings and every other field left at its
        // default.
        Scenario("payment not required option", new VisionOptions
        {
            RequirePayment = false, SeatedSeconds = 20, LeftSeconds = 60,
        }, (t, clock) =>
        {
            var ow = new VisionOptions { RequirePayment = false, SeatedSeconds = 20, LeftSeconds = 60 };
            Run(t, clock, 25, Seated(2), PayState.Unpaid, ow);
            Run(t, clock, 70, Empty(dirty: true), PayState.Unpaid, ow);
            Check(t.Status == NeedsClearing, "needs clearing without payment");
        });

        Scenario("seated customer missed in every other frame still occupies", o, (t, clock) =>
        {
            int n = 0;
            // The lambda captures n, so successive ticks see 0,1,0,1 seated people over 15 ticks.
            // Resetting n restarts the count, and the second run seats someone only on every third
            // tick (1,0,0) over 30 ticks.
            Run(t, clock, 45, () => new GroupObs { Seated = n++ % 2 }, PayState.Unpaid, o);
            Check(t.Status == Occupied, "occupied despite flicker");
            n = 0;
            Run(t, clock, 90, () => new GroupObs { Seated = n++ % 3 == 0 ? 1 : 0 }, PayState.Unpaid, o);
            Check(t.Status == Occupied, "still occupied");
        });

        Scenario("one false detection does not restart the leaving minute", o, (t, clock) =>
        {
            Run(t, clock, 25, Seated(1), PayState.Settled, o);
            // The table is empty for 30 seconds, seated for one tick, then empty for 39 seconds
            // more. That is 72 seconds gone overall, past LeftSeconds of 60, but only if the
            // single seated tick does not restart the count, since 39 seconds alone stays under
            // it.
            Run(t, clock, 30, Empty(dirty: true), PayState.Settled, o);
            Run(t, clock, 3, Seated(1), PayState.Settled, o);     // one frame says seated again
            Run(t, clock, 39, Empty(dirty: true), PayState.Settled, o);
            Check(t.Status == NeedsClearing, "needs clearing about a minute after leaving");
        });

        Scenario("waiter clears within the first minute after leaving", o, (t, clock) =>
        {
            Run(t, clock, 25, Seated(2), PayState.Settled, o);
            Run(t, clock, 15, Empty(dirty: true), PayState.Settled, o);                  // 15s away
            Run(t, clock, 12, Waiter(hands: true, dirty: true), PayState.Settled, o);    // clearing by then
            Check(t.Status == Occupied, "still occupied while clearing");
            // 15 + 12 + 45 seconds makes 72 seconds since leaving. So the left and cleared events
            // land only after the leaving minute, even though clearing began at 15 seconds.
            var ev = Run(t, clock, 45, Empty(dirty: false), PayState.Settled, o);
            Check(t.Status == Free, "free right after the leaving minute");
            Check(ev.Any(e => e.Kind == "left") && ev.Any(e => e.Kind == "cleared"), "left + cleared events");
        });

        Scenario("cleared early but unpaid", o, (t, clock) =>
        {
            Run(t, clock, 25, Seated(2), PayState.Unpaid, o);
            Run(t, clock, 15, Empty(dirty: true), PayState.Unpaid, o);
            Run(t, clock, 12, Waiter(hands: true, dirty: true), PayState.Unpaid, o);
            // Same timing as the scenario above but unpaid, so the cleaned table must wait as Away
            // with CleanedWhileAway set until payment comes in.
            Run(t, clock, 45, Empty(dirty: false), PayState.Unpaid, o);
            Check(t.Status == Away && t.CleanedWhileAway, "away + cleaned");
            Run(t, clock, 3, Empty(dirty: false), PayState.Settled, o);
            Check(t.Status == Free, "free after payment");
        });

        Scenario("waiter takes plates while customer is away, customer returns", o, (t, clock) =>
        {
            Run(t, clock, 25, Seated(2), PayState.Settled, o);
            Run(t, clock, 15, Empty(dirty: true), PayState.Settled, o);
            Run(t, clock, 12, Waiter(hands: true, dirty: true), PayState.Settled, o);
            // The customers are away only 15 + 12 + 12 = 39 seconds, under LeftSeconds, so they
            // return before the table counts as left. The final check expects this clearing to be
            // forgotten.
            Run(t, clock, 12, Empty(dirty: false), PayState.Settled, o);           // waiter clears the table
            Run(t, clock, 30, Seated(2), PayState.Settled, o);                     // the customers come back...
            Check(t.Status == Occupied, "still occupied");
            Run(t, clock, 70, Empty(dirty: true), PayState.Settled, o);            // ...and leave plates again
            Check(t.Status == NeedsClearing, "the earlier clearing does not count"); // needs clearing again
        });

        Scenario("salt shaker moved: clean table stays near reference", o, (t, clock) =>
        {
            using var clean = Sig(dirty: false);
            using var jog = Sig(dirty: false, shift: 6); // a shaker moved a little
            // 1.35 times the clean clutter plus 0.01 is this test's own bound. A shaker moved by 6
            // pixels must stay under it, while the dirty dishes must rise above it.
            Check(jog.Clutter <= clean.Clutter * 1.35 + 0.01, $"clutter {jog.Clutter:F3} vs ref {clean.Clutter:F3}");
            using var dirt = Sig(dirty: true);
            Check(dirt.Clutter > clean.Clutter * 1.35 + 0.01, $"dirty clutter {dirt.Clutter:F3} is higher");
        });

        // Runs after all scenarios, and its Check calls add to the same counters.
        StreamTests();

        Console.WriteLine($"{_pass} passed, {_fail} failed");
        // Exit code 0 only when no check failed.
        return _fail == 0 ? 0 : 1;
    }

    /// <summary>Camera stream path through ffmpeg: frames, full-quality snapshot, a dead camera and no leftover processes.</summary>
    private static void StreamTests()
    {
        Console.WriteLine("# camera stream through ffmpeg");
        // Without the ffmpeg executable the whole stream section counts as one failure and stops.
        if (!FFmpeg.Available) { Check(false, "ffmpeg.exe next to the program"); return; }

        var dir = Path.Combine(Path.GetTempPath(), "selridex-selftest");
        Directory.CreateDirectory(dir);
        var video = Path.Combine(dir, "test.mkv");

        // Build a small video with a red top band and a green corner.
        var start = new ProcessStartInfo(FFmpeg.Exe) { UseShellExecute = false, CreateNoWindow = true, RedirectStandardError = true };
        // A 320x240 source at 10 fps with a red band over rows 0 to 59, a green box over columns 0
        // to 79 of rows 180 to 239, and black elsewhere. It is 4 seconds long, encoded as MPEG-4
        // with -q:v 2 so the colours stay close after decoding.
        foreach (var a in new[] { "-hide_banner", "-nostdin", "-loglevel", "error", "-y",
            "-f", "lavfi", "-i", "color=c=black:s=320x240:r=10,drawbox=x=0:y=0:w=320:h=60:color=red:t=fill,drawbox=x=0:y=180:w=80:h=60:color=lime:t=fill",
            "-t", "4", "-c:v", "mpeg4", "-q:v", "2", video })
            start.ArgumentList.Add(a);
        // Standard error is read to the end before waiting, so a full pipe cannot stall ffmpeg.
        // The wait gives up after 30 seconds.
        using (var p = Process.Start(start)!) { p.StandardError.ReadToEnd(); p.WaitForExit(30000); }
        Check(File.Exists(video), "test video made");

        var cam = new CameraConfig { Id = "t1", Url = video, HiResUrl = video };
        using (var src = new RtspSource(cam))
        {
            Img? img = null;
            // Frame may return null while the stream starts, so it is polled up to 20 times.
            for (int i = 0; i < 20 && img == null; i++)
                img = src.Frame(CancellationToken.None).GetAwaiter().GetResult();
            Check(img != null && img.W == 320 && img.H == 240, $"frame {img?.W}x{img?.H}");
            if (img != null)
            {
                // Each sample point lies inside one painted region: (160,20) in the red band,
                // (30,220) in the green box and (250,120) in the black area. The thresholds are
                // loose to allow for compression.
                var top = Px(160, 20, ref img);
                var bl = Px(30, 220, ref img);
                var mid = Px(250, 120, ref img);
                Check(top.r > 180 && top.g < 70 && top.b < 70, $"red band on top {top}");
                Check(bl.g > 180 && bl.r < 70 && bl.b < 70, $"green box bottom-left {bl}");
                Check(mid.r < 50 && mid.g < 50 && mid.b < 50, $"black elsewhere {mid}");
            }
            // HiResUrl names the same file, so the snapshot must have the same 320x240 size.
            var full = src.HiRes(CancellationToken.None).GetAwaiter().GetResult();
            Check(full != null && full.W == 320 && full.H == 240, "full-quality snapshot");
        }

        // A camera that will never connect: the error must not carry the password.
        var bad = new CameraConfig { Id = "t2", Url = "rtsp://127.0.0.1:9/live", User = "admin", PasswordProtected = Secret.Protect("s3cretPw") };
        using (var src = new RtspSource(bad))
        {
            // Polls every 100 ms for up to 10 seconds, stopping as soon as Error is no longer
            // empty.
            for (int i = 0; i < 100 && src.Error == ""; i++) Thread.Sleep(100);
            Check(src.Error != "" && !src.Online, "dead camera reports: " + src.Error);
            // The plain password handed to Secret.Protect must not appear anywhere in the reported
            // error.
            Check(!src.Error.Contains("s3cretPw"), "password not in the error");
        }
        // Gives stopped ffmpeg processes time to exit before they are counted.
        Thread.Sleep(1500);
        // Counts only processes whose main module is this same ffmpeg executable, comparing paths
        // without regard to case. Reading MainModule can throw for processes this program cannot
        // inspect, and those are counted as not matching.
        int left = Process.GetProcessesByName("ffmpeg").Count(p => { try { return string.Equals(p.MainModule?.FileName, FFmpeg.Exe, StringComparison.OrdinalIgnoreCase); } catch { return false; } });
        Check(left == 0, $"no ffmpeg left running ({left})");
    }

    /// <summary>Run the models on one photo. Only for tuning the code, never for a check.</summary>
    public static int Detect(string path, string engine)
    {
        // Returns 1 when the image cannot be read, and 0 after printing otherwise.
        var img = Img.Load(path);
        if (img == null) { Console.WriteLine("cannot read image"); return 1; }
        Engines.Bind(engine);
        using var pose = new PoseModel(engine);
        using var objs = new ObjectModel(engine);
        // Each model is timed on its own, and Restart zeroes the stopwatch between the two runs.
        var sw = Stopwatch.StartNew();
        var people = pose.Detect(img, 0.35f);
        double tp = sw.Elapsed.TotalMilliseconds; sw.Restart();
        var things = objs.Detect(img, 0.30f);
        double to = sw.Elapsed.TotalMilliseconds;
        Console.WriteLine($"{img.W}x{img.H} engine={engine} pose={tp:F0}ms objects={to:F0}ms");
        foreach (var p in people)
        {
            // Keypoints 9 and 10 are printed as the wrists, only when their confidence is above
            // 0.3, as x,y pairs with two decimals.
            var wrists = string.Join(" ", new[] { 9, 10 }.Where(k => p.Points[k].Conf > 0.3)
                .Select(k => $"({p.Points[k].X:F2},{p.Points[k].Y:F2})"));
            Console.WriteLine($"person {p.Conf:F2} box=({p.Box.X1:F2},{p.Box.Y1:F2})-({p.Box.X2:F2},{p.Box.Y2:F2}) {(Scene.IsSeated(p, img.W, img.H) ? "SEATED" : "standing")} wrists={wrists}");
        }
        foreach (var t in things)
            Console.WriteLine($"{t.Name} {t.Conf:F2} at ({t.Box.Cx:F2},{t.Box.Cy:F2})");
        return 0;
    }

    /// <summary>Replay a folder of photos through the real detector and tracker, for tuning the logic.</summary>
    public static int Replay(string dir, string zonesPath, double step, string pay, string engine)
    {
        // Zones come from a JSON array whose items carry tableId and optional surface and area
        // polygons made of [x, y] pairs. Every zone is tagged with the camera id replay.
        var zones = new List<TableZone>();
        using (var doc = JsonDocument.Parse(File.ReadAllText(zonesPath)))
        {
            foreach (var e in doc.RootElement.EnumerateArray())
                zones.Add(new TableZone
                {
                    TableId = e.GetProperty("tableId").GetInt32(), CameraId = "replay",
                    Surface = Poly(e, "surface"), Area = Poly(e, "area"),
                });
        }
        static List<Pt> Poly(JsonElement e, string name)
        {
            // A missing polygon becomes an empty list rather than an error.
            if (!e.TryGetProperty(name, out var a)) return new List<Pt>();
            return a.EnumerateArray().Select(p => new Pt(p[0].GetDouble(), p[1].GetDouble())).ToList();
        }

        // Frames are taken in ordinal file-name order, so the names must sort in capture order.
        var files = Directory.GetFiles(dir, "*.jpg").OrderBy(f => f, StringComparer.Ordinal).ToArray();
        // Both intervals follow the step, truncated to whole seconds and at least 1. A step of 2.5
        // gives 2, and a step of 0.5 gives 1.
        var o = new VisionOptions { IntervalSeconds = (int)Math.Max(1, step), BusyIntervalSeconds = (int)Math.Max(1, step) };
        // Any pay argument other than unpaid means Settled.
        var payState = pay == "unpaid" ? PayState.Unpaid : PayState.Settled;

        Engines.Bind(engine);
        using var pose = new PoseModel(engine);
        using var objs = new ObjectModel(engine);
        // One tracker per distinct table id, each with 4 seats, even when several zones share the
        // id.
        var trackers = zones.Select(z => z.TableId).Distinct()
            .ToDictionary(id => id, id => new TableTracker(new[] { id }, 4));

        var sigs = new Dictionary<string, SurfaceSig>();
        // A fixed start time. Frame i is stamped t0 plus i times step, so the timing depends only
        // on the step and not on the files.
        var t0 = new DateTime(2026, 1, 1, 12, 0, 0);
        // MinValue lets the first object detection pass the 5-second gap test.
        DateTime lastObjects = DateTime.MinValue;
        // The last printed state line, shared by all tables.
        string prev = "";
        for (int i = 0; i < files.Length; i++)
        {
            var now = t0.AddSeconds(i * step);
            var frame = Img.Load(files[i]);
            // An unreadable or blocked frame gives every tracker a null observation, the same
            // input the scenarios use for a lost camera.
            if (frame == null || Scene.Blocked(frame))
            {
                foreach (var tr in trackers.Values) Log(i, now, tr.Tick(now, null, payState, o));
                continue;
            }

            var people = pose.Detect(frame, (float)o.PersonConfidence);
            // Object detection runs only when some tracker needs it and at least 5 seconds of
            // replay time have passed since the last run. Otherwise things stays null, and
            // wantThings tells Assign that detection was skipped.
            bool wantThings = trackers.Values.Any(t => t.NeedObjects) && (now - lastObjects).TotalSeconds >= 5;
            List<Thing>? things = null;
            if (wantThings) { things = objs.Detect(frame, 0.30f); lastObjects = now; }
            var obs = Scene.Assign(frame, zones, people, things, wantThings);

            // A second pose pass on a crop around the table, for zones where someone stands, no
            // hands were found and the tracker asks for hands.
            foreach (var z in obs.Where(x => !x.Hands && x.Standing > 0 && trackers[x.Zone.TableId].NeedHands))
            {
                // The area polygon is used when it has at least 3 points, otherwise the surface.
                var ring = z.Zone.Area.Count >= 3 ? z.Zone.Area : z.Zone.Surface;
                var (rx, ry, rw, rh) = Scene.Bounds(ring, frame.W, frame.H, 0.25);
                var crop = frame.Crop(rx, ry, rw, rh);
                foreach (var p in pose.Detect(crop, (float)o.PersonConfidence))
                {
                    // Keypoints come back as fractions of the crop and are mapped to fractions of
                    // the whole frame. With rx 100, rw 200, k.X 0.5 and a 640-wide frame, x
                    // becomes (100 + 100) / 640 = 0.3125.
                    var pts = p.Points.Select(k => new Keypoint((rx + k.X * rw) / frame.W, (ry + k.Y * rh) / frame.H, k.Conf)).ToArray();
                    // A person judged not seated on the crop size, whose mapped keypoints pass
                    // HandsOn for the surface, marks the zone as having hands.
                    if (!Scene.IsSeated(p, crop.W, crop.H) && Scene.HandsOn(new Person(p.Box, p.Conf, pts), z.Zone.Surface))
                        z.Hands = true;
                }
            }

            foreach (var (id, tr) in trackers)
            {
                // Zones of the same table are merged: the counts add up and the hands flags are
                // ORed.
                var g = new GroupObs();
                foreach (var z in obs.Where(x => x.Zone.TableId == id))
                {
                    g.Seated += z.Seated; g.Standing += z.Standing; g.Hands |= z.Hands;
                    // Dishes stays null when no zone had object counts, which the tracker receives
                    // as different from zero.
                    if (z.Dishes != null) { g.Dishes = (g.Dishes ?? 0) + z.Dishes; g.Belongings = (g.Belongings ?? 0) + z.Belongings; }
                    if (z.Surface != null)
                    {
                        // One signature key per table, so a later zone of the same table
                        // overwrites the earlier one.
                        string key = $"{id}_replay";
                        g.Surfaces[key] = z.Surface;
                        if (sigs.TryGetValue(key, out var reference)) g.References[key] = reference;
                    }
                }
                var ev = tr.Tick(now, g, payState, o);
                // After a cleared or auto_clean event with no dishes counted, the current surfaces
                // are cloned and kept as the clean reference for later frames of that table.
                if (ev.Any(e => e.Kind is "cleared" or "auto_clean") && (g.Dishes ?? 0) <= 0)
                    foreach (var (key, _) in g.Surfaces) sigs[key] = g.Surfaces[key].Clone();
                string clutter = string.Join(",", g.Surfaces.Values.Select(s => s.Clutter.ToString("F3")));
                string state = $"seated={g.Seated} standing={g.Standing} hands={(g.Hands ? 1 : 0)} dishes={g.Dishes?.ToString() ?? "-"} bel={g.Belongings?.ToString() ?? "-"} status={tr.Status}{(tr.Clearing ? "+clearing" : "")}{(tr.ItemLeft ? "+item_left" : "")}";
                // Prints only when this state line differs from the last one printed, then logs
                // any events from this tick.
                if (state != prev) { Console.WriteLine($"{i,5} {now:HH:mm:ss} t{id} {state}{(clutter.Length > 0 ? $" clutter={clutter}" : "")}"); prev = state; }
                Log(i, now, ev);
            }
        }
        // Final status of every table with its Since time.
        foreach (var (id, tr) in trackers) Console.WriteLine($"END t{id} status={tr.Status} since={tr.Since:HH:mm:ss}");
        return 0;
    }

    public static int Grab(string url, string save)
    {
        var sw = Stopwatch.StartNew();
        var c = new CameraConfig { Id = "grab", Url = url };
        using var src = new RtspSource(c);
        Img? img = null;
        // Up to 30 attempts, since Frame may give null while the stream is connecting.
        for (int i = 0; i < 30 && img == null; i++) img = src.Frame(CancellationToken.None).GetAwaiter().GetResult();
        if (img == null) { Console.WriteLine("no image: " + src.Error); return 1; }
        Console.WriteLine($"{img.W}x{img.H} in {sw.ElapsedMilliseconds}ms");
        // Saves only when a path was given, writing the bytes Jpeg returns for 90.
        if (save != null) File.WriteAllBytes(save, img.Jpeg(90));
        return 0;
    }

    /// <summary>
    /// A mutable clock object, so time moved by one Run call carries into the next within a
    /// scenario.
    /// </summary>
    private sealed class Clock { public DateTime Now = new(2026, 10, 29, 12, 0, 0); }

    private static void Scenario(string name, VisionOptions o, Action<TableTracker, Clock> body)
    {
        Console.WriteLine("# " + name);
        // Each scenario gets a new tracker for table 7 with 4 seats, plus one priming tick of a
        // clean, empty, settled table at the start time.
        var t = new TableTracker(new[] { 7 }, 4);
        var clock = new Clock();
        t.Tick(clock.Now, Empty(dirty: false)(), PayState.Settled, o);
        body(t, clock);
    }

    private static List<TableEvent> Run(TableTracker t, Clock clock, int seconds,
        Func<GroupObs>? obs, PayState pay, VisionOptions o)
    {
        var events = new List<TableEvent>();
        // Time moves in fixed 3-second ticks, and the tick count rounds seconds up: 25 gives 9
        // ticks (27 seconds), 6 gives 2, and 3 gives 1.
        for (int i = 0; i < seconds; i += 3)
        {
            clock.Now = clock.Now.AddSeconds(3);
            // A null factory yields a null observation, meaning no frame for this tick.
            var g = obs?.Invoke();
            events.AddRange(t.Tick(clock.Now, g, pay, o));
            // Each tick's signatures come from fresh Sig calls and are disposed once the tick is
            // done.
            if (g != null) foreach (var s in g.Surfaces.Values) s.Dispose();
        }
        return events;
    }

    /// <summary>
    /// Only a seated count is set. Dishes stays null, so no object counts or surfaces are seen.
    /// </summary>
    private static Func<GroupObs> Seated(int n) => () => new GroupObs { Seated = n };

    /// <summary>
    /// One standing person at a table with 3 dishes and no belongings, with a surface picture under
    /// the key 7_cam.
    /// </summary>
    private static Func<GroupObs> Waiter(bool hands, bool dirty) => () => new GroupObs
    {
        Standing = 1, Hands = hands, Dishes = 3, Belongings = 0,
        Surfaces = { ["7_cam"] = Sig(dirty) },
    };

    /// <summary>
    /// A clean table reports 0 dishes for any non-negative count passed, since Math.Min(dishes, 0)
    /// is then 0, while a dirty one reports the count given.
    /// </summary>
    private static Func<GroupObs> Empty(bool dirty, int dishes = 3, int bags = 0) => () => new GroupObs
    {
        Dishes = dirty ? dishes : Math.Min(dishes, 0), Belongings = bags, Surfaces = { ["7_cam"] = Sig(dirty) },
    };

    /// <summary>A grey table with a salt shaker, and with dirty dishes on it if asked.</summary>
    private static SurfaceSig Sig(bool dirty, int shift = 0)
    {
        // A 160x90 picture with a grey background and a dark salt-shaker dot that shift moves to
        // the right. Dirty tables also get four light plate rims with dark scraps and a knife
        // line.
        using var bmp = new Bitmap(160, 90);
        using (var g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.FromArgb(150, 150, 150));
            using var dark = new SolidBrush(Color.FromArgb(60, 60, 60));
            g.FillEllipse(dark, 25 + shift, 35, 10, 10); // a salt shaker: always there
            if (dirty)
            {
                // Plates with leftovers on them, and a knife.
                var dishes = new[] { (60, 30), (100, 50), (130, 25), (80, 65) };
                using var dish = new Pen(Color.FromArgb(230, 230, 230), 2);
                using var scrap = new SolidBrush(Color.FromArgb(90, 90, 90));
                using var knife = new Pen(Color.FromArgb(40, 40, 40), 1);
                foreach (var (cx, cy) in dishes)
                {
                    g.DrawEllipse(dish, cx - 14, cy - 14, 28, 28);
                    g.FillEllipse(scrap, cx - 8, cy - 8, 16, 16);
                    g.DrawLine(knife, cx - 12, cy + 10, cx + 12, cy - 8);
                }
            }
        }
        // Converted to grey before the signature is taken.
        var img = Img.FromBitmap(bmp).ToGray();
        // An all-white mask of the same 160x90 size, so the whole test picture counts toward its
        // clutter value.
        var mask = new Gray(160, 90, Enumerable.Repeat((byte)255, 160 * 90).ToArray());
        return SurfaceSig.FromGray(img, mask);
    }

    private static void Check(bool ok, string what)
    {
        // Prints each result and counts it in the shared tallies.
        Console.WriteLine((ok ? "  ok   " : "  FAIL ") + what);
        if (ok) _pass++; else _fail++;
    }

    private static (int b, int g, int r) Px(int x, int y, ref Img img)
    {
        // Bgr holds 3 bytes per pixel, row by row with blue first. For (160, 20) on a 320-wide
        // frame the index is (20 * 320 + 160) * 3 = 19680.
        int i = (y * img.W + x) * 3;
        return (img.Bgr[i], img.Bgr[i + 1], img.Bgr[i + 2]);
    }

    private static void Log(int i, DateTime now, List<TableEvent> ev)
    {
        foreach (var e in ev)
            Console.WriteLine($"{i,5} {now:HH:mm:ss}   EVENT {e.Kind} {e.From}->{e.To}{(e.Minutes is double m ? $" ({m:F1} min)" : "")}");
    }
}
