using System.Collections.Generic;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Sydavex.Core;

public class OptionItem
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public string? NameEn { get; set; }
    /// <summary>What picking this option adds to the line.</summary>
    public long Price { get; set; }
    /// <summary>An item the shop has switched off stays listed but can't be picked.</summary>
    public bool Available { get; set; } = true;
    /// <summary>Picked in advance when the product is added.</summary>
    public bool Default { get; set; }
    /// <summary>
    /// Starts as an empty status so a missing field still yields all flags false and zero devices.
    /// </summary>
    public OperatorStatus Operator { get; set; } = new();
}
