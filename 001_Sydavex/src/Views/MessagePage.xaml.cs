using Sydavex.Core;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Sydavex.Views;

/// <summary>Informational message screen — icon, eyebrow, title and body. Pass a <see cref="MessageArgs" />.</summary>
public sealed partial class MessagePage : Page
{
    public MessagePage()
    {
        this.InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // Any other parameter, including null, leaves the page with the empty defaults from the
        // XAML, so callers must pass a MessageArgs to see any text.
        if (e.Parameter is not MessageArgs args)
            return;

        Icon.Glyph = args.Glyph;
        Eyebrow.Text = Loc.T(args.EyebrowKey);
        // Title is shown as given, unlike the eyebrow and body, which are looked up through Loc.
        TitleText.Text = args.Title;
        BodyText.Text = Loc.T(args.BodyKey);
    }
}

/// <summary>Heading/body payload for <see cref="MessagePage" />. <paramref name="EyebrowKey" /> and
/// <paramref name="BodyKey" /> are <see cref="Loc" /> keys; <paramref name="Title" /> is literal.</summary>
public sealed record MessageArgs(string Glyph, string EyebrowKey, string Title, string BodyKey);
