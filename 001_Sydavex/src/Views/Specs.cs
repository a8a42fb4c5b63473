/*
 * Declares, per resource key, how a list page loads rows, renders columns with tones, builds its
 * edit form and which endpoints and row actions it offers. Get builds a fresh ResourceSpec on
 * every call, and most Load delegates go through List, which issues a GET and pulls one named
 * array out of the JSON reply. Some specs attach extra dialogs instead of plain forms: discount
 * usages, the cashback settings block and the courier auto-assign settings. Those dialogs fetch
 * their own data, show a form and post the edited values back. The address review spec is the only
 * code that writes the shared map center field, which its row dialogs then read.
 */
using System.Text.Json.Nodes;
using Microsoft.UI.Xaml.Controls;
using Sydavex.Core;

namespace Sydavex.Views;

// Declarations for the resources that need a list with columns and a form, one declaration
// per resource.
public static class Specs
{
    /// <summary>
    /// Map center sent with the most recent address review load, handed to every
    /// AddressMapDialog.Show call. It stays null until that spec has loaded once, and it becomes
    /// null again when a reply has no "map_center" array.
    /// </summary>
    static JsonArray? _reviewCenter;

    /// <summary>
    /// Unknown keys yield null. Because a new spec is built each time, values read while building
    /// it are current as of this call, such as the product category choices taken from
    /// Catalog.Current.
    /// </summary>
    public static ResourceSpec? Get(string key) => key switch
    {
        "discounts" => Discounts(),
        "zones" => Zones(),
        "couriers" => Couriers(),
        "staff" => Staff(),
        "devices" => Devices(),
        "reviews" => Reviews(),
        "messages" => Messages(),
        "customers" => Customers(),
        "address_review" => AddressReview(),
        "activity" => Activity(),
        "products" => Products(),
        _ => null,
    };

    /// <summary>
    /// Shared loader: a GET on path with the optional query, then J.Arr takes the array stored
    /// under key in the reply. It adds no error handling, so a failed request reaches whoever
    /// awaited the Load or the dialog that called it.
    /// </summary>
    static async Task<List<JsonObject>> List(string path, string key, IDictionary<string, string>? q = null)
        => J.Arr(await Api.Raw(HttpMethod.Get, path, null, q), key);

    /// <summary>
    /// Reads the field as a long and formats it as money, so columns can pass a row and a key
    /// directly.
    /// </summary>
    static string Money(JsonObject r, string k) => Fmt.Money(J.L(r, k));
    /// <summary>
    /// Tone for status columns: "Ok" when is_active is true, otherwise "Bad". These strings share
    /// one vocabulary with the "Warn" and "Brand" tones used by other columns.
    /// </summary>
    static string Active(JsonObject r) => J.B(r, "is_active") ? "Ok" : "Bad";
    /// <summary>
    /// Localized label for the same flag, so the text and the tone of a status cell always agree.
    /// </summary>
    static string ActiveText(JsonObject r) => Loc.T(J.B(r, "is_active") ? "form.active" : "form.inactive");
    /// <summary>
    /// Date-and-time cell text for a server timestamp, used where the time of day matters, such as
    /// usages and the activity log.
    /// </summary>
    static string When(JsonObject r, string k)
    {
        // ParseServer's DateTime.MinValue result is taken to mean there is no usable date.
        var dt = Fmt.ParseServer(J.S(r, k));
        // A missing or unparseable timestamp shows as a dash instead of the year-one date.
        return dt == DateTime.MinValue ? "—" : Fmt.Date(dt, withTime: true);
    }
    /// <summary>
    /// Same as When but without the time. This is for columns where the day is enough, such as
    /// discount ends, last login and last seen.
    /// </summary>
    static string Date(JsonObject r, string k)
    {
        // The same MinValue check as When applies here.
        var dt = Fmt.ParseServer(J.S(r, k));
        // Only the withTime flag separates this from When.
        return dt == DateTime.MinValue ? "—" : Fmt.Date(dt);
    }

