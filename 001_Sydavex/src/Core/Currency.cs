using System.Text.Json.Nodes;

namespace Sydavex.Core;

// The catalog of currencies the picker offers, read from the embedded i18n.currencies.json.
public static class Currency
{
    private static List<Info>? _all;
    /// <summary>
    /// Loaded on first use and kept for the process; not locked, so two threads arriving together
    /// may each parse the file once.
    /// </summary>
    public static IReadOnlyList<Info> All => _all ??= Load();

    // Read from the assembly's resources, not from the working directory.
    private static List<Info> Load()
    {
        using var s = System.Reflection.Assembly.GetExecutingAssembly()
            .GetManifestResourceStream("i18n.currencies.json");
        var list = new List<Info>();
        // A missing resource or a file without a "list" array gives an empty list, so Current
        // falls through to the built-in IRT.
        if (s == null || JsonNode.Parse(s)?["list"] is not JsonArray arr) return list;
        foreach (var node in arr)
        {
            if (node is not JsonObject o) continue;
            var names = new Dictionary<string, string>();
            foreach (var lang in new[] { "fa", "ar", "en", "tr" })
            {
                var t = o[lang]?.GetValue<string>();
                if (t != null) names[lang] = t;
            }
            var units = new Dictionary<string, string>();
            if (o["unit"] is JsonObject u)
                foreach (var kv in u) units[kv.Key] = kv.Value?.GetValue<string>() ?? "";
            list.Add(new Info(
                o["code"]!.GetValue<string>(),
                o["d"]?.GetValue<int>() ?? 0,
                o["group"]?.GetValue<string>() ?? "",
                o["iran"]?.GetValue<bool>() ?? false,
                o["sym"]?.GetValue<string>(),
                names, units));
        }
        return list;
    }

    public static Info? Find(string code) => All.FirstOrDefault(c => c.Code == code);

    // The shop's chosen currency, with IRT standing in when the code is unknown to this
    // build - an out-of-date client must keep showing a toman, not crash on a lookup.
    public static Info Current =>
        Find(Catalog.Current.Currency.Code) ?? Find("IRT")
        ?? new Info("IRT", 0, "iran", true, null, new(), new());

    public static int Decimals => Current.Decimals;
    public static long Scale => Pow10(Current.Decimals);
    public static bool Iranian => Current.Iranian;

    /// <summary>
    /// Plain loop without overflow checks; beyond 18 decimals a long wraps. Decimals 2 gives 100, 0
    /// gives 1.
    /// </summary>
    public static long Pow10(int d) { long r = 1; for (int i = 0; i < d; i++) r *= 10; return r; }

    public static string Name(Info c)
        => c.Names.TryGetValue(Loc.Lang, out var n) ? n : c.Names.GetValueOrDefault("en", c.Code);

    // The word worn into labels. The shop's own setting wins outright; then the currency's
    // unit word for the language, then its symbol, then its code. Mark is set for the last two.
    public static (string Text, bool Mark) Unit(string? lang = null)
    {
        lang ??= Loc.Lang;
        // Label is trimmed, so spaces alone count as blank and fall through to the currency's unit
        // word.
        var over = Catalog.Current.Currency.Label.Trim();
        if (over.Length > 0) return (over, false);
        var c = Current;
        return c.Units.TryGetValue(lang, out var u) && u.Length > 0
            ? (u, false)
            : !string.IsNullOrEmpty(c.Symbol) ? (c.Symbol, true) : (c.Code, true);
    }

    // Names is what Name() draws from, so a language missing here falls back to English,
    // then to the code.
    public sealed record Info(string Code, int Decimals, string Group, bool Iranian,
        string? Symbol, Dictionary<string, string> Names, Dictionary<string, string> Units);
}
