/*
 * Turns either a local order or a server order-detail JSON into one print-ready ReceiptData
 * snapshot. The local path copies the order's stored money figures and computed line totals, while
 * the server path reads the header from "order" and the lines from "items", defaulting anything
 * missing. Both paths feed the lines' product ids to OrderFlow.PrepMinutes and resolve the
 * language through UseEnglish, so a reprint of a synced order prints the same sections as a fresh
 * local one.
 */
using System.Text.Json.Nodes;

namespace Sydavex.Core;

/// <summary>
/// Options built from server JSON always get ItemId 0, because only the option name is read there.
/// </summary>
public sealed record ReceiptOption(int ItemId, string Name);

public sealed class ReceiptLine
{
    /// <summary>
    /// Structured form of the options; Options below holds the same names already joined as display
    /// text.
    /// </summary>
    public List<ReceiptOption> OptionList { get; init; } = new();
    public int? ProductId { get; init; }
    public string Name { get; init; } = "";
    public int Qty { get; init; }
    public string? Options { get; init; }
    public string? Note { get; init; }
    public long Total { get; init; }
}

/// <summary>Everything a slip prints: a local order, or one fetched from the server for a
/// reprint of something already synced.</summary>
public sealed class ReceiptData
{
    public List<ReceiptLine> Lines { get; init; } = new();
    public string Code { get; init; } = "";
    public string Channel { get; init; } = "pos";
    public string Type { get; init; } = "dine_in";
    /// <summary>
    /// This default is the clock at construction, and the local path also falls back to it when the
    /// stored stamp does not parse.
    /// </summary>
    public DateTime At { get; init; } = AppClock.Now;
    public List<string> PayMethods { get; init; } = new();
    public int? Ticket { get; init; }
    public string? Table { get; init; }
    public string? Customer { get; init; }
    public string? Phone { get; init; }
    public string? Address { get; init; }
    public string? Note { get; init; }
    public long Subtotal { get; init; }
    public long Discount { get; init; }
    public long Packaging { get; init; }
    public long Tax { get; init; }
    public long Service { get; init; }
    public long Delivery { get; init; }
    public long Total { get; init; }
    /// <summary>
    /// On the server path this equals Total whenever payment_status is "paid", even if paid_amount
    /// is 0 or absent.
    /// </summary>
    public long Paid { get; init; }
    public int PrepMinutes { get; init; }
    public bool English { get; init; }

    /// <summary>
    /// The catalog flag gates everything: with Catalog.EnglishReceipts false the result is false
    /// whatever is passed. With it true, a null argument defers to the saved ReceiptEnglish
    /// setting.
    /// </summary>
    private static bool UseEnglish(bool? english) =>
        // Without an explicit choice the saved checkbox decides; English needs the catalog to allow it.
        Catalog.EnglishReceipts && (english ?? LocalSettings.Current.ReceiptEnglish);

    /// <param name="english">
    /// Explicit locale wins, then the order's own bit, then the saved setting.
    /// </param>
    public static ReceiptData From(PosOrder o, bool? english = null) => new()
    {
        PrepMinutes = OrderFlow.PrepMinutes(o.Items.Select(i => i.ProductId)),
        English = UseEnglish(english ?? o.EnglishReceipt),
        Code = PosStore.ServerCode(o) ?? o.Uuid[..8].ToUpperInvariant(),
        Ticket = o.TicketNo,
        Channel = o.Channel,
        Type = o.Type,
        Table = o.TableName,
        At = Fmt.ParseServer(o.CreatedAt) is var t && t != DateTime.MinValue ? t : AppClock.Now,
        Customer = o.CustomerName,
        Phone = o.CustomerPhone,
        Address = o.AddressText,
        Note = o.Note,
        Lines = o.Items.Select(i => new ReceiptLine
        {
            ProductId = i.ProductId,
            Name = i.Name,
            Qty = i.Qty,
            Options = i.OptionsText,
            OptionList = i.Options.Select(x => new ReceiptOption(x.ItemId, x.Name)).ToList(),
            Note = i.Note,
            Total = i.LineTotal,
        }).ToList(),
        Subtotal = o.Subtotal,
        Discount = o.Discount,
        Packaging = o.Packaging,
        Tax = o.Tax,
        Service = o.Service,
        Delivery = o.Delivery,
        Total = o.Total,
        Paid = o.Paid,
        PayMethods = o.Payments.Select(p => p.Method).ToList(),
    };

    /// <summary>From a server order detail — the shape matches the local store's fields.</summary>
    public static ReceiptData From(JsonObject detail, bool? english = null)
    {
        // A missing or non-object "order" becomes an empty object, so every header amount reads as
        // 0 and every header text as null instead of throwing.
        var h = detail["order"] as JsonObject ?? new JsonObject();
        var lines = new List<ReceiptLine>();
        // Collected in the same loop as the lines, so the prep estimate covers exactly the item
        // rows that were kept.
        var prepIds = new List<int?>();
        foreach (var n in detail["items"]?.AsArray() ?? new JsonArray())
        {
            // Non-object entries are skipped, so there can be fewer lines than array entries.
            if (n is not JsonObject x) continue;
            prepIds.Add(J.IntOrNull(x, "product_id"));
            lines.Add(new ReceiptLine
            {
                ProductId = J.IntOrNull(x, "product_id"),
                Name = AStr(x, "name") ?? "",
                Qty = (int)AInt(x, "qty"),
                Options = AStr(x, "options"),
                OptionList = (x["options_json"] as JsonArray ?? new JsonArray()).OfType<JsonObject>()
                    .Select(o => new ReceiptOption(0, J.S(o, "name", ""))).ToList(),
                Note = AStr(x, "note"),
                Total = AInt(x, "line_total"),
            });
        }
        // Absent fields get the defaults channel "online", type "delivery" and payment method
        // "online"; a server order therefore lists exactly one pay method.
        return new ReceiptData
        {
            PrepMinutes = OrderFlow.PrepMinutes(prepIds),
            English = UseEnglish(english),
            Code = AStr(h, "code") ?? "",
            Ticket = J.IntOrNull(h, "ticket_no"),
            Channel = AStr(h, "channel") ?? "online",
            Type = AStr(h, "type") ?? "delivery",
            Table = AStr(h, "table_name"), At = Fmt.ParseServer(AStr(h, "created_at")),
            Customer = AStr(h, "customer"), Phone = AStr(h, "phone"),
            Address = AStr(h, "address"), Note = AStr(h, "note"),
            Lines = lines,
            Subtotal = AInt(h, "subtotal"), Discount = AInt(h, "discount"),
            Packaging = AInt(h, "packaging"), Tax = AInt(h, "tax"),
            Service = AInt(h, "service"), Delivery = AInt(h, "delivery"), Total = AInt(h, "total"),
            Paid = AStr(h, "payment_status") == "paid" ? AInt(h, "total") : AInt(h, "paid_amount"),
            PayMethods = new List<string> { AStr(h, "payment_method") ?? "online" },
        };
    }

    /// <summary>
    /// A missing key gives 0 through J.L's default.
    /// </summary>
    private static long AInt(JsonObject x, string k) => J.L(x, k, 0);
    /// <summary>
    /// Empty text is treated like a missing key, so blank fields also fall through to the "??
    /// default" fallbacks above.
    /// </summary>
    private static string? AStr(JsonObject x, string k) { var s = J.S(x[k]); return s is { Length: > 0 } ? s : null; }
}
