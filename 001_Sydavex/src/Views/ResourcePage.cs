using System.Text.Json.Nodes;
using Sydavex.Core;

namespace Sydavex.Views;

public sealed record Column(string HeaderKey, Func<JsonObject, string> Text, double Width = 0,
    Func<JsonObject, string>? Tone = null, bool Strong = false);
public sealed record RowAction(string LabelKey, Func<JsonObject, bool> Visible,
    Func<ResourcePage, JsonObject, Task> Run, bool Danger = false);

/// The generic list-and-record page. Everything a plain back‑office resource needs —
/// search, a status filter, a table with per‑row actions, optional pagination, confirmed
/// delete, and a field form in a dialog — is described, not written out.
public sealed class ResourceSpec
{
    public required string TitleKey { get; init; }
    public string? SubtitleKey { get; init; }
    /// Load the rows.
    public required Func<IDictionary<string, string>, Task<List<JsonObject>>> Load { get; init; }
    /// (endpoint, items-key) when the endpoint pages; null when it returns everything.
    public (string Endpoint, string ItemsKey)? Paged { get; init; }
    public required List<Column> Columns { get; init; }
    public List<Field>? Form { get; init; }
    /// Given the edited item, shape it before saving.
    public Func<JsonObject, JsonObject, JsonObject>? BeforeSave { get; init; }
    public string SaveEndpoint { get; init; }
    public Func<JsonObject, string>? DeleteEndpoint { get; init; }
    public Func<JsonObject, string>? DeleteLabel { get; init; }
    /// Extra query filters rendered as a dropdown.
    public IReadOnlyList<(string Value, string LabelKey)>? Filters { get; init; }
    /// <summary>
    /// This is the query parameter that receives the chosen filter value, "status" unless set.
    /// </summary>
    public string FilterParam { get; init; } = "status";
    public bool CanAdd { get; init; } = true;
    public List<RowAction> Actions { get; init; } = [];
    public bool Search { get; init; }
    /// An extra button in the header.
    public (string LabelKey, Func<ResourcePage, Task> Run)? HeaderAction { get; init; }
    /// Custom open behaviour instead of the edit form.
    public Func<ResourcePage, JsonObject, Task>? Open { get; init; }
}
