using System.IO;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading;

namespace Sydavex.Core;

public sealed class OptionGroup
{
    public int Id { get; set; }
    public string Name { get; set; } = "";
    public string? NameEn { get; set; }
    public string Type { get; set; } = "single"; // single | multi
    public int Max { get; set; } = 1;
    public bool Required { get; set; }
    public string Kind { get; set; } = "options";   // options | quantities
    public bool Library { get; set; }
    public List<OptionItem> Items { get; set; } = new();
}

public sealed class Product
{
    public int Id { get; set; }
    public int CategoryId { get; set; }
    public string Name { get; set; } = "";
    public string? NameEn { get; set; }
    public string? Desc { get; set; }
    public long Price { get; set; }
    public long Compare { get; set; }
    public string? Image { get; set; }
    public bool Available { get; set; } = true;
    public bool Featured { get; set; }
    public bool Spicy { get; set; }
    public List<ComponentRef> Components { get; set; } = new(); // present for combos
    public bool Upsell { get; set; }                            // offered beside the cart as a suggestion
    public int? StockLeft { get; set; }                         // null = unlimited
    public bool Off { get; set; }                               // set off for today
    public int Max { get; set; } = 20;                          // per-line cap
    public int Prep { get; set; }                               // minutes; 0 = unknown
    public List<OptionGroup> Options { get; set; } = new();
}

public sealed class ComponentRef
{
    public int Id { get; set; }
    public int Qty { get; set; } = 1;
}

public sealed class StockItem
{
    public int Id { get; set; }
    public string Name { get; set; } = "";
    public int Left { get; set; }
}

public sealed class StockInfo
{
    public string Day { get; set; } = "";
    public string Mode { get; set; } = "plan";
    public int Warn { get; set; } = 5;
    public List<StockItem> Items { get; set; } = new();
}

public sealed class Category
{
    public int Id { get; set; }
    public string Name { get; set; } = "";
    public string? NameEn { get; set; }
    public string? Icon { get; set; }
    public string? Image { get; set; }
}

public sealed class Zone
{
    public int Id { get; set; }
    public string Name { get; set; } = "";
    public long Fee { get; set; }
    public long MinOrder { get; set; }
    public long FreeOver { get; set; }
    public int EstMinutes { get; set; }
}

public sealed class DiningTable
{
    public int Id { get; set; }
    public string Name { get; set; } = "";
    public string? NameEn { get; set; }
    public string? Area { get; set; }
    public int Seats { get; set; }
}

public sealed class Courier
{
    public int Id { get; set; }
    public string Name { get; set; } = "";
    public string? Phone { get; set; }
}

public sealed class PricingRules
{
    public int TaxPercent { get; set; }
    public int ServicePercent { get; set; }
    public long PackagingFee { get; set; }
    public string? PackagingMode { get; set; }
    public List<string>? ServiceOn { get; set; }
    public List<string>? PackagingOn { get; set; }
    public long DeliveryMinFee { get; set; }
    public bool RoutePricing { get; set; }
}

public sealed class ReceiptConfig
{
    public string Footer { get; set; } = "";
    public string NameEn { get; set; } = "";
    public string AddressEn { get; set; } = "";
    public string FooterEn { get; set; } = "";
}

public sealed class CurrencyConfig
{
    public string Code { get; set; } = "IRT";
    public int Decimals { get; set; }
    // Unit word override here; blank falls back to the currency's own unit word.
    public string Label { get; set; } = "";
}

public sealed class KioskConfig
{
    public string Welcome { get; set; } = "";
    public bool DineIn { get; set; } = true;
    public bool Pickup { get; set; } = true;
    public int IdleSecs { get; set; } = 90;
}

public sealed class FlowConfig
{
    public string Payment { get; set; } = "postpay"; // prepay | postpay
    public bool Pager { get; set; }
    public int CloseMinutes { get; set; } = 60;
}

