/*
 * Keeps the floor's history in a local SQLite file: an append-only events log plus one snapshot
 * row per table key. Init creates both tables and trims old events, so it has to run before the
 * other calls. Add writes a batch of events and hands back their new ids; Since and LastId use
 * those ids as a polling cursor. SaveState swaps out the whole snapshot and LoadState reads it
 * back. Stats sums up one day by reading through Day. Times are stored as fixed-width "s" text
 * with no zone and read back as local, so comparing the text in SQL matches time order.
 */
using Microsoft.Data.Sqlite;

namespace SelriDex.Core;

/// <summary>
/// SQLite-backed history: every state change as an event row, plus the last snapshot of
/// each table so a restart does not forget what the floor looked like.
/// </summary>
public static class Store
{
    /// <summary>
    /// One lock guards every database call in the process, so a snapshot rewrite and an event
    /// insert never interleave on the file.
    /// </summary>
    private static readonly object Gate = new();

    /// <summary>
    /// Tables holds table numbers, stored as comma-joined text ([3,4] becomes "3,4") and split back
    /// by Read; Minutes is null when the event carries no duration.
    /// </summary>
    public sealed record EventRow(long Id, DateTime At, int[] Tables, string Kind,
        string From, string To, int Seats, double? Minutes);

    public sealed record StateRow(string Key, Vision.TableStatus Status, DateTime Since,
        bool Dirty, bool CleanedAway, DateTime? OccupiedAt);

    /// <summary>
    /// Rebuilt on each access; every method opens its own short-lived connection from it.
    /// </summary>
    private static string Cs => "Data Source=" + Paths.File("vision.db");

    /// <summary>create database</summary>
    public static void Init()
    {
        Exec("""
            CREATE TABLE IF NOT EXISTS events (
              id INTEGER PRIMARY KEY AUTOINCREMENT,
              at TEXT NOT NULL,
              tables TEXT NOT NULL,
              kind TEXT NOT NULL,
              from_state TEXT NOT NULL,
              to_state TEXT NOT NULL,
              seats INTEGER NOT NULL DEFAULT 0,
              minutes REAL NULL
            );
            CREATE INDEX IF NOT EXISTS ix_events_at ON events (at);
            CREATE TABLE IF NOT EXISTS state (
              key TEXT PRIMARY KEY,
              status TEXT NOT NULL,
              since TEXT NOT NULL,
              dirty INTEGER NOT NULL DEFAULT 0,
              cleaned_away INTEGER NOT NULL DEFAULT 0,
              occupied_at TEXT NULL
            );
            """);
        // Retention runs on each Init and removes events older than 90 days by the local clock.
        // The cutoff is formatted the same way as stored times, so the text comparison in SQL is a
        // time comparison.
        Exec("DELETE FROM events WHERE at < $c", ("$c", DateTime.Now.AddDays(-90).ToString("s")));
    }

    public static List<EventRow> Add(IEnumerable<Vision.TableEvent> events)
    {
        var added = new List<EventRow>();
        lock (Gate)
        {
            using var c = Open();
            // The whole batch goes in one transaction: if any insert throws before Commit, none of
            // the batch is kept and the exception reaches the caller.
            using var t = c.BeginTransaction();
            foreach (var ev in events)
            {
                using var cmd = c.CreateCommand();
                // The trailing SELECT returns the rowid just inserted on this connection, which
                // ExecuteScalar reads as the event's id.
                cmd.CommandText = """
                    INSERT INTO events (at, tables, kind, from_state, to_state, seats, minutes)
                    VALUES ($at, $t, $k, $f, $to, $s, $m); SELECT last_insert_rowid();
                    """;
                cmd.Parameters.AddWithValue("$at", ev.At.ToString("s"));
                cmd.Parameters.AddWithValue("$t", string.Join(',', ev.Tables));
                cmd.Parameters.AddWithValue("$k", ev.Kind);
                cmd.Parameters.AddWithValue("$f", ev.From);
                cmd.Parameters.AddWithValue("$to", ev.To);
                cmd.Parameters.AddWithValue("$s", ev.Seats);
                // A null duration must be sent as DBNull; boxing to object lets ?? mix a double
                // with DBNull.
                cmd.Parameters.AddWithValue("$m", ev.Minutes ?? (object)DBNull.Value);
                long id = (long)cmd.ExecuteScalar()!;
                // The returned rows echo the input values with their new ids; they are not read
                // back from the database.
                added.Add(new EventRow(id, ev.At, ev.Tables, ev.Kind, ev.From, ev.To, ev.Seats, ev.Minutes));
            }
            t.Commit();
        }
        return added;
    }

