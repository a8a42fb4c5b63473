using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Windows.System;
using Sydavex.Services;
using Sydavex.ViewModels;

namespace Sydavex.Views;

/// <summary>
/// The point-of-sale screen. A product tile grid with category chips, plus a
/// basket panel that owns the customer/account link — a client is picked once
/// here and carried on the sale.
/// </summary>
public sealed partial class PosPage : Page
{
    private int _lastColumns = 4;
    /// <summary>
    /// Empty until the note buttons are gathered, so loops over it do nothing before then.
    /// </summary>
    private Button[] _notes = [];

    /// <summary>Customer search, deferred while the cashier is still typing.</summary>
    private readonly DebouncedAction _customerSearch;
    private readonly CustomerHit _walkIn;

    public PosPage()
    {
        InitializeComponent();
        // Matches land after a 200 ms pause in typing. The callback is queued onto the page's
        // dispatcher because showing hits and refreshing the saved list touch controls, which only
        // the UI thread may change.
        _customerSearch = new DebouncedAction(200, r =>
            DispatcherQueue.TryEnqueue(() => { ShowHits(r); _ = RefreshSavedAsync(); }));
        DataContext = App.Services.GetRequiredService<PosViewModel>();
        // The walk-in hit is a fixed row, so its captions resolve once, here.
        _walkIn = CustomerHit.WalkIn(this);
    }
}
