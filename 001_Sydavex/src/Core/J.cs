using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Sydavex.Core;

/// <summary>
/// Forgiving reads of the server's JSON answers. A missing key, a JSON null or a value of the
/// wrong shape gives the default instead of throwing, and numbers or flags sent as strings
/// ("12", "1") read the same as real ones.
/// </summary>
public static class J
{
    /// <summary>
    /// A node as text: a JSON string as it is, any other value (number, true/false) or an array or
    /// object as its JSON; null for a missing node or a JSON null.
    /// </summary>
    public static string? S(JsonNode? n) => n switch
    {
        null => null,
        JsonValue v when v.GetValueKind() == JsonValueKind.String => v.GetValue<string>(),
        _ => n.ToJsonString(),
    };

    /// <summary>The text under key; def when it is missing, null or empty.</summary>
    public static string S(this JsonNode? o, string key, string def = "")
        => S(At(o, key)) is { Length: > 0 } s ? s : def;

    /// <summary>True for true, a non-zero number, or "1", "true", "yes", "on" in any case.</summary>
    public static bool B(this JsonNode? o, string key) => At(o, key) is JsonValue v && v.GetValueKind() switch
    {
        JsonValueKind.True => true,
        JsonValueKind.Number => Num(v) is { } d && d != 0,
        JsonValueKind.String => v.GetValue<string>().Trim().ToLowerInvariant() is "1" or "true" or "yes" or "on",
        _ => false,
    };

    public static int I(this JsonNode? o, string key, int def = 0) => IntOrNull(o, key) ?? def;

    public static long L(this JsonNode? o, string key, long def = 0)
        => Num(At(o, key)) is { } d && d >= long.MinValue && d <= long.MaxValue ? (long)decimal.Truncate(d) : def;

    /// <summary>Null when the key is missing or holds no number; a fraction is cut off.</summary>
    public static int? IntOrNull(this JsonNode? o, string key)
        => Num(At(o, key)) is { } d && d >= int.MinValue && d <= int.MaxValue ? (int)decimal.Truncate(d) : null;

    public static double? DoubleOrNull(this JsonNode? o, string key)
        => Num(At(o, key)) is { } d ? (double)d : null;

    /// <summary>The objects in the array under key, skipping anything else; empty when there is
    /// no array.</summary>
    public static List<JsonObject> Arr(this JsonNode? o, string key)
        => (At(o, key) as JsonArray)?.OfType<JsonObject>().ToList() ?? [];

    public static JsonObject? Obj(this JsonNode? o, string key) => At(o, key) as JsonObject;

    /// <summary>
    /// Sets key on o. A node that already sits in another tree is copied, since a node can have
    /// only one parent.
    /// </summary>
    public static void Set(this JsonObject o, string key, JsonNode? value)
        => o[key] = value?.Parent is null ? value : value.DeepClone();

    private static JsonNode? At(JsonNode? o, string key) => o is JsonObject obj ? obj[key] : null;

    private static decimal? Num(JsonNode? n)
    {
        if (n is not JsonValue v) return null;
        var text = v.GetValueKind() switch
        {
            JsonValueKind.Number => v.ToJsonString(),
            JsonValueKind.String => v.GetValue<string>().Trim(),
            _ => null,
        };
        return decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : null;
    }
}
