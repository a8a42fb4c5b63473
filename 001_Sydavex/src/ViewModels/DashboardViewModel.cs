/*
 * Fetches the dashboard summary, stores the raw response in LocalDb and turns it into
 * display-ready strings and row objects that the landing page binds to. Load sets the greeting and
 * date first, then tries the server. If the device is offline it reuses the last stored response.
 * Apply then refills each collection by clearing it first, so the rows always reflect a single
 * response.
 */
using System.Collections.ObjectModel;
using System.Text.Json;
using CommunityToolkit.Mvvm.ComponentModel;
using Sydavex.Core;

namespace Sydavex.ViewModels;

/// <summary>
/// One day column of the week chart; BarHeight is in the same units as ChartHeight and Emphasis
/// marks the newest day.
/// </summary>
public sealed class WeekBar
{
    public string Label { get; init; } = "";
    public string Value { get; init; } = "";
    public double BarHeight { get; init; }
    public double Emphasis { get; init; }
}

/// <summary>
/// Used for both channel rows and top products; the base that Percent is measured against differs
/// between them.
/// </summary>
public sealed class ShareRow
{
    public string Name { get; init; } = "";
    public string Detail { get; init; } = "";
    public string Amount { get; init; } = "";

    /// <summary>0..100, drives the share bar behind the row.</summary>
    public double Percent { get; init; }
}

public sealed class OrderLine
{
    public string Code { get; init; } = "";
    public string Who { get; init; } = "";
    public string Meta { get; init; } = "";
    public string Total { get; init; } = "";
    public string Status { get; init; } = "";
}

/// <summary>
/// Only built for counts above zero, so the list holds just the items that need action.
/// </summary>
public sealed class AttentionRow
{
    public string Count { get; init; } = "";
    public string Text { get; init; } = "";
}

/// <summary>
/// Everything behind the landing page. One request fills every card; the last
/// one is kept so opening the app with no network still shows numbers.
/// </summary>
public sealed partial class DashboardViewModel : ObservableObject
{
    /// <summary>
    /// The busiest day shown maps to exactly this height.
    /// </summary>
    private const double ChartHeight = 150;
    private const string CacheKey = "dashboard";

    [ObservableProperty] private string _greeting = "";
    [ObservableProperty] private string _today = "";

    /// <summary>
    /// The dash placeholders stay visible until the first Apply; they remain if the first load
    /// fails and nothing is cached.
    /// </summary>
    [ObservableProperty] private string _revenue = "—";
    [ObservableProperty] private string _ordersCount = "—";
    [ObservableProperty] private string _average = "—";
    [ObservableProperty] private string _canceled = "—";
    [ObservableProperty] private string _newCustomers = "—";

    [ObservableProperty] private string _openOrders = "—";
    [ObservableProperty] private string _pendingAck = "—";
    [ObservableProperty] private string _openTables = "—";
    [ObservableProperty] private string _onTheWay = "—";

    /// <summary>
    /// Apply always sets Accepting and NotAccepting as opposites, so the view can bind either one
    /// without a converter.
    /// </summary>
    [ObservableProperty] private bool _accepting;
    [ObservableProperty] private bool _notAccepting;
    [ObservableProperty] private string _acceptingText = "";

    [ObservableProperty] private bool _hasPendingAck;

    public ObservableCollection<WeekBar> Week { get; } = new();
    public ObservableCollection<ShareRow> Channels { get; } = new();
    public ObservableCollection<ShareRow> Top { get; } = new();
    public ObservableCollection<OrderLine> Latest { get; } = new();
    public ObservableCollection<AttentionRow> Attention { get; } = new();

    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private bool _isOffline;

    /// <summary>
    /// True when none of the six attention counts is above zero.
    /// </summary>
    [ObservableProperty] private bool _allClear;

    /// <summary>
    /// IsLoading stays true until finally. An ApiException is only logged and leaves earlier values
    /// and IsOffline as they were. Any other exception propagates, but IsLoading is still reset.
    /// </summary>
    public async Task Load()
    {
        IsLoading = true;

        // Only hours 21 to 23 reach night, because hours before 11 match the first arm; hour 10
        // gives morning and hour 11 gives noon.
        var greetingKey = AppClock.Now.Hour switch
        {
            < 11 => "dash.greeting.morning",
            < 16 => "dash.greeting.noon",
            < 21 => "dash.greeting.evening",
            _ => "dash.greeting.night",
        };
        Greeting = Loc.T(greetingKey, Session.UserName);
        Today = Loc.T("dash.eyebrow") + "  ·  " + Fmt.DayMonth(AppClock.Now);

        try
        {
            var data = await Api.Get("/dashboard", AppJson.Default.DashboardResponse);
            // The cache is written before Apply, so a fetched response is kept even if applying it
            // throws.
            LocalDb.Set(CacheKey, JsonSerializer.Serialize(data, AppJson.Default.DashboardResponse));
            IsOffline = false;
            Apply(data);
        }
        catch (OfflineException)
        {
            IsOffline = true;
            var cached = LocalDb.Get(CacheKey);
            // If nothing is cached, or the cached text deserializes to null, no values change
            // apart from IsOffline.
            if (cached != null && JsonSerializer.Deserialize(cached, AppJson.Default.DashboardResponse) is { } d)
                Apply(d);
        }
        catch (ApiException ex)
        {
            Log.Write("dashboard: " + ex.Message);
        }
        finally { IsLoading = false; }
    }

