using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Sydavex.Core;

// JSON source-generation context. Call sites pass a JsonTypeInfo<T> from
// this context instead of using reflection-based serialization.

// Serializer settings: snake_case property names, numbers may be read from
// strings, and nulls are never ignored. WriteIndented stays false, so the
// output has no extra whitespace.
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    NumberHandling = JsonNumberHandling.AllowReadingFromString,
    DefaultIgnoreCondition = JsonIgnoreCondition.Never,
    WriteIndented = false)]
// -- Payload types ------------------------------------------------------------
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
// -- Payment driver info ------------------------------------------------------
[JsonSerializable(typeof(Sydavex.Core.Payments.DriverInfo))]
// -- Device config + flat key/value caches ------------------------------------
[JsonSerializable(typeof(LocalSettings))]
[JsonSerializable(typeof(Dictionary<string, string>))]
// -- JSON DOM shapes ----------------------------------------------------------
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonObject))]
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonNode))]
public partial class AppJson : JsonSerializerContext
{
}
