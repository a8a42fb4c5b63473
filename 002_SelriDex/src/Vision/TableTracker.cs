/*
 * Tracks one group of tables through Free, Occupied, Away, NeedsClearing and Unknown, turning
 * periodic observations into TableEvent records for each transition and alert. Tick drives
 * everything: it debounces seated counts into a run that decides whether people are present,
 * dispatches on Status to ClearingStep, AutoClean and Freed, then checks for left belongings.
 * Clearing progress (_handsSeconds, Clearing, _pendingCheck, _earlyCleaned) and the _before
 * surface snapshots are shared by these helpers and reset through Set and Freed. Manual and
 * Restore change state from outside without any observation.
 */
using SelriDex.Core;

namespace SelriDex.Vision;

/// <summary>One group's state machine. Runs on the sampler thread after observation.</summary>
public sealed class TableTracker
{
    /// <summary>
    /// Since and _lastObs start at construction, so the camera-lost timeout counts from creation;
    /// MinValue marks _lastTick and _lastSeatedAt as never set.
    /// </summary>
    public TableTracker(int[] tables, int seats)
    {
        Tables = tables;
        Seats = seats;
        Since = DateTime.Now;
        _lastObs = DateTime.Now;
        _lastTick = DateTime.MinValue;
        _lastSeatedAt = DateTime.MinValue;
        _before = new Dictionary<string, SurfaceSig>();
    }

    public int[] Tables { get; }
    public int Seats { get; set; }
    public TableStatus Status { get; private set; }
    public DateTime Since { get; private set; }
    public bool Dirty { get; private set; }
    public bool UnpaidAlert { get; private set; }
    public bool ItemLeft { get; private set; }
    public bool Clearing { get; private set; }
    public bool CleanedWhileAway { get; private set; }
    public int Seated { get; private set; }
    public PayState Pay { get; private set; }
    public DateTime? OccupiedAt { get; private set; }

    /// <summary>
    /// Asks for a dish/surface pass while a table awaits clearing or payment, while an occupied
    /// table has nobody confirmed seated, or while a clearing check waits for object data.
    /// </summary>
    public bool NeedObjects => Status is TableStatus.NeedsClearing or TableStatus.Away ||
                               (Status == TableStatus.Occupied && _empty) || _pendingCheck;

    public bool NeedHands { get; private set; }
    private TableStatus _resume;
    private DateTime _lastObs, _lastTick, _lastSeatedAt;
    private DateTime? _runStart, _lastRealAt;
    private bool _empty;
    private bool _earlyCleaned;
    private DateTime? _belongingsSince;
    private DateTime _clearSeen;
    private double _handsSeconds;
    private bool _pendingCheck;
    private int _autoCleanHits;
    private DateTime? _leftAt;
    private readonly Dictionary<string, SurfaceSig> _before;