    private void Apply(DashboardResponse d)
    {
        Revenue = Fmt.Money(d.Today.Revenue, true);
        OrdersCount = Fmt.Number(d.Today.Orders);
        Average = Fmt.Money(d.Today.Average, true);
        Canceled = Fmt.Number(d.Today.Canceled);
        NewCustomers = Fmt.Number(d.Today.NewCustomers);

        OpenOrders = Fmt.Number(d.Open.Orders);
        PendingAck = Fmt.Number(d.Open.PendingAck);
        HasPendingAck = d.Open.PendingAck > 0;
        OpenTables = Fmt.Number(d.Open.Tables);
        OnTheWay = Fmt.Number(d.Open.OnTheWay);

        // The shop counts as open only when hours is a JSON object whose "open" is the literal
        // true and the operator is not blocking; a string "true" or a missing property means
        // closed.
        var open = d.Hours.ValueKind == JsonValueKind.Object
                   && d.Hours.TryGetProperty("open", out var openFlag) && openFlag.ValueKind == JsonValueKind.True
                   && !d.Operator.Blocking;
        Accepting = open;
        NotAccepting = !open;
        AcceptingText = Loc.T(open ? "dash.accepting" : "dash.not_accepting");

        Week.Clear();

        // Scale the bars against the busiest day actually shown, not a fixed
        // maximum - otherwise a quiet week renders as flat thin lines.
        var peak = Math.Max(1, d.Week.Count > 0 ? d.Week.Max(w => w.Amount) : 1);
        // With amounts 200, 800 and 0 the peak is 800, so 200 becomes 150 × 200 / 800 = 37.5 and 0
        // is lifted to the 6 minimum; Max(1, …) keeps an all-zero week from dividing by zero.
        for (var i = 0; i < d.Week.Count; i++)
        {
            var day = d.Week[i];
            // An unparseable date is labelled with today's date.
            var date = DateTime.TryParse(day.Date, out var parsed) ? parsed : AppClock.Now;

            // Only the final entry in the list gets full emphasis.
            Week.Add(new WeekBar
            {
                Label = Fmt.DayMonth(date),
                Value = Fmt.MoneyShort(day.Amount),
                BarHeight = Math.Max(6, day.Amount * ChartHeight / peak),
                Emphasis = i == d.Week.Count - 1 ? 1.0 : 0.5,
            });
        }

        Channels.Clear();
        // The total sums every channel in the response, including keys outside the four shown, so
        // the shown percentages can add up to less than 100.
        var total = Math.Max(1, d.Today.ByChannel.Values.Sum(c => c.Amount));
        // Rows keep this fixed order, and a channel missing from the response still gets a row
        // built from an empty CountAmount.
        foreach (var key in new[] { "online", "pos", "phone", "kiosk" })
        {
            var c = d.Today.ByChannel.TryGetValue(key, out var found) ? found : new CountAmount();
            Channels.Add(new ShareRow
            {
                Name = Loc.T("channel." + key),
                Detail = Fmt.Number(c.Count) + " " + Loc.T("dash.orders"),
                Amount = Fmt.Money(c.Amount, true),
                Percent = c.Amount * 100.0 / total,
            });
        }

        Top.Clear();
        // Percent is relative to the best-selling item, so the top item always fills its bar.
        var best = Math.Max(1, d.Top.Count > 0 ? d.Top.Max(t => t.Qty) : 1);
        foreach (var t in d.Top)
        {
            Top.Add(new ShareRow
            {
                Name = t.Name,
                Detail = Loc.T("dash.qty", t.Qty),
                Amount = Fmt.Money(t.Amount, true),
                Percent = t.Qty * 100.0 / best,
            });
        }

        Latest.Clear();
        foreach (var o in d.Latest)
        {
            var when = Fmt.ParseServer(o.CreatedAt);
            // Who uses the customer first, then the table, then the channel name. When ParseServer
            // returns DateTime.MinValue, Meta keeps the separator but shows no age.
            Latest.Add(new OrderLine
            {
                Code = o.Code,
                Who = o.Customer ?? o.TableName ?? Loc.T("channel." + o.Channel),
                Meta = Loc.T("channel." + o.Channel) + "  ·  "
                       + (when == DateTime.MinValue ? "" : Fmt.Ago(when)),
                Total = Fmt.Money(o.Total, true),
                Status = Loc.T("status." + o.Status),
            });
        }

        // Rows appear in this fixed order, and zero counts are skipped by Add.
        Attention.Clear();
        Add(d.Attention.DeliveryIssues, "dash.att.delivery_issues");
        Add(d.Attention.NoCourier, "dash.att.no_courier");
        Add(d.Attention.PendingDevices, "dash.att.devices");
        Add(d.Attention.PendingReviews, "dash.att.reviews");
        Add(d.Attention.NewMessages, "dash.att.messages");
        Add(d.Attention.OutOfStock, "dash.att.stock");
        AllClear = Attention.Count == 0;
    }

    /// <summary>
    /// Negative counts are skipped as well as zero.
    /// </summary>
    private void Add(int n, string key)
    {
        if (n > 0) Attention.Add(new AttentionRow { Count = Fmt.Number(n), Text = Loc.T(key) });
    }
}
