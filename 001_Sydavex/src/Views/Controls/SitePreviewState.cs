namespace Sydavex.Views.Controls;

/// <summary>
/// Plain chrome tokens and strings for the app's native rendering of a site's public
/// preview: layout, colours, identity, hero texts and media, and host.
/// </summary>
public sealed record SitePreviewState(
    string Layout, string Accent, string Background, bool Dark,
    string Name, string Tagline, string HeroTitle, string HeroSubtitle, string Cta,
    string LogoUrl, string HeroUrl, string Host);
