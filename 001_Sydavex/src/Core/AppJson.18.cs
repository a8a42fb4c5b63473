using System.Text.Json.Serialization;

namespace Sydavex.Core;

/// <summary>
/// Source-generated JSON context for AOT-safe serialization/deserialization of manual request/response DTOs in this client.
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
[JsonSerializable(typeof(Sydavex.Core.Payments.DriverInfo))]
[JsonSerializable(typeof(LocalSettings))]
[JsonSerializable(typeof(System.Collections.Generic.Dictionary<string, string>))]
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonObject))]
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonNode))]
public partial class AppJson : JsonSerializerContext;
