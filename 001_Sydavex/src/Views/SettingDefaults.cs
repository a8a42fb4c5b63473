using System.Collections.Generic;
using System.Text.Json.Nodes;

namespace Sydavex.Views;

/// <summary>
/// Defaults for the settings record. A setting missing from a stored record
/// falls back to one of these values rather than reading as 0 or empty.
/// </summary>
public static class SettingDefaults
{
    /// <summary>
    /// All values are stored as strings, even numbers and switches, so readers of a filled record
    /// parse them the same way whether the value came from storage or from here.
    /// </summary>
    private static readonly Dictionary<string, string> Values = new()
    {
        // Service switches default to ON unless the restaurant turns them off.
        ["allow_pickup"] = "1", ["allow_scheduling"] = "1",
        ["loyalty_enabled"] = "1", ["sms_status_updates"] = "1",
        ["agent_orders_enabled"] = "1",
        // Kiosk dine-in/pickup modes (both on by default) and advance window
        ["kiosk_allow_dine_in"] = "1", ["kiosk_allow_pickup"] = "1",
        ["min_lead_minutes"] = "45",
        ["busy_step_orders"] = "5",
        ["min_redeem_points"] = "10", ["point_value"] = "1000",
        ["points_per_amount"] = "10000",
        ["agent_default_order_cap"] = "5000000",
        ["agent_default_daily_cap"] = "10000000",
        ["currency_code"] = "IRT"
    };

    /// <summary>Fill any key missing from a settings object with its default.</summary>
    public static void Apply(JsonObject values)
    {
        // Only absent keys are filled; a key present with null, empty or zero keeps that value.
        foreach (var (k, v) in Values)
            if (!values.ContainsKey(k)) values[k] = v;
    }
}
