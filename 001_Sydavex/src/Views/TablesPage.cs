/*
 * Shows the dining tables as tiles grouped by area and lets staff open a table in the
 * point-of-sale page, mark it clean or dirty for the camera agent, or add, edit and delete tables.
 * Load reads the server's table list, or the local catalog when offline or empty, and merges in
 * open tabs held on this device. It stores the result in _last, and Render rebuilds the tiles from
 * it. A 20-second timer reloads while the page is shown. VisionBridge.Changed only re-renders from
 * _last, so camera updates redraw without a network call. Edits go through Save, which refreshes
 * the catalog and then reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Sydavex.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Sydavex.Views;

public sealed partial class TablesPage : Page
{
    /// <summary>
    /// One optional area heading plus one wrap grid per area; Render clears it and rebuilds it
    /// every time.
    /// </summary>
    private readonly StackPanel _areas = new() { Spacing = 22 };
    /// <summary>
    /// Started on Loaded and stopped on Unloaded, so polling runs only while the page is on screen.
    /// </summary>
    private readonly DispatcherTimer _timer = new() { Interval = TimeSpan.FromSeconds(20) };
    private readonly TextBlock _visionNote = Dialogs.Caption("");
    /// <summary>
    /// Total is the outstanding amount (total minus paid) over open orders. Since is the earliest
    /// open order time, or DateTime.MinValue when unknown. Busy means at least one open order.
    /// </summary>
    private sealed record TableState(int Id, string Name, string Area, int Seats, long Total, DateTime Since, bool Busy, string NameEn = null);
    /// <summary>
    /// Latest merged snapshot; Render reads this instead of fetching, which lets vision events
    /// redraw cheaply.
    /// </summary>
    private List<TableState> _last = new();

    public TablesPage()
    {
        InitializeComponent();
        Grid root = new() { Padding = new Thickness(28, 14, 28, 24), RowSpacing = 16 };
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        Grid header = new();
        StackPanel titleColumn = new() { Spacing = 2 };
        titleColumn.Children.Add(new TextBlock { Text = Loc.T("tables.title"), Style = (Style)Application.Current.Resources["H1Text"] });
        titleColumn.Children.Add(_visionNote);
        header.Children.Add(titleColumn);
        StackPanel actions = new() { Orientation = Orientation.Horizontal, Spacing = 8, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Top };
        // The camera setup button needs both table permission and a vision license.
        if (Session.Can("tables") && VisionBridge.Licensed)
        {
            Button vision = new() { Content = Loc.T("vision.cameras"), Style = (Style)Application.Current.Resources["GhostPill"], MinHeight = 44 };
            vision.Click += (_, _) => VisionBridge.OpenSetup();
            actions.Children.Add(vision);
        }
        if (Session.Can("tables"))
        {
            Button add = new() { Content = Loc.T("tables.add"), Style = (Style)Application.Current.Resources["GhostPill"], MinHeight = 44 };
            add.Click += async (_, _) => await Edit(null);
            actions.Children.Add(add);
        }
        header.Children.Add(actions);
        root.Children.Add(header);
        ScrollViewer scroll = new() { Content = _areas };
        Grid.SetRow(scroll, 1);
        root.Children.Add(scroll);
        Content = root;
        _timer.Tick += async (_, _) => await Load();
        // Subscribing on Loaded and unsubscribing on Unloaded keeps a page that has left the
        // screen from re-rendering on camera events.
        Loaded += async (_, _) => { _timer.Start(); VisionBridge.Changed += Render; await Load(); };
        Unloaded += (_, _) => { _timer.Stop(); VisionBridge.Changed -= Render; };
    }

    private async Task Load()
    {
        List<TableState> states = new();
        try
        {
            List<JsonObject> tables = J.Arr(await Api.Raw(HttpMethod.Get, "/tables"), "tables");
            // Inactive tables are dropped here and never shown.
            foreach (JsonObject t in tables.Where(t => J.B(t, "is_active")))
            {
                List<JsonObject> open = J.Arr(t, "open_orders");
                // Two open orders of 5000 with 2000 paid and 3000 with 0 paid give a Total of
                // 6000.
                states.Add(new TableState(
                    J.I(t, "id"),
                    J.S(t, "name"),
                    J.S(t["area"]),
                    J.I(t, "seats", 4),
                    open.Sum(o => J.L(o, "total") - J.L(o, "paid_amount")),
                    open.Count > 0 ? open.Min(o => Fmt.ParseServer(J.S(o, "created_at"))) : DateTime.MinValue,
                    open.Count > 0,
                    J.S(t["name_en"])));
            }
        }
        catch (Exception ex) when (ex is OfflineException or ApiException)
        {
            // Offline — fall back to the catalog plus local open tabs.
            states.Clear();
        }

        // Open tabs held on this device take over even when the server hasn't seen them yet.
        Dictionary<int, List<PosOrder>> local = PosStore.Open().Where(o => o.TableId.HasValue)
            .GroupBy(o => o.TableId!.Value).ToDictionary(g => g.Key, g => g.ToList());
        // An empty server list also falls back to the catalog, with every table shown free and
        // with zero total.
        if (states.Count == 0)
        {
            states = Catalog.Current.Tables.Select(t => new TableState(t.Id, t.Name, t.Area, t.Seats, 0, DateTime.MinValue, false)).ToList();
        }
        // Local tabs force Busy and take the larger total, so a server 4000 against local 6500
        // shows 6500. The first local order's time is used only when the server gave none. Local
        // tabs for table ids missing from states are ignored.
        states = states.Select(s =>
        {
            if (!local.TryGetValue(s.Id, out List<PosOrder> open))
            {
                return s;
            }
            return s with
            {
                Busy = true,
                Total = Math.Max(s.Total, open.Sum(o => o.Remaining)),
                Since = s.Since == DateTime.MinValue ? Fmt.ParseServer(open[0].CreatedAt) : s.Since
            };
        }).ToList();
        // Stored before rendering so later vision-triggered Render calls see this same data.
        _last = states;
        Render();
    }

    private void Render()
    {
        List<TableState> states = _last;
        _visionNote.Text = VisionNote();
        _visionNote.Visibility = _visionNote.Text == "" ? Visibility.Collapsed : Visibility.Visible;
        _areas.Children.Clear();
        // A null area is grouped as "" and gets no heading. Groups keep the order in which their
        // first table appeared.
        foreach (var group in states.GroupBy(s => s.Area ?? ""))
        {
            if (group.Key != "")
            {
                _areas.Children.Add(new TextBlock { Text = group.Key, Style = (Style)Application.Current.Resources["H2Text"] });
            }
            // Fixed 168×132 cells keep every tile the same size whatever its text.
            VariableSizedWrapGrid tiles = new() { Orientation = Orientation.Horizontal, ItemWidth = 168, ItemHeight = 132 };
            foreach (TableState t in group)
            {
                tiles.Children.Add(Tile(t));
            }
            _areas.Children.Add(tiles);
        }
        if (states.Count == 0)
        {
            _areas.Children.Add(Dialogs.Caption(Loc.T("common.empty")));
        }
    }

    /// <summary>
    /// A seven-day grace follows expiry. Three days past it (d = -3) reads as 4 grace days left,
    /// and d = -8 reads as expired. The note appears only within seven days of the end. An
    /// unlicensed bridge or a null DaysLeft yields no note.
    /// </summary>
    private static string VisionNote()
    {
        if (!VisionBridge.Licensed)
        {
            return "";
        }
        int? left = VisionBridge.DaysLeft();
        if (left is not { } d) return "";
        if (d < 0)
        {
            return d < -7 ? Loc.T("vision.expired") : Loc.T("vision.grace", Fmt.Number(7 + d));
        }
        return d <= 7 ? Loc.T("vision.ending", Fmt.Number(d)) : "";
    }

    private Button Tile(TableState t)
    {
        // The camera agent's live verdict for this table, if one is running here.
        JsonObject eye = VisionBridge.Of(t.Id);
        string vStatus = eye == null ? "" : J.S(eye, "status");
        // Only these two statuses count as the table needing staff; the unpaidAlert and itemLeft
        // flags also raise the alert border.
        bool vWants = vStatus == "needs_clearing" || vStatus == "away";
        bool vAlert = vWants || (eye != null && (J.B(eye, "unpaidAlert") || J.B(eye, "itemLeft")));
        StackPanel column = new() { Spacing = 4, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        column.Children.Add(new TextBlock { Text = t.Name, FontSize = 28, FontWeight = Microsoft.UI.Text.FontWeights.Bold, HorizontalAlignment = HorizontalAlignment.Center });
        TextBlock status = new()
        {
            Text = t.Busy ? Loc.T("tables.busy", Fmt.Money(t.Total, false)) : Loc.T("tables.free"),
            FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
            HorizontalAlignment = HorizontalAlignment.Center,
            Foreground = Res.Get(t.Busy ? "WarnBrush" : "OkBrush")
        };
        column.Children.Add(status);
        // A camera status other than "occupied" replaces the time/seats caption. "occupied" and an
        // empty status fall through to the normal caption.
        if (eye != null && vStatus != "" && vStatus != "occupied")
        {
            string label = Loc.T("vision.status." + vStatus) + (J.B(eye, "itemLeft") ? " · " + Loc.T("vision.item_left") : "");
            column.Children.Add(new TextBlock
            {
                Text = label,
                FontSize = 12,
                FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
                HorizontalAlignment = HorizontalAlignment.Center,
                TextWrapping = TextWrapping.Wrap,
                TextAlignment = TextAlignment.Center,
                Foreground = Res.Get(vStatus == "needs_clearing" ? "BadBrush" : vStatus == "away" ? "WarnBrush" : vStatus == "free" ? "OkBrush" : "Ink3Brush")
            });
        }
        else
        {
            // A busy table with no known start time shows its seat count instead of a time.
            column.Children.Add(Dialogs.Caption(
                (t.Busy && t.Since != DateTime.MinValue) ? Loc.T("tables.since", Fmt.Time(t.Since)) : Loc.T("pos.guests") + " " + Fmt.Number(t.Seats)));
        }
        Button tile = new()
        {
            Content = column,
            Margin = new Thickness(6),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch,
            CornerRadius = new CornerRadius(20),
            Background = Res.Get(vStatus == "needs_clearing" ? "BadSoftBrush" : t.Busy ? "WarnSoftBrush" : "GlassBrush"),
            BorderBrush = Res.Get(vAlert ? "BadBrush" : t.Busy ? "WarnBrush" : "HairlineBrush"),
            BorderThickness = new Thickness(t.Busy || vAlert ? 2 : 1)
        };
        // Gives each tile a predictable accessible name built from the table name.
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(tile, "table:" + t.Name);
        tile.Click += (_, _) =>
        {
            // Prefers the catalog entry; a table known only from the server response is rebuilt
            // from its state.
            DiningTable dt = Catalog.Current.Tables.FirstOrDefault(x => x.Id == t.Id)
                ?? new DiningTable { Id = t.Id, Name = t.Name, Area = t.Area, Seats = t.Seats };
            // Nothing opens when no shell page is current.
            ShellPage.Current?.Open("pos", new PosPage.OpenTable(dt));
        };
        // Camera actions appear only when the agent reports on this table.
        MenuFlyout menu = new();
        if (eye != null)
        {
            MenuFlyoutItem free = new() { Text = Loc.T("vision.mark_clean") };
            free.Click += async (_, _) => await VisionBridge.SetStatus(t.Id, "free");
            MenuFlyoutItem dirty = new() { Text = Loc.T("vision.mark_dirty") };
            dirty.Click += async (_, _) => await VisionBridge.SetStatus(t.Id, "needs_clearing");
            menu.Items.Add(free);
            menu.Items.Add(dirty);
        }
        if (Session.Can("tables"))
        {
            // The separator appears only when camera items sit above the edit items.
            if (menu.Items.Count > 0)
            {
                menu.Items.Add(new MenuFlyoutSeparator());
            }
            MenuFlyoutItem edit = new() { Text = Loc.T("common.edit") };
            edit.Click += async (_, _) => await Edit(t);
            MenuFlyoutItem del = new() { Text = Loc.T("common.delete") };
            del.Click += async (_, _) =>
            {
                if (await Dialogs.Confirm(XamlRoot, Loc.T("common.delete"), t.Name))
                {
                    // Deletion is a POST; Save then refreshes so the tile disappears.
                    await Save(() => Api.Raw(HttpMethod.Post, $"/tables/{t.Id}/delete", new JsonObject()));
                }
            };
            menu.Items.Add(edit);
            menu.Items.Add(del);
        }
        // Tiles with no permitted actions get no context menu at all.
        if (menu.Items.Count > 0)
        {
            tile.ContextFlyout = menu;
        }
        return tile;
    }

    /// <summary>
    /// A null t means a new table, sent to the server with id 0. Text fields are trimmed before
    /// sending.
    /// </summary>
    private async Task Edit(TableState t)
    {
        TextBox name = new() { Header = Loc.T("tables.name"), Text = t?.Name ?? "" };
        TextBox nameEn = new() { Header = Loc.T("tables.name_en"), Text = t?.NameEn ?? "", FlowDirection = FlowDirection.LeftToRight };
        TextBox area = new() { Header = Loc.T("tables.area"), Text = t?.Area ?? "" };
        // The box limits seats to 1–50. A cleared box has the value NaN, which is saved as 4.
        NumberBox seats = new() { Header = Loc.T("tables.seats"), Value = t?.Seats ?? 4, Minimum = 1, Maximum = 50, SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline };
        StackPanel body = new() { Spacing = 12, MinWidth = 340 };
        body.Children.Add(name);
        body.Children.Add(nameEn);
        body.Children.Add(area);
        body.Children.Add(seats);
        // Only the primary (save) button sends anything; cancelling leaves the table unchanged.
        if (await Dialogs.Make(XamlRoot, t == null ? Loc.T("tables.add") : t.Name, body, Loc.T("common.save")).ShowAsync() == ContentDialogResult.Primary)
        {
            await Save(() => Api.Raw(HttpMethod.Post, "/tables", new JsonObject
            {
                ["id"] = t?.Id ?? 0,
                ["name"] = name.Text.Trim(),
                ["name_en"] = nameEn.Text.Trim(),
                ["area"] = area.Text.Trim(),
                ["seats"] = double.IsNaN(seats.Value) ? 4 : (int)seats.Value
            }));
        }
    }

    /// <summary>
    /// The order matters: the catalog is refreshed before Load, so the offline fallback and tile
    /// clicks see the change. API or offline failures show the message in a dialog instead of
    /// propagating.
    /// </summary>
    private async Task Save(Func<Task<JsonObject>> call)
    {
        try
        {
            await call();
            await Catalog.Refresh();
            await Load();
        }
        catch (Exception ex) when (ex is ApiException or OfflineException)
        {
            await Dialogs.Confirm(XamlRoot, Loc.T("common.error"), ex.Message, Loc.T("common.ok"));
        }
    }
}
