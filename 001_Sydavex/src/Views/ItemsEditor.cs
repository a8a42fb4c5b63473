/*
 * Builds an editable list of item options and turns it back into JSON. Each option is one grid row
 * of name boxes, a price box, default and availability checkboxes and a delete button. Each row
 * keeps in its Tag a closure that reads its own controls, so Collect only walks the rows and calls
 * those closures. The absolute flag changes the placeholders, seeds two blank rows instead of one,
 * and makes the default checkboxes behave like radio buttons.
 */
using System.Text.Json.Nodes;
using Sydavex.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Sydavex.Views;

/// <summary>Editable grid of menu item options: name, English name, price, default and
/// availability flags. In absolute mode at most one option may be the default.</summary>
public sealed class ItemsEditor
{
    public StackPanel View { get; } = new() { Spacing = 8 };
    private readonly StackPanel _rows = new() { Spacing = 6 };
    private readonly bool _absolute;

    public ItemsEditor(IEnumerable<JsonObject> items, bool absolute = false, string? addLabelKey = null)
    {
        _absolute = absolute;
        View.Children.Add(_rows);
        foreach (var it in items) Add(it);
        // With no items given, the editor still opens with a blank row to type into, or two in
        // absolute mode.
        if (_rows.Children.Count == 0)
        {
            Add(null);
            if (absolute) Add(null);
        }
        var add = new Button { Content = Loc.T(addLabelKey ?? "menu.add_item") };
        add.Style = (Style)Microsoft.UI.Xaml.Application.Current.Resources["GhostPill"];
        add.Click += (_, _) => Add(null);
        View.Children.Add(add);
    }

    public void Add(JsonObject? it)
    {
        var row = new Grid { ColumnSpacing = 8 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var name = new TextBox { PlaceholderText = Loc.T(_absolute ? "variant.name" : "menu.item_name"), Text = J.S(it, "name") };
        var nameEn = new TextBox { PlaceholderText = Loc.T("menu.item_name_en"), Text = J.S(it, "name_en"), FlowDirection = FlowDirection.LeftToRight };
        // Reads price when that key is present and otherwise price_delta. The value is always
        // written back under price.
        var priceVal = it?["price"] is not null ? J.L(it, "price") : J.L(it, "price_delta");
        var price = Dialogs.Money("", priceVal);
        price.Header = null;
        price.MinWidth = 0;
        price.PlaceholderText = Loc.T(_absolute ? "menu.price" : "menu.item_price");
        var def = new CheckBox { Content = Loc.T("menu.item_default"), IsChecked = J.B(it, "default") || J.B(it, "is_default"), MinWidth = 0 };
        // A new row (null item) starts available. For existing items the available key is used
        // when present, otherwise is_available.
        var avail = new CheckBox { Content = Loc.T("menu.available"), IsChecked = it is null || (it["available"] is not null ? J.B(it, "available") : J.B(it, "is_available")), MinWidth = 0 };
        if (_absolute)
            // Radio-like: checking one option clears the others in the group.
            def.Checked += (_, _) => {
                foreach (var other in _rows.Children.OfType<Grid>())
                {
                    if (other == row) continue;
                    // The first CheckBox in a row is the default box because it is added to the
                    // row before the availability box. Reordering those Add calls would clear the
                    // wrong box.
                    var cb = other.Children.OfType<CheckBox>().FirstOrDefault();
                    if (cb is not null) cb.IsChecked = false;
                }
            };
        var del = new Button { Content = new FontIcon { Glyph = "\uE711", FontSize = 12, FontFamily = (FontFamily)Microsoft.UI.Xaml.Application.Current.Resources["IconFont"] } };
        del.Style = (Style)Microsoft.UI.Xaml.Application.Current.Resources["IconPill"];
        // Removing the row also drops its Tag closure, so Collect no longer returns that option.
        del.Click += (_, _) => _rows.Children.Remove(row);

        row.Children.Add(name);
        Grid.SetColumn(nameEn, 1); row.Children.Add(nameEn);
        Grid.SetColumn(price, 2); row.Children.Add(price);
        Grid.SetColumn(def, 3); row.Children.Add(def);
        Grid.SetColumn(avail, 4); row.Children.Add(avail);
        Grid.SetColumn(del, 5); row.Children.Add(del);
        // No control edits the code, so it is captured once here and written back unchanged.
        var code = J.S(it, "code", J.S(it, "sepidz_code"));
        // The closure reads the controls when Collect runs, so it returns the latest edits rather
        // than the initial values.
        row.Tag = (Func<JsonObject>)(() => new JsonObject {
            ["name"] = name.Text.Trim(), ["name_en"] = nameEn.Text.Trim(), ["price"] = Dialogs.Value(price),
            ["default"] = def.IsChecked == true, ["available"] = avail.IsChecked == true, ["code"] = code,
        });
        _rows.Children.Add(row);
    }

    public JsonArray Collect()
    {
        var arr = new JsonArray();
        foreach (var row in _rows.Children.OfType<Grid>())
            if (row.Tag is Func<JsonObject> get)
            {
                var o = get();
                // Rows whose trimmed name is empty are skipped, so untouched blank rows add
                // nothing to the result.
                if (o is not null && J.S(o, "name") != "") arr.Add(o);
            }
        return arr;
    }
}