    // ---- Discounts --------------------------------------------------------
    static ResourceSpec Discounts() => new()
    {
        TitleKey = "nav.discounts", SubtitleKey = "disc.subtitle",
        Load = _ => List("/discounts", "codes"),
        Columns =
        [
            new("disc.code", r => J.S(r, "code"), 150, Strong: true),
            new("disc.title_col", r => J.S(r, "title")),
            new("disc.value", r => J.S(r, "type") == "percent" ? Fmt.Number(J.L(r, "value")) + "٪" : Money(r, "value"), 130),
            new("disc.usage", r => Fmt.Number(J.L(r, "used_count")) + (J.L(r, "usage_limit") > 0 ? " / " + Fmt.Number(J.L(r, "usage_limit")) : ""), 110),
            new("disc.ends", r => Date(r, "ends_at"), 130),
            new("form.status", ActiveText, 110, Tone: Active),
        ],
        Form =
        [
            new("code", "disc.code", FieldKind.Text, null, Required: true),
            new("title", "disc.title_col", FieldKind.Text),
            new("type", "disc.type", FieldKind.Choice, Forms.Choices("disc.type.", "percent", "fixed")),
            new("value", "disc.value", FieldKind.Number, null, Required: true),
            new("max_discount", "disc.max", FieldKind.Money, null, HintKey: "disc.max_hint"),
            new("min_order", "disc.min_order", FieldKind.Money),
            new("usage_limit", "disc.limit", FieldKind.Number, null, HintKey: "disc.zero_unlimited"),
            new("usage_limit_per_user", "disc.limit_user", FieldKind.Number),
            new("starts_at", "disc.starts", FieldKind.Date),
            new("ends_at", "disc.ends", FieldKind.Date),
            new("customer_phone", "disc.customer", FieldKind.Phone, null, false, "disc.customer_hint", true),
            new("first_order_only", "disc.first_only", FieldKind.Bool),
            new("is_active", "form.active", FieldKind.Bool),
        ],
        BeforeSave = (row, v) =>
        {
            // applies_to is not among the form fields, so it is carried over from the edited row.
            // Passing "all" as the J.S fallback covers a new record, where row is null.
            v["applies_to"] = J.S(row, "applies_to", "all");
            // applies_ids is read as text. With no row, or no such node, ids stays null and the
            // key is not added to the saved values.
            var ids = row?["applies_ids"] is { } node ? J.S(node) : null;
            // Only text that starts with '[' is sent, and it is sent as a parsed JSON array. For
            // example, "[3,7]" becomes a real array of 3 and 7, while an empty or non-array string
            // leaves applies_ids out of v entirely.
            if (ids != null && ids.StartsWith('['))
                v["applies_ids"] = JsonNode.Parse(ids);
            // The same values object is returned with applies_to and possibly applies_ids added,
            // so whatever the form produced goes out together with them.
            return v;
        },
        SaveEndpoint = "/discounts",
        DeleteEndpoint = r => $"/discounts/{J.I(r, "id")}/delete",
        DeleteLabel = r => J.S(r, "code"),
        HeaderAction = ("cb.title", Cashback),
        Actions = [new("disc.usages", r => J.L(r, "used_count") > 0, Usages)],
    };

    /// <summary>
    /// Read-only list of the orders that used one discount code. The Actions entry offers it only
    /// on rows where used_count is above zero.
    /// </summary>
    static async Task Usages(ResourcePage page, JsonObject code)
    {
        // This fetch has no try/catch. Any request failure comes out of this method to the code
        // running the action.
        var rows = await List($"/discounts/{J.I(code, "id")}/usages", "usages");
        // MinWidth keeps the dialog wide enough for a line of four joined values.
        var panel = new StackPanel { Spacing = 6, MinWidth = 520 };
        // An empty reply shows a single caption, so the dialog never appears blank.
        if (rows.Count == 0) panel.Children.Add(Dialogs.Caption(Loc.T("disc.usages_none")));
        // One line per usage: order code, phone, amount and time, joined by a spaced middle dot. A
        // missing order code or phone shows as a dash.
        foreach (var row in rows)
            panel.Children.Add(new TextBlock
            {
                Text = string.Join("  ·  ", Fmt.Digits(J.S(row, "order_code", "—")),
                    Fmt.Digits(J.S(row, "phone", "—")), Fmt.Money(J.L(row, "amount"), true), When(row, "created_at")),
            });
        // The height cap makes long usage lists scroll inside the dialog instead of growing it.
        var scroll = new ScrollViewer { Content = panel, MaxHeight = 460 };
        // The dialog title carries the discount code, and only a close button label is supplied.
        await Dialogs.Make(page.XamlRoot, Loc.T("disc.usages") + "  ·  " + J.S(code, "code"),
            scroll, "", close: Loc.T("common.close")).ShowAsync();
    }