    /// <summary>Events after the given id, oldest first.</summary>
    public static List<EventRow> Since(long afterId, int limit = 200)
    {
        lock (Gate)
        {
            using var c = Open();
            using var cmd = c.CreateCommand();
            // Cursor paging: the caller passes the last id it has seen and gets at most limit
            // newer rows in id order. For example, afterId 0 and limit 200 returns the first 200
            // ids.
            cmd.CommandText = "SELECT id, at, tables, kind, from_state, to_state, seats, minutes FROM events WHERE id > $id ORDER BY id LIMIT $n";
            cmd.Parameters.AddWithValue("$id", afterId);
            cmd.Parameters.AddWithValue("$n", limit);
            return Read(cmd);
        }
    }

    /// <summary>for one day -- what you look at when you open yesterday</summary>
    public static List<EventRow> Day(DateTime day)
    {
        lock (Gate)
        {
            using var c = Open();
            using var cmd = c.CreateCommand();
            cmd.CommandText = "SELECT id, at, tables, kind, from_state, to_state, seats, minutes FROM events WHERE at >= $a AND at < $b ORDER BY id";
            // Half-open range from midnight to the next midnight, compared as text; this only
            // works because the "s" strings sort in time order.
            cmd.Parameters.AddWithValue("$a", day.Date.ToString("s"));
            cmd.Parameters.AddWithValue("$b", day.Date.AddDays(1).ToString("s"));
            return Read(cmd);
        }
    }

    public static long LastId()
    {
        lock (Gate)
        {
            using var c = Open();
            using var cmd = c.CreateCommand();
            // Returns 0 on an empty log, so Since(LastId()) yields only events added after this
            // call.
            cmd.CommandText = "SELECT IFNULL(MAX(id), 0) FROM events";
            return (long)cmd.ExecuteScalar()!;
        }
    }

    /// <summary>Snapshot of every table so a restart keeps the floor's memory.</summary>
    public static void SaveState(IEnumerable<StateRow> rows)
    {
        lock (Gate)
        {
            using var c = Open();
            using var t = c.BeginTransaction();
            // Delete-then-insert inside one transaction replaces the snapshot whole: keys missing
            // from rows vanish. A duplicate key violates the primary key, which throws and leaves
            // the old snapshot in place.
            using (var clear = c.CreateCommand())
            {
                clear.CommandText = "DELETE FROM state";
                clear.ExecuteNonQuery();
            }
            foreach (var r in rows)
            {
                using var cmd = c.CreateCommand();
                cmd.CommandText = "INSERT INTO state (key, status, since, dirty, cleaned_away, occupied_at) VALUES ($k, $s, $since, $d, $c, $o)";
                cmd.Parameters.AddWithValue("$k", r.Key);
                cmd.Parameters.AddWithValue("$s", r.Status.ToString());
                cmd.Parameters.AddWithValue("$since", r.Since.ToString("s"));
                cmd.Parameters.AddWithValue("$d", r.Dirty ? 1 : 0);
                cmd.Parameters.AddWithValue("$c", r.CleanedAway ? 1 : 0);
                cmd.Parameters.AddWithValue("$o", r.OccupiedAt?.ToString("s") ?? (object)DBNull.Value);
                cmd.ExecuteNonQuery();
            }
            t.Commit();
        }
    }

