/*
 * Each public method opens its own connection through Open, runs one parameterized statement and
 * disposes it, so the only state shared between calls is the cached connection string. Open builds
 * the schema on its first call. Get and Set read and upsert kv rows. Outbox rows move through a
 * cycle: Enqueue inserts or refreshes them, Pending picks the unsynced ones, and MarkSynced or
 * MarkFailed records how each send went. ServerCode later reads the code the server returned.
 */
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace Sydavex.Core;

// One local SQLite database per machine — the POS’s real memory.
//   WAL, busy_timeout 5s: concurrent connections wait for each other instead
//   of failing.
//   kv: the last good data from the server (catalog, page snapshots, limits) —
//   opening a page renders from here instantly, then a silent refresh updates.
//   outbox: mutations the kitchen already accepted but the server has not
//   confirmed yet.
public static class LocalDb
{
    /// <summary>
    /// Null until the first Open, which sets it and runs the schema setup, so that setup is not
    /// repeated on later calls within the process.
    /// </summary>
    private static string? _connString;

    internal static SqliteConnection Open()
    {
        if (_connString == null)
        {
            var csb = new SqliteConnectionStringBuilder
            {
                DataSource = AppPaths.File("pos.db"),
                Mode       = SqliteOpenMode.ReadWriteCreate,
                Cache      = SqliteCacheMode.Shared,
            };
            _connString = csb.ToString();
            using var conn = new SqliteConnection(_connString);
            conn.Open();
            // WAL mode is stored in the database file itself, so setting it once on this setup
            // connection also covers every connection opened later.
            Exec(conn, "PRAGMA journal_mode=WAL;");
            Exec(conn, """
                CREATE TABLE IF NOT EXISTS kv (
                  key TEXT PRIMARY KEY,
                  value TEXT NOT NULL,
                  updated_at TEXT NOT NULL
                );
                CREATE TABLE IF NOT EXISTS outbox (
                  uuid TEXT PRIMARY KEY,
                  kind TEXT NOT NULL,
                  rev INTEGER NOT NULL,
                  json TEXT NOT NULL,
                  created_at TEXT NOT NULL,
                  attempts INTEGER NOT NULL DEFAULT 0,
                  last_error TEXT NULL,
                  synced_at TEXT NULL,
                  server_code TEXT NULL
                );
                CREATE INDEX IF NOT EXISTS ix_outbox_pending ON outbox (synced_at, kind);
                CREATE TABLE IF NOT EXISTS pos_orders (
                  uuid TEXT PRIMARY KEY,
                  json TEXT NOT NULL,
                  status TEXT NOT NULL,
                  table_id INTEGER NULL,
                  total INTEGER NOT NULL,
                  created_at TEXT NOT NULL,
                  updated_at TEXT NOT NULL
                );
                CREATE INDEX IF NOT EXISTS ix_pos_orders_open ON pos_orders (status, table_id);
                CREATE INDEX IF NOT EXISTS ix_pos_orders_created ON pos_orders (created_at);
                """);
        }
        var conn2 = new SqliteConnection(_connString);
        conn2.Open();
        // busy_timeout is a per-connection setting, so it is applied to every returned connection;
        // the caller owns that connection and must dispose it.
        Exec(conn2, "PRAGMA busy_timeout=5000;");
        return conn2;
    }

    private static void Exec(SqliteConnection c, string sql)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    public static string? Get(string key)
    {
        using var c = Open();
        using var cmd = c.CreateCommand();
        cmd.CommandText = "SELECT value FROM kv WHERE key = $k";
        cmd.Parameters.AddWithValue("$k", key);
        // A missing key gives a null scalar, so the method returns null rather than throwing.
        return cmd.ExecuteScalar() as string;
    }

    public static void Set(string key, string value)
    {
        using var c = Open();
        using var cmd = c.CreateCommand();
        // The timestamp comes from AppClock.Now formatted by Fmt.Server; an existing key has both
        // its value and updated_at overwritten.
        cmd.CommandText = "INSERT INTO kv (key, value, updated_at) VALUES ($k, $v, $t) " +
                          "ON CONFLICT(key) DO UPDATE SET value = $v, updated_at = $t";
        cmd.Parameters.AddWithValue("$k", key);
        cmd.Parameters.AddWithValue("$v", value);
        cmd.Parameters.AddWithValue("$t", Fmt.Server(AppClock.Now));
        cmd.ExecuteNonQuery();
    }