    // Cashback is one setting block surfaced from the Discounts header.
    static async Task Cashback(ResourcePage page)
    {
        // Cashback settings live in their own block, read with a separate GET rather than through
        // the resource list.
        JsonObject raw;
        // A request failure is shown on the page and the method returns before any form opens.
        try { raw = await Api.Raw(HttpMethod.Get, "/discounts/cashback"); }
        catch (Exception e) when (e is ApiException or OfflineException) { page.ShowError(e.Message); return; }
        // With no "cashback" object in the reply, the form opens on an empty object, so all fields
        // start without values.
        var current = raw["cashback"] as JsonObject ?? new JsonObject();
        // The stats node only feeds the dialog title. It is not edited or posted back.
        var stats = raw["stats"];
        // The title appends the issued count, used count and total amount to the block name,
        // giving a short summary above the form.
        var title = Loc.T("cb.title") + "  ·  " + Loc.T("cb.stats", J.I(stats, "issued"), J.I(stats, "used"), Fmt.Money(J.L(stats, "amount")));
        // The field keys here are the keys posted back, so renaming one changes what the server
        // receives.
        var fields = new List<Field>
        {
            new("enabled", "cb.enabled", FieldKind.Bool, HintKey: "cb.hint"),
            new("mode", "cb.mode", FieldKind.Choice, Forms.Choices("cb.mode.", "percent", "fixed")),
            new("value", "cb.value", FieldKind.Number, null, Required: true, HintKey: "cb.value_hint"),
            new("max", "cb.max", FieldKind.Money, null, HintKey: "disc.zero_unlimited"),
            new("days", "cb.days", FieldKind.Number, null, Required: true),
            new("min_order", "cb.min_order", FieldKind.Money),
            new("sms", "cb.sms", FieldKind.Multiline, HintKey: "cb.sms_hint"),
        };
        // Forms.Show fills the fields from current and returns the edited values.
        var v = await Forms.Show(page.XamlRoot, title, fields, current);
        // A null result means the form was dismissed, so nothing is posted.
        if (v is null) return;
        // The post is wrapped in try/catch so server or offline errors appear on the page instead
        // of escaping.
        try
        {
            // The edited values are posted as-is to the same path they were read from.
            var res = await Api.Raw(HttpMethod.Post, "/discounts/cashback", v);
            // A server-supplied "message" is shown when present, otherwise the localized saved
            // text.
            page.ShowInfo(J.S(res, "message", Loc.T("form.saved")));
        }
        catch (Exception e) when (e is ApiException or OfflineException) { page.ShowError(e.Message); }
    }

    // ---- Products (the menu page's products part) -----------------------------
    static ResourceSpec Products() => new()
    {
        TitleKey = "nav.food", SubtitleKey = "menu.subtitle",
        // The menu comes whole: the search is a filter over it.
        Load = async q => [.. (await List("/menu", "products")).Where(r => !q.TryGetValue("q", out var t)
            || J.S(r, "name").Contains(t, StringComparison.CurrentCultureIgnoreCase))],
        Search = true,
        Columns =
        [
            new("menu.product", r => J.S(r, "name"), Strong: true),
            new("menu.category", r => J.S(r, "category_name"), 160),
            new("menu.price", r => Money(r, "price"), 130),
            new("form.status", ActiveText, 110, Tone: Active),
        ],
        Form =
        [
            new("name", "menu.product", FieldKind.Text, null, Required: true),
            new("name_en", "menu.name_en", FieldKind.Latin),
            new("category_id", "menu.category", FieldKind.Choice,
                [.. Catalog.Current.Categories.Select(c => (c.Id.ToString(System.Globalization.CultureInfo.InvariantCulture), c.Name))], Required: true),
            new("price", "menu.price", FieldKind.Money, null, Required: true),
            new("description", "menu.description", FieldKind.Multiline),
            new("is_active", "form.active", FieldKind.Bool),
        ],
        SaveEndpoint = "/products",
        DeleteEndpoint = r => $"/products/{J.I(r, "id")}/delete",
        DeleteLabel = r => J.S(r, "name"),
    };