    public static Dictionary<string, StateRow> LoadState()
    {
        var result = new Dictionary<string, StateRow>();
        lock (Gate)
        {
            using var c = Open();
            using var cmd = c.CreateCommand();
            cmd.CommandText = "SELECT key, status, since, dirty, cleaned_away, occupied_at FROM state";
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                // A row whose status text no longer parses as a TableStatus is skipped rather than
                // failing the whole load.
                if (Enum.TryParse<Vision.TableStatus>(r.GetString(1), out var status))
                {
                    result[r.GetString(0)] = new StateRow(
                        r.GetString(0), status,
                        Time(r.GetString(2)), r.GetInt32(3) == 1, r.GetInt32(4) == 1,
                        r.IsDBNull(5) ? null : Time(r.GetString(5)));
                }
            }
        }
        return result;
    }

    /// <summary>The headline numbers for one day.</summary>
    public static object Stats(DateTime day)
    {
        var ev = Day(day);
        // Turn times come from events whose kind starts with "left"; clean times come from
        // "cleared" and "paid_cleaned". Both keep only events that carry minutes.
        var turns = ev.Where(e => e.Kind.StartsWith("left") && e.Minutes.HasValue).Select(e => e.Minutes!.Value).ToArray();
        var cleans = ev.Where(e => e.Kind is "cleared" or "paid_cleaned" && e.Minutes.HasValue).Select(e => e.Minutes!.Value).ToArray();
        // Covers counts "occupied" and "dirty_seat" events. Averages are rounded to one decimal,
        // so turns of 30 and 45 give 37.5, and are null when there is nothing to average. byHour
        // always has 24 slots, indexed by the local hour of each cover.
        return new
        {
            day = day.ToString("yyyy-MM-dd"),
            covers = ev.Count(e => e.Kind is "occupied" or "dirty_seat"),
            avgTurnMinutes = turns.Length == 0 ? (double?)null : Math.Round(turns.Average(), 1),
            avgCleanMinutes = cleans.Length == 0 ? (double?)null : Math.Round(cleans.Average(), 1),
            unpaidDepartures = ev.Count(e => e.Kind == "unpaid_alert"),
            bussingMisses = ev.Count(e => e.Kind == "dirty_seat"),
            itemsLeft = ev.Count(e => e.Kind == "item_left"),
            byHour = Enumerable.Range(0, 24).Select(h => ev.Count(e => e.Kind is "occupied" or "dirty_seat" && e.At.Hour == h)).ToArray(),
        };
    }

    /// <summary>
    /// Read neither opens a connection nor locks; callers already hold Gate and own the connection
    /// and command.
    /// </summary>
    private static List<EventRow> Read(SqliteCommand cmd)
    {
        var events = new List<EventRow>();
        using var r = cmd.ExecuteReader();
        while (r.Read())
        {
            events.Add(new EventRow(
                r.GetInt64(0),
                Time(r.GetString(1)),
                r.GetString(2).Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray(),
                r.GetString(3), r.GetString(4), r.GetString(5),
                r.GetInt32(6),
                r.IsDBNull(7) ? null : r.GetDouble(7)));
        }
        return events;
    }

    /// <summary>
    /// Parses exactly the "s" layout with the invariant culture and marks the result as Local,
    /// since the stored text carries no zone.
    /// </summary>
    private static DateTime Time(string s) => DateTime.SpecifyKind(DateTime.ParseExact(s, "s", System.Globalization.CultureInfo.InvariantCulture), DateTimeKind.Local);

    /// <summary>
    /// The caller owns the opened connection and disposes it with using.
    /// </summary>
    private static SqliteConnection Open()
    {
        var c = new SqliteConnection(Cs);
        c.Open();
        return c;
    }

    /// <summary>
    /// Arguments are name/value pairs bound as parameters, so values never become part of the SQL
    /// text.
    /// </summary>
    private static void Exec(string sql, params (string, object)[] args)
    {
        lock (Gate)
        {
            using var c = Open();
            using var cmd = c.CreateCommand();
            cmd.CommandText = sql;
            foreach (var (n, v) in args) cmd.Parameters.AddWithValue(n, v);
            cmd.ExecuteNonQuery();
        }
    }
}
