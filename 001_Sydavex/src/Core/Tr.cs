using Microsoft.UI.Xaml.Markup;

namespace Sydavex.Core;

/// <summary>A string from the tables in XAML: <c>Text="{core:Tr Key=pos.total}"</c>.</summary>
[MarkupExtensionReturnType(ReturnType = typeof(string))]
public sealed class Tr : MarkupExtension
{
    public string Key { get; set; } = "";

    protected override object ProvideValue() => Loc.T(Key);
}