    /// <summary>Advance one step. Call after observing; pass null when no observation was possible.</summary>
    public List<TableEvent> Tick(DateTime now, GroupObs? obs, PayState pay, VisionOptions o)
    {
        var events = new List<TableEvent>();
        Pay = pay;
        // The first tick has a lapse of 0. dt caps the lapse at twice the larger interval, so a
        // stalled sampler cannot credit a burst of hand time; with intervals 2 and 1 the cap is 4
        // seconds.
        var lapse = _lastTick == DateTime.MinValue ? 0.0 : (now - _lastTick).TotalSeconds;
        var dt = Math.Min(lapse, Math.Max(o.IntervalSeconds, o.BusyIntervalSeconds) * 2);
        _lastTick = now;

        if (obs is null)
        {
            // Goes Unknown only after UnknownAfterSeconds without a real observation, saving the
            // status in _resume so the first real observation can return to it.
            if (Status != TableStatus.Unknown && (now - _lastObs).TotalSeconds >= o.UnknownAfterSeconds)
            {
                _resume = Status;
                Set(TableStatus.Unknown, "camera_lost", now, events);
            }
            return events;
        }
        if (Status == TableStatus.Unknown)
        {
            Set(_resume, "camera_back", now, events);
            _lastRealAt = now;   // the offline gap must not count as having been empty
        }
        _lastObs = now;
        Seated = obs.Seated;

        // Seated vs empty has to tolerate a few frames where nobody is seen: bodies merging into
        // one blob, sleeping, a quick trip to the toilet. Nothing else changes while that passes.
        var miss = Math.Max((double)o.MissSeconds, 2.5 * Math.Max(lapse, o.IntervalSeconds));
        if (obs.Seated > 0)
        {
            // A new run starts when there is none or when the gap since the last seated sighting
            // exceeded the miss window.
            if (_runStart is null || (now - _lastSeatedAt).TotalSeconds > miss)
                _runStart = now;
            _lastSeatedAt = now;
        }
        var stillSeated = _runStart is not null && (now - _lastSeatedAt).TotalSeconds <= miss;
        if (!stillSeated) _runStart = null;
        // sat is the run length up to the last sighting, not up to now.
        var sat = stillSeated ? (_lastSeatedAt - _runStart!.Value).TotalSeconds : 0.0;
        // Presence needs a run at least as long as the miss window, so a single frame with someone
        // seated does not count.
        var hasPeople = stillSeated && sat >= miss;
        if (hasPeople) _lastRealAt = _lastSeatedAt;
        _lastRealAt ??= now;
        // empty counts seconds since the last confirmed presence; _lastRealAt is seeded with now
        // on the first observation.
        var empty = hasPeople ? 0.0 : (now - _lastRealAt.Value).TotalSeconds;
        _empty = !hasPeople;
        var hiRes = o.HiResForHands && obs.Standing > 0;
        NeedHands = hiRes && (Status is TableStatus.NeedsClearing or TableStatus.Away
                  || Status == TableStatus.Occupied && _empty);

        switch (Status)
        {
            case TableStatus.Free:
                // The Free-to-Occupied move uses SeatedSeconds directly, not the presence rule.
                if (sat >= o.SeatedSeconds)
                {
                    Dirty = false;   // a fresh party does not inherit the previous one's mess
                    OccupiedAt = now;
                    Set(TableStatus.Occupied, "occupied", now, events);
                }
                break;

            case TableStatus.Occupied:
                // A confirmed return discards any clearing progress made during the brief absence.
                if (hasPeople)
                {
                    // Early tidy done, party came back: the freeing must still wait for a real run.
                    _earlyCleaned = false;
                    Clearing = false; _handsSeconds = 0; _pendingCheck = false;
                    break;
                }
                // While the party is briefly gone, staff may tidy early; the result is held in
                // _earlyCleaned until departure is decided.
                if (!_earlyCleaned) ClearingStep(now, obs, o, dt, events, early: true);
                // Departure needs both no current run and LeftSeconds of confirmed emptiness.
                if (!stillSeated && empty >= o.LeftSeconds)
                {
                    _leftAt = now;
                    double? stayed = OccupiedAt is { } oc ? (now - oc).TotalMinutes : null;
                    var tidied = _earlyCleaned;
                    _earlyCleaned = false;
                    // When an early tidy happened, the same tick emits "left" and then frees the
                    // table, and the freeing duration from _leftAt is about zero.
                    if (pay == PayState.Settled || !o.RequirePayment)
                    {
                        Set(TableStatus.NeedsClearing, "left", now, events, stayed);
                        if (tidied) Freed(now, events, "cleared");
                    }
                    else
                    {
                        Set(TableStatus.Away, pay == PayState.Unpaid ? "left_unpaid" : "left_payment_unknown", now, events, stayed);
                        if (tidied) { CleanedWhileAway = true; events.Add(Event(now, "cleaned_unpaid")); }
                    }
                }
                break;

            case TableStatus.Away:
                // A return needs half of SeatedSeconds but at least 3 seconds; SeatedSeconds 20
                // gives 10.
                if (sat >= Math.Max(3, o.SeatedSeconds / 2.0))
                {
                    UnpaidAlert = false;
                    Set(TableStatus.Occupied, "returned", now, events);
                }
                else if (pay == PayState.Settled || !o.RequirePayment)
                {
                    if (CleanedWhileAway) Freed(now, events, "paid_cleaned");
                    else Set(TableStatus.NeedsClearing, "paid", now, events);
                }
                else
                {
                    // Raised at most once per Away stay, timed from Since, which Set reset on
                    // entering Away.
                    if (!UnpaidAlert && pay == PayState.Unpaid && (now - Since).TotalMinutes >= o.UnpaidAlertMinutes)
                    {
                        UnpaidAlert = true;
                        events.Add(Event(now, "unpaid_alert"));
                    }
                    if (!CleanedWhileAway) ClearingStep(now, obs, o, dt, events);   // keep the early tidy going
                }
                break;

            case TableStatus.NeedsClearing:
                // A new party sitting at an uncleared table is flagged Dirty only under the "flag"
                // policy.
                if (sat >= o.SeatedSeconds)
                {
                    Dirty = o.DirtySeatPolicy == "flag";
                    OccupiedAt = now;
                    Set(TableStatus.Occupied, Dirty ? "dirty_seat" : "occupied", now, events);
                    break;
                }
                ClearingStep(now, obs, o, dt, events);
                // Auto-clean runs only if ClearingStep did not already move the table out of
                // NeedsClearing.
                if (Status == TableStatus.NeedsClearing && o.AutoCleanWhenClear) AutoClean(now, obs, events);
                break;
        }

        Belongings(now, obs, o, hasPeople, events);
        return events;
    }

