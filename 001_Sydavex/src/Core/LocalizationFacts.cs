using System.Text;
using System.Text.Json.Nodes;

namespace Sydavex.Core;

// The English facts that English receipts and kitchen tickets print: the shop's name and address
// in Latin script (site_name_en, address_en). When the shop's own text is already Latin, it is
// its English fact as well, so it needn't be typed twice. A settings form hands the derived facts
// over before it saves (Apply) and they are written after its own fields (AfterSave): a fact the
// form holds is the user's, and a derived one only fills a fact left empty, or, in an English UI
// where the form doesn't ask for it, one this save didn't touch.
public static class LocalizationFacts
{
    private static readonly Dictionary<string, string> Derived = [];
    private static JsonObject _before = [];
    private static string _section = "";

    public static async Task Apply(string section, IEnumerable<(string Key, string Value)> facts)
    {
        Derived.Clear();
        _section = section;
        foreach (var (key, value) in facts)
            if (Latin(value) is { } latin) Derived[key] = latin;
        _before = Derived.Count == 0 ? [] : await Values() ?? [];
    }

    public static async Task AfterSave()
    {
        if (Derived.Count == 0 || await Values() is not { } now) return;
        var body = new JsonObject();
        foreach (var (key, value) in Derived)
        {
            var stored = J.S(now, key) ?? "";
            var untouched = stored == (J.S(_before, key) ?? "");
            // The English settings form asks for every fact but the English shop name.
            if (stored != value && (stored.Trim() == "" || Loc.Lang == "en" && untouched && key == "site_name_en")) body[key] = value;
        }
        Derived.Clear();
        if (body.Count == 0) return;
        try
        {
            await Api.Raw(HttpMethod.Post, "/settings", body);
            Log.Write($"facts {_section}: " + string.Join(", ", body.Select(p => p.Key)));
        }
        catch (Exception e) when (e is ApiException or OfflineException) { Log.Write("facts: " + e.Message); }
    }

    /// <summary>The server's settings values, or null when they can't be read now.</summary>
    private static async Task<JsonObject?> Values()
    {
        try { return (await Api.Raw(HttpMethod.Get, "/settings"))["values"] as JsonObject; }
        catch (Exception e) when (e is ApiException or OfflineException) { Log.Write("facts: " + e.Message); return null; }
    }

    /// <summary>
    /// The text as Latin-script English, or null when it holds letters of another script. Digits
    /// of any script become ASCII and the Arabic comma and semicolon become "," and ";".
    /// </summary>
    internal static string? Latin(string text)
    {
        var b = new StringBuilder(text.Length);
        foreach (var c in text.Trim())
        {
            if (char.IsLetter(c) && c > '\u024F') return null;
            b.Append(c switch
            {
                '،' => ",",
                '؛' => ";",
                _ when char.IsDigit(c) => ((char)('0' + (int)char.GetNumericValue(c))).ToString(),
                _ => c.ToString(),
            });
        }
        return b.Length == 0 ? null : b.ToString();
    }
}
