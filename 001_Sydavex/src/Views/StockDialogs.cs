using System.Net.Http;
using System.Text.Json.Nodes;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Sydavex.Core;
using Sydavex.Views.Controls;

namespace Sydavex.Views;

/// <summary>
/// Charging stock: keying in how many of each stock item are on hand. The counts go to the
/// server, then straight into the local stock, so the till and the menu follow at once.
/// </summary>
public static class StockDialogs
{
    /// <summary>What a product draws on; a product that tracks nothing stands for itself, so
    /// charging it starts its count.</summary>
    public static List<StockItem> ItemsFor(Product p)
    {
        var ids = Stock.Needs(p.Id, 1).Keys;
        return ids.Count > 0
            ? [.. ids.Select(id => Stock.Item(id)!)]
            : [new StockItem { Id = p.Id, Name = p.Name, Left = p.StockLeft ?? 0 }];
    }

    /// <summary>A count box per item, and a reader of the counts as typed.</summary>
    public static (FrameworkElement View, Func<Dictionary<int, int>> Counts) Editor(IEnumerable<StockItem> items)
    {
        var boxes = new List<(int Id, NumberBox Box)>();
        foreach (var it in items)
        {
            var box = new NumberBox
            {
                Header = it.Name, Value = it.Left, Minimum = 0, CornerRadius = new CornerRadius(12),
                SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline, FlowDirection = FlowDirection.LeftToRight,
            };
            Dialogs.AsMoney(box, false);
            boxes.Add((it.Id, box));
        }
        var view = Adaptive.Columns([.. boxes.Select(b => ((FrameworkElement)b.Box, false))], 480);
        return (view, () => boxes.ToDictionary(b => b.Id, b => (int)Math.Max(0, Dialogs.Value(b.Box))));
    }

    /// <summary>Sends the counts; once the server has them they are the local stock. Null, or
    /// why they could not be saved.</summary>
    public static async Task<string?> Save(IReadOnlyDictionary<int, int> counts)
    {
        if (counts.Count == 0) return null;
        try
        {
            await Api.Raw(HttpMethod.Post, "/stock", new JsonObject
            {
                ["items"] = new JsonArray([.. counts.Select(c => (JsonNode)new JsonObject { ["id"] = c.Key, ["left"] = c.Value })]),
            });
        }
        catch (Exception e) when (e is ApiException or OfflineException) { return e.Message; }
        foreach (var (id, left) in counts)
            if (Stock.Item(id) is { } item) item.Left = left;
            else Catalog.Current.Stock.Items.Add(new StockItem { Id = id, Name = Catalog.Product(id)?.Name ?? "", Left = left });
        Stock.Recompute();
        Catalog.Changed();
        return null;
    }

    /// <summary>The charge dialog for one product, with why it was opened; true when new counts
    /// were saved.</summary>
    public static async Task<bool> Charge(XamlRoot root, Product p, string? message = null)
    {
        if (!Stock.CanCharge) return false;
        var (editor, counts) = Editor(ItemsFor(p));
        var error = Dialogs.ErrorBar();
        var panel = new StackPanel { Spacing = 12, MinWidth = 340 };
        if (message != null) panel.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.WrapWholeWords });
        panel.Children.Add(Dialogs.Caption(Loc.T("stock.charge_hint")));
        panel.Children.Add(editor);
        panel.Children.Add(error);
        var dlg = Dialogs.Make(root, Loc.T("stock.charge", p.Name), panel, Loc.T("common.save"));
        var saved = false;
        dlg.PrimaryButtonClick += async (_, e) =>
        {
            // The dialog stays open while the counts go out, and on a failure, with the reason.
            var deferral = e.GetDeferral();
            try
            {
                if (await Save(counts()) is { } fail) { error.Message = fail; error.IsOpen = true; e.Cancel = true; }
                else saved = true;
            }
            finally { deferral.Complete(); }
        };
        await dlg.ShowAsync();
        return saved;
    }
}
