using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Nodes;
using Sydavex.Core.Payments;

namespace Sydavex.Core;

// Source-generated JSON — avoids runtime reflection.
// DefaultIgnoreCondition=Never keeps null-valued fields; Never is also the runtime default.
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower,
    DefaultIgnoreCondition = JsonIgnoreCondition.Never,
    NumberHandling = JsonNumberHandling.AllowReadingFromString,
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
[JsonSerializable(typeof(DriverInfo))]
[JsonSerializable(typeof(LocalSettings))]
[JsonSerializable(typeof(Dictionary<string, string>))]
[JsonSerializable(typeof(JsonObject))]
[JsonSerializable(typeof(JsonNode))]
public partial class AppJson : JsonSerializerContext
{
}