    // ---- Zones ------------------------------------------------------------
    static ResourceSpec Zones() => new()
    {
        TitleKey = "nav.zones",
        Load = _ => List("/zones", "zones"),
        Columns =
        [
            new("zone.name", r => J.S(r, "name"), Strong: true),
            new("zone.fee", r => Money(r, "fee"), 120),
            new("zone.min", r => Money(r, "min_order"), 120),
            new("zone.free", r => J.L(r, "free_over") > 0 ? Money(r, "free_over") : "—", 120),
            new("zone.minutes", r => Loc.T("kitchen.waiting", J.I(r, "est_minutes")), 100),
            new("form.status", ActiveText, 110, Tone: Active),
        ],
        Form =
        [
            new("name", "zone.name", FieldKind.Text, null, Required: true),
            new("name_en", "menu.name_en", FieldKind.Latin, null, HintKey: "zone.name_en_hint"),
            new("city", "zone.city", FieldKind.Text),
            new("fee", "zone.fee", FieldKind.Money),
            new("min_order", "zone.min", FieldKind.Money),
            new("free_over", "zone.free", FieldKind.Money, null, HintKey: "disc.zero_unlimited"),
            new("est_minutes", "zone.minutes", FieldKind.Number),
            new("sort", "form.sort", FieldKind.Number),
            new("sepidz_code", "form.sepidz", FieldKind.Text),
            new("is_active", "form.active", FieldKind.Bool),
        ],
        SaveEndpoint = "/zones",
        DeleteEndpoint = r => $"/zones/{J.I(r, "id")}/delete",
        DeleteLabel = r => J.S(r, "name"),
    };

    // ---- Couriers ---------------------------------------------------------
    static ResourceSpec Couriers() => new()
    {
        TitleKey = "nav.couriers", SubtitleKey = "courier.subtitle",
        Load = _ => List("/couriers", "couriers"),
        Columns =
        [
            new("courier.name", r => J.S(r, "name"), Strong: true),
            new("courier.phone", r => Fmt.Digits(J.S(r, "phone")), 140),
            new("courier.on_way", r => Fmt.Number(J.I(r, "on_the_way")), 90, r => J.I(r, "on_the_way") > 0 ? "Warn" : null),
            new("courier.delivered", r => Fmt.Number(J.I(r, "delivered")), 110),
            new("courier.fees", r => Money(r, "delivery_fees"), 120),
            new("courier.cash", r => Money(r, "cash_to_collect"), 140, r => J.L(r, "cash_to_collect") > 0 ? "Warn" : null),
            new("form.status", ActiveText, 100, Tone: Active),
        ],
        Form =
        [
            new("name", "courier.name", FieldKind.Text, null, Required: true),
            new("phone", "courier.phone", FieldKind.Phone, null, Required: true),
            new("is_active", "form.active", FieldKind.Bool),
        ],
        SaveEndpoint = "/couriers",
        HeaderAction = ("set.courier_auto", AutoAssign),
    };

    // Auto-assign lives in the settings; this form edits only its three keys and posts them
    // back to the settings endpoint.
    static async Task AutoAssign(ResourcePage page)
    {
        // Auto-assign values are stored among the general settings, so the whole "values" object
        // is fetched and only three of its keys are edited.
        JsonObject all;
        // A reply without a "values" object gives an empty one, and the defaults below then fill
        // every field.
        try { all = (await Api.Raw(HttpMethod.Get, "/settings"))["values"] as JsonObject ?? new(); }
        catch (Exception e) when (e is ApiException or OfflineException) { page.ShowError(e.Message); return; }
        // ??= writes only when the key is absent or null, so stored values win. The defaults are
        // strings to match how the body is posted.
        all["courier_auto_assign"] ??= "1";
        // For example, a server with no courier_max_orders setting opens the form showing 3 and
        // will save 3 unless it is changed.
        all["courier_max_orders"] ??= "3";
        // The stale threshold defaults to 180 under the same rule.
        all["courier_stale_seconds"] ??= "180";
        // This list drives both the form and the body built below, so a key added here is also
        // posted.
        var fields = new List<Field>
        {
            new("courier_auto_assign", "set.courier_auto", FieldKind.Bool, null, HintKey: "set.courier_auto_hint"),
            new("courier_max_orders", "set.courier_max", FieldKind.Number),
            new("courier_stale_seconds", "set.courier_stale", FieldKind.Number),
        };
        // The form is seeded from all the settings, but only these three fields are shown.
        var v = await Forms.Show(page.XamlRoot, Loc.T("set.courier_auto"), fields, all);
        // Cancelling posts nothing and leaves the settings untouched.
        if (v is null) return;
        // A fresh body holds only the three edited keys, so other settings from the GET are not
        // sent back.
        var body = new JsonObject();
        // Bool fields are sent as "1" or "0" and the rest as text. For example, switching
        // auto-assign off posts courier_auto_assign "0".
        foreach (var f in fields) body[f.Key] = f.Kind == FieldKind.Bool ? (J.B(v, f.Key) ? "1" : "0") : J.S(v, f.Key);
        // Errors from the settings post are reported on the page in the same way as in the
        // cashback dialog.
        try
        {
            // The three keys go to the settings endpoint, not to a courier endpoint.
            var res = await Api.Raw(HttpMethod.Post, "/settings", body);
            // A "message" from the reply takes priority over the generic saved text.
            page.ShowInfo(J.S(res, "message", Loc.T("form.saved")));
        }
        catch (Exception e) when (e is ApiException or OfflineException) { page.ShowError(e.Message); }
    }

