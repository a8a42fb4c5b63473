using System.Net.Http;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Sydavex.Core;

namespace Sydavex.Views;

/// <summary>
/// The new-order card in the shell's corner: the online orders nobody has accepted yet, from the
/// last heartbeat, each opening its order; a chime repeats every NagSeconds while any wait. Mute
/// silences and hides it for the orders on it; a new order brings it back.
/// </summary>
public sealed class OrderAlert
{
    readonly ShellPage _shell;
    readonly Border _card;
    readonly TextBlock _title;
    readonly StackPanel _list;
    readonly DispatcherTimer _nag = new();
    readonly HashSet<string> _muted = [];
    HashSet<string> _shown = [];

    public OrderAlert(ShellPage shell, Border card, TextBlock title, StackPanel list)
    {
        (_shell, _card, _title, _list) = (shell, card, title, list);
        _nag.Tick += (_, _) => Chime();
        // The shell can go (sign-out, lock) while orders wait: the chime goes with it.
        card.Unloaded += (_, _) => _nag.Stop();
    }

    static List<PendingOrder> Pending() =>
        Session.Can("orders") ? SyncService.LastHeartbeat?.Pending ?? [] : [];

    public void Update()
    {
        var pending = Pending();
        var codes = pending.Select(p => p.Code).ToHashSet();
        var arrived = !codes.IsSubsetOf(_shown);
        _shown = codes;
        // Muted codes that have left the list are forgotten, so an order is muted once only.
        _muted.IntersectWith(codes);
        if (codes.IsSubsetOf(_muted)) { Hide(); return; }

        _title.Text = Loc.T("alert.new_orders", Fmt.Number(pending.Count));
        _list.Children.Clear();
        foreach (var p in pending.Take(5))
        {
            var row = new Button
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Content = new TextBlock
                {
                    Text = Fmt.Digits(p.Code) + "  ·  " + Loc.T("pos.type." + p.Type) + "  ·  " + Fmt.Money(p.Total, true)
                        + (string.IsNullOrEmpty(p.Customer) ? "" : "\n" + p.Customer),
                    TextWrapping = TextWrapping.Wrap,
                },
            };
            var code = p.Code;
            row.Click += (_, _) => _shell.OpenOrder(code);
            _list.Children.Add(row);
        }
        _card.Visibility = Visibility.Visible;
        _nag.Interval = TimeSpan.FromSeconds(Math.Max(10, SyncService.LastHeartbeat?.NagSeconds ?? 40));
        // A new order chimes at once and starts the repeat over.
        if (!arrived && _nag.IsEnabled) return;
        Chime();
        _nag.Stop();
        _nag.Start();
    }

    /// <summary>Silences the chime and hides the card for the orders on it now.</summary>
    public void Mute()
    {
        _muted.UnionWith(Pending().Select(p => p.Code));
        Hide();
    }

    void Hide()
    {
        _nag.Stop();
        _card.Visibility = Visibility.Collapsed;
    }

    static void Chime()
    {
        if (LocalSettings.Current.SoundEnabled) Alarm.Play(LocalSettings.Current.Volume, loops: 2);
    }

    /// <summary>Accepts an online order by its code: the server stops counting it as waiting.
    /// False when the server refused or could not be reached.</summary>
    public static async Task<bool> Accept(string code)
    {
        try
        {
            await Api.Raw(HttpMethod.Post, "/orders/" + Uri.EscapeDataString(code) + "/ack", new System.Text.Json.Nodes.JsonObject());
            return true;
        }
        catch (Exception e) when (e is ApiException or OfflineException)
        {
            Log.Write("accept " + code + ": " + e.Message);
            return false;
        }
    }
}