    // Enqueue a mutation the kitchen already accepted. Re-enqueueing the same
    // uuid keeps the highest rev and clears the synced mark, so the drain
    // re-sends it.
    public static void Enqueue(string uuid, string kind, int rev, string json)
    {
        using var c = Open();
        using var cmd = c.CreateCommand();
        // Example: if the stored rev is 3, Enqueue with rev 2 fails the WHERE test and leaves the
        // row untouched, while rev 3 or 4 replaces the json and resets it to pending. On conflict
        // kind and created_at are not updated, so the item keeps its original place in the queue.
        cmd.CommandText =
            "INSERT INTO outbox (uuid, kind, rev, json, created_at) VALUES ($u, $k, $r, $j, $t) " +
            "ON CONFLICT(uuid) DO UPDATE SET rev = $r, json = $j, synced_at = NULL, attempts = 0, last_error = NULL " +
            "WHERE excluded.rev >= outbox.rev";
        cmd.Parameters.AddWithValue("$u", uuid);
        cmd.Parameters.AddWithValue("$k", kind);
        cmd.Parameters.AddWithValue("$r", rev);
        cmd.Parameters.AddWithValue("$j", json);
        cmd.Parameters.AddWithValue("$t", Fmt.Server(AppClock.Now));
        cmd.ExecuteNonQuery();
    }

    public sealed record OutboxItem(string Uuid, string Kind, int Rev, string Json, int Attempts);

    public static List<OutboxItem> Pending(int limit = 50)
    {
        using var c = Open();
        using var cmd = c.CreateCommand();
        // Rows of kind 'order' come before all other kinds, and within each group the oldest
        // created_at comes first.
        cmd.CommandText = "SELECT uuid, kind, rev, json, attempts FROM outbox WHERE synced_at IS NULL " +
                          "ORDER BY CASE kind WHEN 'order' THEN 0 ELSE 1 END, created_at LIMIT $l";
        cmd.Parameters.AddWithValue("$l", limit);
        var list = new List<OutboxItem>();
        using var r = cmd.ExecuteReader();
        while (r.Read())
            list.Add(new OutboxItem(r.GetString(0), r.GetString(1), r.GetInt32(2), r.GetString(3), r.GetInt32(4)));
        return list;
    }

    public static int PendingCount()
    {
        using var c = Open();
        using var cmd = c.CreateCommand();
        cmd.CommandText = "SELECT COUNT(*) FROM outbox WHERE synced_at IS NULL";
        // SQLite returns COUNT(*) as a 64-bit integer, which is why Convert is used instead of a
        // cast.
        return Convert.ToInt32(cmd.ExecuteScalar());
    }

    public static void MarkSynced(string uuid, int rev, string? serverCode)
    {
        using var c = Open();
        using var cmd = c.CreateCommand();
        // Matching on rev means that if rev 3 was enqueued while rev 2 was in flight, MarkSynced
        // for rev 2 updates nothing and rev 3 stays pending. A null serverCode keeps any code
        // stored earlier.
        cmd.CommandText = "UPDATE outbox SET synced_at = $t, server_code = COALESCE($c, server_code), last_error = NULL WHERE uuid = $u AND rev = $r";
        cmd.Parameters.AddWithValue("$t", Fmt.Server(AppClock.Now));
        cmd.Parameters.AddWithValue("$c", serverCode ?? (object)DBNull.Value);
        cmd.Parameters.AddWithValue("$u", uuid);
        cmd.Parameters.AddWithValue("$r", rev);
        cmd.ExecuteNonQuery();
    }

    public static void MarkFailed(string uuid, string error)
    {
        using var c = Open();
        using var cmd = c.CreateCommand();
        // The row stays pending, so the next drain picks it up again; attempts only goes up here,
        // and Enqueue resets it to zero.
        cmd.CommandText = "UPDATE outbox SET attempts = attempts + 1, last_error = $e WHERE uuid = $u";
        cmd.Parameters.AddWithValue("$e", error);
        cmd.Parameters.AddWithValue("$u", uuid);
        cmd.ExecuteNonQuery();
    }

    // The server-assigned order number, if the order has been confirmed.
    public static string? ServerCode(string uuid)
    {
        using var c = Open();
        using var cmd = c.CreateCommand();
        cmd.CommandText = "SELECT server_code FROM outbox WHERE uuid = $u";
        cmd.Parameters.AddWithValue("$u", uuid);
        // Returns null when the uuid is unknown or the server has not yet returned a code for it.
        return cmd.ExecuteScalar() as string;
    }
}