public sealed class CatalogResponse : ApiResult
{
    public List<Category> Categories { get; set; } = new();
    public List<Product> Products { get; set; } = new();
    public List<Zone> Zones { get; set; } = new();
    public List<DiningTable> Tables { get; set; } = new();
    public List<Courier> Couriers { get; set; } = new();
    public PricingRules Pricing { get; set; } = new();
    public ReceiptConfig Receipt { get; set; } = new();
    public CurrencyConfig Currency { get; set; } = new();
    public KioskConfig Kiosk { get; set; } = new();
    public FlowConfig Flow { get; set; } = new();
    public StockInfo Stock { get; set; } = new();
    public string CatalogVersion { get; set; } = "";
}

public static class Catalog
{
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(30) };
    public static CatalogResponse Current { get; private set; } = new();
    public static event Action? Updated;

    public static string ImageDir => Path.Combine(AppPaths.Data, "img");

    public static void LoadCached()
    {
        var raw = LocalDb.Get("catalog");
        if (raw == null) return;
        try
        {
            // A cache that fails to parse is treated as no catalog at all rather than stopping
            // startup; the next Refresh replaces it.
            Current = JsonSerializer.Deserialize(raw, AppJson.Default.CatalogResponse) ?? new();
        }
        catch (JsonException) { Current = new(); }
    }

    public static async Task<bool> Refresh()
    {
        try
        {
            // Only OfflineException is caught here; any other failure from the fetch, the store or
            // the save propagates to the caller, and Current may already hold the new catalog by
            // then.
            var c = await Api.Get("/bootstrap", AppJson.Default.CatalogResponse);
            Current = c;
            // Stored before the event fires, so a handler that reads the cache sees the same
            // catalog as Current.
            LocalDb.Set("catalog", JsonSerializer.Serialize(c, AppJson.Default.CatalogResponse));
            LocalSettings.Current.CatalogVersion = c.CatalogVersion;
            LocalSettings.Current.Save();
            Updated?.Invoke();
            // Not awaited: Refresh returns as soon as the catalog is stored, and images arrive
            // later through LocalImage falling back to the remote URL.
            _ = CacheImages(c);
            return true;
        }
        catch (OfflineException) { return false; }
    }

    /// <summary>
    /// Linear scan on every call; a missing id gives null, which the English lookups below turn
    /// into "no English".
    /// </summary>
    public static Product? Product(int id) => Current.Products.FirstOrDefault(p => p.Id == id);

    // Other components raise Updated through here so Catalog stays the single source of the event.
    internal static void Changed() => Updated?.Invoke();

    // Jobs carry English for receipts when anything in the catalog has any.
    public static bool EnglishReceipts => Loc.Lang != "en"
        && Current.Products.Any(p => !string.IsNullOrEmpty(p.NameEn));

    // English names live beside the Persian text, not in it, so the language decides
    // rather than the string itself. With no English on record the Persian name is kept.
    public static string Local(string name, string? nameEn, bool? english = null)
        => (english ?? Loc.Lang == "en") && !string.IsNullOrEmpty(nameEn) ? nameEn : name;

    public static string LineName(OrderLineItem it, bool? english = null)
        => Local(it.Name, ProductNameEn(it.ProductId), english);

    // Lines store the option labels as text; mapped back through the product's own
    // group ids these come out English, and anything left over keeps the Persian
    // rather than guessing at a wording nobody wrote down.
    public static string LineOptions(OrderLineItem it, bool? english = null)
    {
        // Outside English the stored text is returned as it was written on the line, so it never
        // goes through the per-option lookup.
        if (!(english ?? Loc.Lang == "en")) return it.OptionsText;
        return string.Join(", ", it.Options.Select(o =>
            OptionNameEn(it.ProductId, o.ItemId, o.Name) ?? o.Name));
    }

    public static string? ProductNameEn(int? productId)
    {
        // Lines with no product id (free-typed items) have nothing to map back to.
        if (productId is not { } id) return null;
        var n = Product(id)?.NameEn;
        return n is { Length: > 0 } ? n : null;
    }

    public static string? OptionNameEn(int? productId, int itemId, string name)
    {
        if (productId is not { } id || Product(id) is not { } p) return null;
        var items = p.Options.SelectMany(g => g.Items);
        // The item id wins when positive; zero or less means the line kept only a label, so the
        // match falls back to the exact Persian name, taking the first item in any group that has
        // it.
        var hit = (itemId > 0 ? items.FirstOrDefault(i => i.Id == itemId) : null)
                  ?? items.FirstOrDefault(i => i.Name == name);
        return hit?.NameEn is { Length: > 0 } n ? n : null;
    }

    // Local copy if cached, otherwise the absolute URL. Tiles render this.
    public static string? LocalImage(string? url)
    {
        if (string.IsNullOrEmpty(url)) return null;
        if (!Uri.TryCreate(url, UriKind.Absolute, out _)) return Reachable(url);
        var p = CacheFile(url);
        return File.Exists(p) ? p : Reachable(url);
    }

    // Cached under the URL's own extension; WebP is fetched converted, so it lands as .jpg.
    private static string CacheFile(string url)
    {
        // Throws UriFormatException on a relative or malformed URL; CacheImages catches that per
        // image, and LocalImage checks for it before calling.
        var ext = Path.GetExtension(new Uri(url).AbsolutePath).ToLowerInvariant();
        // Sixteen hex characters of SHA-1 of the full URL, so the same image under a different
        // query string is cached twice. A URL with no extension gets a file with none.
        return Path.Combine(ImageDir, Hash(url) + (ext == ".webp" ? ".jpg" : ext));
    }

    // Uploads are fetched from the configured base URL; WebP goes through the API's own
    // /media/jpg, which converts it and also resizes instead of shipping full camera files.
    public static string? Reachable(string url)
    {
        var baseUrl = LocalSettings.Current.BaseUrl;
        // With no base URL, a relative URL or a path outside /uploads/, the URL is used exactly as
        // given.
        if (baseUrl == "" || !Uri.TryCreate(url, UriKind.Absolute, out var u)
            || !u.AbsolutePath.StartsWith("/uploads/", StringComparison.Ordinal)) return url;
        // Unescaped first so EscapeDataString below does not double-encode; e.g.
        // "/uploads/a%20b.webp" becomes p=a%20b.webp.
        var rel = Uri.UnescapeDataString(u.AbsolutePath["/uploads/".Length..]);
        return rel.EndsWith(".webp", StringComparison.OrdinalIgnoreCase)
            ? baseUrl + "/media/jpg?w=480&p=" + Uri.EscapeDataString(rel)
            : baseUrl + u.PathAndQuery;
    }

    // Download in the background; tiles fall back to remote until this lands.
    private static async Task CacheImages(CatalogResponse c)
    {
        Directory.CreateDirectory(ImageDir);
        // Null images are dropped by OfType; duplicates shared between products and categories
        // download once.
        var urls = c.Products.Select(p => p.Image).Concat(c.Categories.Select(x => x.Image))
            .OfType<string>().Distinct();
        foreach (var url in urls)
        {
            try
            {
                var file = CacheFile(url);
                // An existing file is never refetched, so a changed image under the same URL keeps
                // its old copy.
                if (File.Exists(file)) continue;
                var bytes = await Http.GetByteArrayAsync(Reachable(url));
                // atomic: a half-written file must not be mistaken for a cache hit
                await File.WriteAllBytesAsync(file + ".tmp", bytes);
                File.Move(file + ".tmp", file, overwrite: true);
            }
            catch (Exception ex) { Log.Write("image cache: " + ex.Message); }
        }
    }

    private static string Hash(string s)
        => Convert.ToHexStringLower(SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(s)))[..16];
}