    // ---- Staff ------------------------------------------------------------
    static ResourceSpec Staff() => new()
    {
        TitleKey = "nav.staff",
        Load = _ => List("/staff", "staff"),
        Columns =
        [
            new("staff.name", r => J.S(r, "name"), Strong: true),
            new("staff.phone", r => Fmt.Digits(J.S(r, "phone")), 140),
            new("staff.role", r => Loc.T("role." + J.S(r, "role")), 130, r => J.S(r, "role") == "owner" ? "Brand" : null),
            new("staff.last_login", r => Date(r, "last_login_at"), 130),
            new("form.status", ActiveText, 100, Tone: Active),
        ],
        Form =
        [
            new("name", "staff.name", FieldKind.Text, null, Required: true),
            new("phone", "staff.phone", FieldKind.Phone, null, Required: true),
            new("role", "staff.role", FieldKind.Choice, Forms.Choices("role.", "support", "kitchen", "manager", "courier", "owner")),
            new("email", "staff.email", FieldKind.Text),
            new("password", "staff.password", FieldKind.Password, null, false, "staff.password_hint", true),
            new("is_active", "form.active", FieldKind.Bool),
        ],
        SaveEndpoint = "/staff",
        DeleteEndpoint = r => $"/staff/{J.I(r, "id")}/delete",
        DeleteLabel = r => J.S(r, "name"),
    };

    // ---- Devices and sessions ---------------------------------------------
    static ResourceSpec Devices() => new()
    {
        TitleKey = "nav.devices", SubtitleKey = "device.subtitle",
        CanAdd = false,
        Load = _ => List("/devices", "devices"),
        Columns =
        [
            new("device.name", r => J.S(r, "name"), Strong: true),
            new("device.kind", r => Loc.T("device.kind." + J.S(r, "kind", "operator")), 140),
            new("device.user", r => J.S(r, "admin_name"), 150),
            new("device.seen", r => Date(r, "last_seen_at"), 130),
            new("device.state", r => Loc.T(!J.B(r, "approved") ? "device.pending" : J.B(r, "online") ? "conn.online" : "conn.offline"),
                130, r => !J.B(r, "approved") ? "Warn" : J.B(r, "online") ? "Ok" : null),
        ],
        Actions =
        [
            new("device.approve", r => !J.B(r, "approved") && Session.Can("staff"),
                async (_, r) => await Api.Raw(HttpMethod.Post, $"/devices/{J.I(r, "id")}/approve", new JsonObject())),
            new("device.revoke", _ => true, async (page, r) =>
            {
                // Revoke asks for confirmation first, and a declined prompt sends nothing.
                // Approve, by contrast, posts at once and is only offered for unapproved devices
                // when Session.Can("staff") holds.
                if (await Dialogs.Confirm(page.XamlRoot, Loc.T("device.revoke"), Loc.T("device.revoke_confirm", J.S(r, "name"))))
                    await Api.Raw(HttpMethod.Post, $"/devices/{J.I(r, "id")}/revoke", new JsonObject());
            }, Danger: true),
        ],
    };

