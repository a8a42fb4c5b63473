using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.Text.Json.Nodes;
using Sydavex.Core.Payments;

namespace Sydavex.Core;

/// <summary>
/// All HTTP / settings JSON shapes declared once so the app can run under
/// Native AOT (which rules out the reflection serializer). Reads and
/// writes both use snake_case property names.
/// </summary>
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
[JsonSerializable(typeof(DriverInfo))]
[JsonSerializable(typeof(LocalSettings))]
[JsonSerializable(typeof(Dictionary<string, string>))]
[JsonSerializable(typeof(JsonObject))]
[JsonSerializable(typeof(JsonNode))]
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    NumberHandling = JsonNumberHandling.AllowReadingFromString,
    DefaultIgnoreCondition = JsonIgnoreCondition.Never,
    WriteIndented = false)]
public partial class AppJson : JsonSerializerContext { }