    /// <summary>Hands on the table start a clearing pass; once nobody is around for a moment the
    /// surfaces are checked. Early means the party is only briefly gone and the table is still occupied.</summary>
    private void ClearingStep(DateTime now, GroupObs obs, VisionOptions o, double dt,
        List<TableEvent> events, bool early = false)
    {
        // Seated people count as present only in early mode, where a seated count below the
        // presence rule still blocks the check.
        var anyone = obs.Standing > 0 || obs.Hands || (early && obs.Seated > 0);
        // Hand time accumulates across ticks and is not required to be continuous; it resets only
        // when a pass ends or state is reset.
        if (obs.Hands) _handsSeconds += dt;
        if (!Clearing && _handsSeconds >= o.ClearHandsSeconds)
        {
            Clearing = true;
            _clearSeen = now;
            if (!early) events.Add(Event(now, "clearing"));
        }
        if (!Clearing)
        {
            // Before a pass starts, an unobstructed view refreshes the baseline that LooksClean
            // compares against.
            if (!anyone && obs.Surfaces.Count > 0) KeepBefore(obs);
            return;
        }
        if (anyone) { _clearSeen = now; _pendingCheck = false; return; }
        // Anyone appearing restarts the 5-second quiet period; the check then waits one more tick
        // with dish data, which NeedObjects requests through _pendingCheck.
        if ((now - _clearSeen).TotalSeconds < 5) return;
        if (!_pendingCheck || obs.Dishes is null) { _pendingCheck = true; return; }   // wait for an object pass

        _pendingCheck = false;
        Clearing = false; _handsSeconds = 0;
        if (LooksClean(obs))
        {
            // An early clean emits nothing; the departure branch in Tick consumes the flag.
            if (early) { _earlyCleaned = true; return; }   // the table is tidy, the departure continues from here
            if (Status == TableStatus.Away) { CleanedWhileAway = true; events.Add(Event(now, "cleaned_unpaid")); }
            else Freed(now, events, "cleared");
        }
        else
        {
            KeepBefore(obs);   // the next pass starts from what is actually there now
            if (!early) events.Add(Event(now, "clear_incomplete"));
        }
    }

    /// <summary>Any dishes seen means not clean. Otherwise every surface must be close to its
    /// reference, clearly emptier than before the pass, or have nothing to compare against.</summary>
    public bool LooksClean(GroupObs obs)
    {
        // With no surfaces, only an explicit dish count of zero passes; a null count fails.
        if (obs.Dishes is > 0) return false;
        if (obs.Surfaces.Count == 0) return obs.Dishes == 0;
        foreach (var (crop, current) in obs.Surfaces)
        {
            var known = obs.References.TryGetValue(crop, out var reference);
            _before.TryGetValue(crop, out var before);
            // clean allows 35% plus 0.01 over the reference (reference 0.2 allows up to 0.28);
            // cleared needs at most 75% of the pre-pass clutter and a difference above 0.3; a
            // surface with neither comparison passes.
            var clean = known && current.Clutter <= reference!.Clutter * 1.35 + 0.01;
            var cleared = before is not null && current.Clutter <= before.Clutter * 0.75 && before.Diff(current) > 0.3;
            var noJudge = !known && before is null;
            if (!(clean || cleared || noJudge)) return false;
        }
        return true;
    }

    private void AutoClean(DateTime now, GroupObs obs, List<TableEvent> events)
    {
        // Stricter than LooksClean: every surface needs a reference and at most 20% plus 0.005
        // over it, with no one standing and exactly zero dishes.
        var looksEmpty = obs.Standing <= 0 && obs.Dishes == 0 && obs.Surfaces.Count > 0 && obs.References.Count > 0
            && obs.Surfaces.All(kv => obs.References.TryGetValue(kv.Key, out var r) && kv.Value.Clutter <= r.Clutter * 1.2 + 0.005);
        // Three consecutive qualifying ticks are needed; any failing tick restarts the count.
        _autoCleanHits = looksEmpty ? _autoCleanHits + 1 : 0;
        if (_autoCleanHits >= 3) Freed(now, events, "auto_clean");
    }