    // ---- Reviews ----------------------------------------------------------
    static ResourceSpec Reviews() => new()
    {
        TitleKey = "nav.reviews", CanAdd = false,
        Filters = [("pending", "review.pending"), ("approved", "review.approved"), ("rejected", "review.rejected"), ("all", "orders.filter.all")],
        Load = q => List("/reviews", "reviews", q),
        Columns =
        [
            new("review.product", r => J.S(r, "product_name"), 200, Strong: true),
            new("review.rating", r =>
            {
                // Clamping keeps both star counts within 0 to 5, since new string rejects a
                // negative count. A rating of 7 shows five filled stars. The tone still uses the
                // raw rating, so it reads "Ok".
                var n = Math.Clamp(J.I(r, "rating"), 0, 5);
                // For example, a rating of 3 gives "★★★☆☆": three filled stars padded to five with
                // empty ones.
                return new string('★', n) + new string('☆', 5 - n);
            }, 100, r => J.I(r, "rating") >= 4 ? "Ok" : J.I(r, "rating") <= 2 ? "Bad" : "Warn"),
            new("review.comment", r => J.S(r, "comment", "—")),
            new("review.customer", r => (J.S(r, "first_name") + " " + J.S(r, "last_name")).Trim() is { Length: > 0 } n
                ? n : Fmt.Digits(J.S(r, "phone")), 150),
            new("form.status", r => Loc.T("review." + J.S(r, "status")), 110,
                r => J.S(r, "status") switch { "approved" => "Ok", "rejected" => "Bad", _ => "Warn" }),
        ],
        Actions =
        [
            new("review.approve", r => J.S(r, "status") != "approved",
                async (_, r) => await Api.Raw(HttpMethod.Post, $"/reviews/{J.I(r, "id")}/status", new JsonObject { ["status"] = "approved" })),
            new("review.reject", r => J.S(r, "status") != "rejected",
                async (_, r) => await Api.Raw(HttpMethod.Post, $"/reviews/{J.I(r, "id")}/status", new JsonObject { ["status"] = "rejected" }),
                Danger: true),
        ],
        Open = async (page, r) => await Dialogs.Confirm(page.XamlRoot, J.S(r, "product_name"), J.S(r, "comment", "—"), Loc.T("common.close")),
    };

    // ---- Messages ---------------------------------------------------------
    static ResourceSpec Messages() => new()
    {
        TitleKey = "nav.messages", CanAdd = false,
        Load = _ => List("/messages", "messages"),
        Columns =
        [
            new("msg.from", r => J.S(r, "name"), 160, Strong: true),
            new("msg.phone", r => Fmt.Digits(J.S(r, "phone")), 130),
            new("msg.subject", r => J.S(r, "subject", J.S(r, "message"))),
            new("msg.date", r => Date(r, "created_at"), 120),
            new("form.status", r => Loc.T("msg." + J.S(r, "status")), 100,
                r => J.S(r, "status") == "new" ? "Warn" : null),
        ],
        Open = async (page, r) =>
        {
            // The message is shown first. The status change waits until the dialog is closed.
            await Dialogs.Confirm(page.XamlRoot, J.S(r, "subject", J.S(r, "name")), J.S(r, "message"), Loc.T("common.close"));
            // Opening a new message counts as reading it.
            if (J.S(r, "status") == "new")
            {
                // Only "new" messages are posted as "read". Opening a message that is already read
                // or done sends nothing, and those rows are not reloaded.
                await Api.Raw(HttpMethod.Post, $"/messages/{J.I(r, "id")}", new JsonObject { ["status"] = "read" });
                // The reload refreshes the row so its status text and Warn tone no longer show it
                // as new.
                await page.Reload();
            }
        },
        Actions =
        [
            new("msg.done", r => J.S(r, "status") != "done",
                async (_, r) => await Api.Raw(HttpMethod.Post, $"/messages/{J.I(r, "id")}", new JsonObject { ["status"] = "done" })),
        ],
    };

