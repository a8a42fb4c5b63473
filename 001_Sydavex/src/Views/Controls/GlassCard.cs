using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Sydavex.Views.Controls;

/// <summary>
/// The glass card surface: a content control whose look comes from its default style.
/// Content goes in the <c>Content</c> property.
/// </summary>
public sealed partial class GlassCard : ContentControl
{
    /// <summary>
    /// Looks up the style keyed to GlassCard instead of the plain ContentControl style.
    /// </summary>
    public GlassCard() => DefaultStyleKey = typeof(GlassCard);
}