    private void Belongings(DateTime now, GroupObs obs, VisionOptions o, bool seated, List<TableEvent> events)
    {
        if (!o.ItemLeftAlert || obs.Belongings is null) return;
        // The alert fires once after 10 seconds; it clears only when zero belongings are seen, not
        // merely when someone arrives.
        if (obs.Belongings > 0 && !seated && obs.Standing == 0 && Status != TableStatus.Occupied)
        {
            _belongingsSince ??= now;
            if (!ItemLeft && (now - _belongingsSince.Value).TotalSeconds >= 10) { ItemLeft = true; events.Add(Event(now, "item_left")); }
        }
        else if (obs.Belongings == 0) { _belongingsSince = null; ItemLeft = false; }
    }

    private void Freed(DateTime now, List<TableEvent> events, string why)
    {
        // Duration is measured from the last departure or manual NeedsClearing.
        double? tookMin = _leftAt is { } l ? (now - l).TotalMinutes : null;
        Dirty = false; UnpaidAlert = false; CleanedWhileAway = false; Clearing = false; _handsSeconds = 0; _earlyCleaned = false;
        _autoCleanHits = 0;
        ClearBefore();
        // The transition event is added before the separate "table_freed" event.
        Set(TableStatus.Free, why, now, events, tookMin);
        events.Add(Event(now, "table_freed"));
    }

    /// <summary>Manual override from the UI.</summary>
    public List<TableEvent> Manual(TableStatus to, DateTime now)
    {
        var events = new List<TableEvent>();
        // Free goes through Freed so snapshots and flags are reset the same way as an observed
        // freeing.
        if (to == TableStatus.Free) { Freed(now, events, "manual"); return events; }
        Clearing = false; _handsSeconds = 0; _pendingCheck = false;
        // Resetting _lastRealAt makes emptiness count from the override, not from earlier
        // observations.
        if (to == TableStatus.Occupied) { OccupiedAt = now; _lastRealAt = now; }
        if (to == TableStatus.NeedsClearing) _leftAt = now;
        UnpaidAlert = false;
        Set(to, "manual", now, events);
        return events;
    }

    private void KeepBefore(GroupObs obs)
    {
        foreach (var (crop, sig) in obs.Surfaces)
        {
            // _before owns its snapshots: the old one is disposed before a clone of the current
            // signature replaces it.
            if (_before.Remove(crop, out var old)) old.Dispose();
            _before[crop] = sig.Clone();
        }
    }
    private void ClearBefore()
    {
        // Disposes every owned snapshot before dropping them.
        foreach (var s in _before.Values) s.Dispose();
        _before.Clear();
    }

    private void Set(TableStatus to, string why, DateTime now, List<TableEvent> events, double? minutes = null)
    {
        var from = Status;
        Status = to;
        Since = now;
        // Holds the rules that an unpaid alert exists only in Away and clearing progress exists
        // only in NeedsClearing or Away.
        if (to != TableStatus.Away) UnpaidAlert = false;
        if (to is not (TableStatus.NeedsClearing or TableStatus.Away)) { Clearing = false; _handsSeconds = 0; _pendingCheck = false; }
        if (to == TableStatus.Occupied) { CleanedWhileAway = false; _earlyCleaned = false; }
        events.Add(new TableEvent(now, Tables, why, from.ToString(), to.ToString(), Seats, minutes));
    }

    /// <summary>
    /// A non-transition event, whose from and to are both the current status.
    /// </summary>
    private TableEvent Event(DateTime now, string kind) =>
        new(now, Tables, kind, Status.ToString(), Status.ToString(), Seats);

    /// <summary>Carry state across a restart without replaying history.</summary>
    public void Restore(TableStatus status, DateTime since, bool dirty, bool cleanedWhileAway, DateTime? occupiedAt)
    {
        // Unknown is not restored because no _resume is carried over to return to.
        Status = status == TableStatus.Unknown ? TableStatus.Free : status;
        Since = since; Dirty = dirty; CleanedWhileAway = cleanedWhileAway; OccupiedAt = occupiedAt;
        // Both timers start at restore time, so the camera-lost timeout and emptiness count from
        // now rather than from before the restart.
        _lastObs = DateTime.Now; _lastRealAt = DateTime.Now;
    }
}
