using System.Globalization;
using System.Text.Json;
using Microsoft.UI.Xaml;

namespace Sydavex.Core;

/// <summary>
/// The app's strings in Persian and English, read from the embedded tables i18n.fa.json and
/// i18n.en.json (flat key → text, with {0}-style places for T's arguments). The language is the
/// one saved in the settings until Set picks another; Use switches it for one piece of work only
/// (an English receipt on a Persian till).
/// </summary>
public static class Loc
{
    public static string[] Languages { get; } = ["fa", "en"];

    private static readonly Dictionary<string, Dictionary<string, string>> Tables = [];
    private static readonly AsyncLocal<string?> Scoped = new();
    private static string? _lang;

    /// <summary>Raised by Set, so the screens can rebuild in the new language.</summary>
    public static event Action? Changed;

    public static string Lang => Scoped.Value ?? _lang ?? Known(LocalSettings.Current.Language);

    public static bool IsRtl => Lang == "fa";

    public static FlowDirection Flow => IsRtl ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;

    /// <summary>Each language's name in itself, as the pickers list it.</summary>
    public static string LanguageName(string code) => code switch
    {
        "fa" => "فارسی",
        "en" => "English",
        _ => code,
    };

    /// <summary>Switches the app's language; the caller saves the choice in the settings.</summary>
    public static void Set(string code)
    {
        _lang = Known(code);
        Changed?.Invoke();
    }

    /// <summary>
    /// Switches the language on this thread and the work it awaits until the scope is disposed;
    /// other threads and the screens keep theirs.
    /// </summary>
    public static IDisposable Use(string code)
    {
        var before = Scoped.Value;
        Scoped.Value = Known(code);
        return new Scope(before);
    }

    /// <summary>
    /// The text for key in the current language, else the other language's text, else the key
    /// itself. Numbers among the arguments are written as Fmt.Number writes them.
    /// </summary>
    public static string T(string key, params object?[] args)
    {
        var lang = Lang;
        var text = Table(lang).GetValueOrDefault(key)
                   ?? Languages.Where(l => l != lang).Select(l => Table(l).GetValueOrDefault(key)).FirstOrDefault(t => t != null)
                   ?? key;
        if (args.Length == 0) return text;
        var shown = args.Select(a => a is int or long ? Fmt.Number(Convert.ToInt64(a, CultureInfo.InvariantCulture)) : a).ToArray();
        try { return string.Format(CultureInfo.InvariantCulture, text, shown); }
        catch (FormatException) { return text; }
    }

    private static string Known(string? code) => Languages.Contains(code) ? code! : Languages[0];

    private static Dictionary<string, string> Table(string lang)
    {
        lock (Tables)
        {
            if (Tables.TryGetValue(lang, out var t)) return t;
            using var s = typeof(Loc).Assembly.GetManifestResourceStream($"i18n.{lang}.json");
            try { t = s == null ? null : JsonSerializer.Deserialize(s, AppJson.Default.DictionaryStringString); }
            catch (JsonException ex) { Log.Write($"strings {lang}: {ex.Message}"); }
            return Tables[lang] = t ?? [];
        }
    }

    private sealed class Scope(string? before) : IDisposable
    {
        public void Dispose() => Scoped.Value = before;
    }
}