    // ---- Customers --------------------------------------------------------
    static ResourceSpec Customers() => new()
    {
        TitleKey = "nav.customers", CanAdd = false, Search = true,
        Filters = [("", "orders.filter.all"), ("blocked", "cust.blocked")],
        FilterParam = "state",
        Load = q => List("/customers", "customers", q),
        Paged = ("/customers", "customers"),
        Columns =
        [
            new("cust.name", r => (J.S(r, "first_name") + " " + J.S(r, "last_name")).Trim() is { Length: > 0 } n ? n : "—",
                170, Strong: true),
            new("cust.phone", r => Fmt.Digits(J.S(r, "phone")), 120),
            new("cust.address", r => J.S(r, "address") is { Length: > 0 } a ? a : "—"),
            new("cust.geo", r => J.I(r, "geo_review") > 0 ? Loc.T("cust.geo_check") : "",
                100, r => J.I(r, "geo_review") > 0 ? "Warn" : null),
            new("cust.orders", r => Fmt.Number(J.I(r, "orders_count")), 64),
            new("cust.spent", r => Money(r, "total_spent"), 110),
            new("form.status", r => Loc.T(J.S(r, "status") == "blocked" ? "cust.blocked" : "form.active"),
                80, r => J.S(r, "status") == "blocked" ? "Bad" : null),
        ],
        Open = CustomerDialogs.Open,
        HeaderAction = ("cust.import", CustomerImportDialog.Run),
    };

    // ---- Address review ---------------------------------------------------
    static ResourceSpec AddressReview() => new()
    {
        TitleKey = "nav.address_review", SubtitleKey = "addrrev.subtitle",
        CanAdd = false,
        Filters = [("review", "addrrev.review"), ("failed", "addrrev.failed")],
        FilterParam = "state",
        Load = async q =>
        {
            // q carries the page's query values, including the chosen state filter. The raw reply
            // is kept because it holds more than the row array.
            var raw = await Api.Raw(HttpMethod.Get, "/addresses/review", null, q);
            // The center is overwritten on every load, including with null. The Open and on_map
            // dialogs that follow always use the latest reply's value.
            _reviewCenter = raw["map_center"] as JsonArray;
            // Rows come from "addresses" in the same reply that supplied the map center.
            return J.Arr(raw, "addresses");
        },
        Columns =
        [
            new("cust.name", r => J.S(r, "customer") is { Length: > 0 } n ? n : "—", 150, Strong: true),
            new("cust.phone", r => Fmt.Digits(J.S(r, "phone")), 120),
            new("cust.address", r => J.S(r, "text")),
            new("cust.geo", r => AddressMapDialog.StatusText(r), 190,
                r => J.S(r, "geo_status") == "failed" ? "Bad" : "Warn"),
            new("cust.orders", r => Fmt.Number(J.I(r, "orders_count")), 64),
        ],
        Open = async (page, r) =>
        {
            // The list reloads only when the map dialog returns a result. A dialog closed with
            // null leaves the rows as they were. The on_map action reloads anyway, as every row
            // action does through ResourcePage.Run.
            if (await AddressMapDialog.Show(page.XamlRoot, r, _reviewCenter) is not null)
                await page.Reload();
        },
        Actions =
        [
            new("addrrev.on_map", _ => true,
                async (page, r) => await AddressMapDialog.Show(page.XamlRoot, r, _reviewCenter)),
            new("addrrev.confirm", r => J.DoubleOrNull(r, "lat") is not null,
                async (_, r) => await Api.Raw(HttpMethod.Post, $"/pos/addresses/{J.I(r, "id")}/confirm", new JsonObject())),
        ],
    };

    // ---- Activity ---------------------------------------------------------
    static ResourceSpec Activity() => new()
    {
        TitleKey = "nav.activity", SubtitleKey = "activity.subtitle",
        CanAdd = false,
        Load = _ => List("/activity", "rows"),
        Columns =
        [
            new("activity.when", r => When(r, "created_at"), 150),
            new("activity.who", r => J.S(r, "admin_name", "—"), 140, Strong: true),
            new("activity.what", r => J.S(r, "action"), 160),
            new("activity.target", r => J.S(r, "target"), 160),
            new("activity.detail", r => J.S(r, "detail")),
            new("activity.ip", r => J.S(r, "ip"), 120),
        ],
        Open = async (page, r) => await Dialogs.Confirm(page.XamlRoot,
            J.S(r, "action"),
            string.Join(Environment.NewLine, new[] { J.S(r, "admin_name"), J.S(r, "target"), J.S(r, "detail"), J.S(r, "ip"), J.S(r, "created_at") }.Where(x => x != "")),
            Loc.T("common.close")),
    };
}
