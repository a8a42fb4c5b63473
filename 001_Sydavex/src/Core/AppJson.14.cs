using System.Collections.Generic;using System.Text.Json.Serialization;using System.Text.Json.Nodes;using Sydavex.Core.Auth;using Sydavex.Core.Payments;using Sydavex.Core.Orders;using Sydavex.Core.Catalog;using Sydavex.Core.Settings;
namespace Sydavex.Core;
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
[JsonSerializable(typeof(Payments.DriverInfo))]
[JsonSerializable(typeof(LocalSettings))]
[JsonSerializable(typeof(Dictionary<string,string>))]
[JsonSerializable(typeof(JsonObject))]
[JsonSerializable(typeof(JsonNode))]
[JsonSourceGenerationOptions(PropertyNamingPolicy=JsonKnownNamingPolicy.SnakeCaseLower,NumberHandling=JsonNumberHandling.AllowReadingFromString,DefaultIgnoreCondition=JsonIgnoreCondition.Never,WriteIndented=false)]
public partial class AppJson:JsonSerializerContext{}
