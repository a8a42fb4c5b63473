using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Sydavex.Core;

/// <summary>
/// AOT-friendly System.Text.Json context. Snake_case property naming matches
/// the server contract; numbers may arrive as strings from some intermediaries
/// (NumberHandling = AllowReadingFromString).
/// </summary>
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    NumberHandling = JsonNumberHandling.AllowReadingFromString,
    DefaultIgnoreCondition = JsonIgnoreCondition.Never,
    WriteIndented = false)]
[JsonSerializable(typeof(ApiResult))]
[JsonSerializable(typeof(LoginResponse))]
[JsonSerializable(typeof(ProfileResponse))]
[JsonSerializable(typeof(HeartbeatResponse))]
[JsonSerializable(typeof(DashboardResponse))]
[JsonSerializable(typeof(LicensePayload))]
[JsonSerializable(typeof(TenantCert))]
[JsonSerializable(typeof(CatalogResponse))]
[JsonSerializable(typeof(PosOrder))]
[JsonSerializable(typeof(PosShift))]

[JsonSerializable(typeof(Core.Payments.DriverInfo))]
[JsonSerializable(typeof(LocalSettings))]
[JsonSerializable(typeof(Dictionary<string, string>))]
// Dynamic payloads whose key/value types vary.
[JsonSerializable(typeof(JsonObject))]
[JsonSerializable(typeof(JsonNode))]
public partial class AppJson : JsonSerializerContext { }
