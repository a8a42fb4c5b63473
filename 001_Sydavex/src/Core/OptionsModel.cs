using System.Collections.Generic;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Sydavex.Core;

public class OptionGroup
{
    public int Id { get; set; }
    public string Name { get; set; } = "";
    public string? NameEn { get; set; }
    public string Type { get; set; } = "";
    public bool Required { get; set; }
    /// <summary>
    /// Defaults to one choice when the JSON omits the field; an explicit zero or negative value is
    /// kept as given.
    /// </summary>
    public int Max { get; set; } = 1;
    public string Kind { get; set; } = "";
    public bool Library { get; set; }
    public List<OptionItem> Items { get; set; } = new();
}

public class OptionItem
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public string? NameEn { get; set; }
    /// <summary>
    /// Starts as an empty status so a missing field still yields all flags false and zero devices.
    /// </summary>
    public OperatorStatus Operator { get; set; } = new();
}

public class OperatorStatus
{
    public bool Required { get; set; }
    public bool Online { get; set; }
    public bool Blocking { get; set; }
    public int Devices { get; set; }
}
