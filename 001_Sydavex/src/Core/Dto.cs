using System.Text.Json;

namespace Sydavex.Core;

// Every server answer has this shape.
public class ApiResult
{
    public bool Ok { get; set; }
    public string? Code { get; set; }
    public string? Message { get; set; }
}

/// <summary>
/// A login returns the profile fields plus the session token, which LocalSettings.Token stores
/// encrypted.
/// </summary>
public sealed class LoginResponse : ProfileResponse
{
    public string Token { get; set; } = "";
}

/// <summary>
/// The signed-in user, the device and the shop, with the server's clock and the signed licence;
/// /me answers this and a login adds the token to it.
/// </summary>
public class ProfileResponse : ApiResult
{
    public UserInfo User { get; set; } = new();
    public DeviceInfo Device { get; set; } = new();
    public ShopInfo Shop { get; set; } = new();
    // The server's current time.
    public string? ServerTime { get; set; }
    public ServerClock? Clock { get; set; }
    // The signed license bundle, if sent.
    public SignedLicense? License { get; set; }
}

public sealed class UserInfo
{
    public string Name { get; set; } = "";
    public string Role { get; set; } = "";
    public List<string> Permissions { get; set; } = new();
}

/// <summary>
/// This device as the server knows it; a device waits on the pending screen until it is approved.
/// </summary>
public sealed class DeviceInfo
{
    public int Id { get; set; }
    public string Name { get; set; } = "";
    public string Kind { get; set; } = "";
    public bool Approved { get; set; }
}

public sealed class ShopInfo
{
    public string Name { get; set; } = "";
    public string Phone { get; set; } = "";
    public string Address { get; set; } = "";
    public string? Logo { get; set; }
    public string Currency { get; set; } = "";
}

/// <summary>
/// The server's clock: its time in Unix milliseconds, its IANA time zone and that zone's offset
/// from UTC in seconds.
/// </summary>
public sealed class ServerClock
{
    public long ServerMs { get; set; }
    public string? Timezone { get; set; }
    public int UtcOffset { get; set; }
}

/// <summary>
/// The licence as the server issued it: base64 payload and signature, and the optional
/// vendor-signed tenant map that names the licence server. The strings are kept verbatim, since
/// the signatures cover them as sent.
/// </summary>
public sealed class SignedLicense
{
    public string Payload { get; set; } = "";
    public string Signature { get; set; } = "";
    public string? TenantPayload { get; set; }
    public string? TenantSignature { get; set; }
}

/// <summary>One order in the server's lists.</summary>
public sealed class OrderRow
{
    public int Id { get; set; }
    public string Code { get; set; } = "";
    public string Status { get; set; } = "";
    public string? StatusText { get; set; }
    public string Channel { get; set; } = "";
    public string Type { get; set; } = "";
    public string? Customer { get; set; }
    public string? Phone { get; set; }
    public string? Address { get; set; }
    public string? TableName { get; set; }
    public int? TicketNo { get; set; }
    public long Total { get; set; }
    public long PaidAmount { get; set; }
    public string? PaymentStatus { get; set; }
    public string? PaymentMethod { get; set; }
    public int ItemsCount { get; set; }
    public int? CourierId { get; set; }
    public string? CourierName { get; set; }
    public bool Acked { get; set; }
    public string? Note { get; set; }
    public string? CreatedAt { get; set; }
}

public sealed class PendingOrder
{
    public string Code { get; set; } = "";
    public string Type { get; set; } = "";
    public string? Customer { get; set; }
    public string? Phone { get; set; }
    public long Total { get; set; }
    public int Items { get; set; }
    public string? Note { get; set; }
    public string? Address { get; set; }
    public string? CreatedAt { get; set; }
    /// <summary>
    /// The age is as the server reports it; its unit is not fixed here.
    /// </summary>
    public int Age { get; set; }
}

public sealed class HeartbeatResponse : ApiResult
{
    // The server's current time.
    public string? ServerTime { get; set; }
    // The server's clock state.
    public ServerClock? Clock { get; set; }
    // The signed license bundle, if sent.
    public SignedLicense? License { get; set; }
    public bool Accepting { get; set; }
    public int PendingCount { get; set; }
    public int OldestSeconds { get; set; }
    public int OpenCount { get; set; }
    public int OnlineDevices { get; set; }
    public string CatalogVersion { get; set; } = "";
    /// <summary>
    /// The default of 40 applies when the server omits the field.
    /// </summary>
    public int NagSeconds { get; set; } = 40;
    /// <summary>
    /// The defaults on the collections keep a missing field as an empty list, never null.
    /// </summary>
    public List<PendingOrder> Pending { get; set; } = new();
}

public sealed class CountAmount { public int Count { get; set; } public long Amount { get; set; } }
public sealed class DayStat { public string Date { get; set; } = ""; public string? Label { get; set; } public int Count { get; set; } public long Amount { get; set; } }
public sealed class TopProduct { public int? ProductId { get; set; } public string Name { get; set; } = ""; public int Qty { get; set; } public long Amount { get; set; } public int Orders { get; set; } }

public sealed class DashToday
{
    public int Orders { get; set; }
    public long Revenue { get; set; }
    public long Average { get; set; }
    public int Canceled { get; set; }
    public int NewCustomers { get; set; }
    public Dictionary<string, CountAmount> ByChannel { get; set; } = new();
}

public sealed class DashOpen
{
    public int Orders { get; set; }
    public int Tables { get; set; }
    public int OnTheWay { get; set; }
    public int PendingAck { get; set; }
}

public sealed class DashAttention
{
    public int PendingReviews { get; set; }
    public int NewMessages { get; set; }
    public int OutOfStock { get; set; }
    public int PendingDevices { get; set; }
    public int DeliveryIssues { get; set; }
    public int NoCourier { get; set; }
}

public sealed class OperatorStatus
{
    public bool Required { get; set; }
    public bool Online { get; set; }
    public bool Blocking { get; set; }
    public int Devices { get; set; }
}

// The dashboard summary the server returns.
public sealed class DashboardResponse : ApiResult
{
    /// <summary>
    /// The nested objects default to empty instances, so a partial answer never yields null
    /// sections.
    /// </summary>
    public DashToday Today { get; set; } = new();
    public DashOpen Open { get; set; } = new();
    public DashAttention Attention { get; set; } = new();
    public List<DayStat> Week { get; set; } = new();
    public List<TopProduct> Top { get; set; } = new();
    public List<OrderRow> Latest { get; set; } = new();
    public OperatorStatus Operator { get; set; } = new();
    /// <summary>
    /// Hours stays a raw JsonElement, and when the field is absent it is the default element, whose
    /// ValueKind is Undefined.
    /// </summary>
    public JsonElement Hours { get; set; }
}
