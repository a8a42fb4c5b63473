using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization.Metadata;

namespace Sydavex.Core;

/// <summary>The server answered with an error status or with "ok": false.</summary>
public sealed class ApiException(int status, string? code, string message) : Exception(message)
{
    /// <summary>The HTTP status; 200 when the answer itself said "ok": false.</summary>
    public int Status { get; } = status;
    /// <summary>The server's error code ("bad_credentials", "device_pending", …), if it sent one.</summary>
    public string? Code { get; } = code;
}

/// <summary>The server could not be reached: no network, no answer in time, or no server set.</summary>
public sealed class OfflineException(string message, Exception? inner = null) : Exception(message, inner);

/// <summary>
/// The restaurant's server, at the address in LocalSettings, signed in with the session token
/// kept there. Every answer is a JSON object; a connection that fails is an OfflineException,
/// an error status or "ok": false an ApiException.
/// </summary>
public static class Api
{
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(20) };

    /// <summary>Raised when the server turns the session's token away (401): the device was
    /// revoked or signed out elsewhere. May be raised off the UI thread.</summary>
    public static event Action<ApiException>? Unauthorized;

    public static Task<JsonObject> Raw(HttpMethod method, string path, JsonObject? body = null,
        Dictionary<string, string?>? query = null, CancellationToken ct = default)
        => Raw(method, path, body, (IDictionary<string, string?>?)query, ct);

    public static Task<JsonObject> Raw(HttpMethod method, string path, JsonObject? body,
        IDictionary<string, string?>? query, CancellationToken ct = default)
        => Send(LocalSettings.Current.BaseUrl, method, path + Query(query), Json(body), true, ct);

    public static async Task<T> Get<T>(string path, JsonTypeInfo<T> type, CancellationToken ct = default) where T : ApiResult
        => Read(await Raw(HttpMethod.Get, path, ct: ct), type);

    public static async Task<T> Post<T>(string path, JsonObject body, JsonTypeInfo<T> type, CancellationToken ct = default) where T : ApiResult
        => Read(await Raw(HttpMethod.Post, path, body, ct: ct), type);

    /// <summary>A POST whose answer is read as a single object.</summary>
    public static Task<JsonObject> PostOne(string path, JsonObject body, CancellationToken ct = default)
        => Raw(HttpMethod.Post, path, body, ct: ct);

    /// <summary>Sends a file as a multipart form, under the given field name.</summary>
    public static async Task<JsonObject> Upload(string path, string file, string field, CancellationToken ct = default)
    {
        using var form = new MultipartFormDataContent();
        var content = new ByteArrayContent(await File.ReadAllBytesAsync(file, ct));
        content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
        form.Add(content, field, Path.GetFileName(file));
        return await Send(LocalSettings.Current.BaseUrl, HttpMethod.Post, path, form, true, ct);
    }

    /// <summary>The vendor's center (sign-up, connecting a restaurant): no token, fixed address.</summary>
    public static Task<JsonObject> Center(string path, JsonObject body, CancellationToken ct = default)
        => Send(AppInfo.CenterUrl, HttpMethod.Post, path, Json(body), false, ct);

    private static async Task<JsonObject> Send(string baseUrl, HttpMethod method, string pathAndQuery,
        HttpContent? content, bool signed, CancellationToken ct)
    {
        if (baseUrl == "") throw new OfflineException(Loc.T("conn.offline"));
        using var req = new HttpRequestMessage(method, baseUrl + pathAndQuery) { Content = content };
        var token = signed ? LocalSettings.Current.Token : "";
        if (token != "") req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
        req.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        // The server writes its messages in the language of the screen that shows them.
        req.Headers.AcceptLanguage.Add(new StringWithQualityHeaderValue(Loc.Lang));
        HttpStatusCode status;
        string text;
        try
        {
            using var res = await Http.SendAsync(req, ct);
            status = res.StatusCode;
            text = await res.Content.ReadAsStringAsync(ct);
        }
        catch (OperationCanceledException) when (ct.IsCancellationRequested) { throw; }
        // The timeout surfaces as a cancellation the caller did not ask for.
        catch (Exception e) when (e is HttpRequestException or OperationCanceledException)
        {
            throw new OfflineException(Loc.T("conn.offline"), e);
        }
        JsonObject? answer;
        try { answer = JsonNode.Parse(text) as JsonObject; }
        catch (JsonException) { answer = null; }
        var code = (int)status;
        if (answer is null || code >= 400 || (answer["ok"] is JsonValue && !J.B(answer, "ok")))
        {
            var message = J.S(answer, "message", J.S(answer, "error", Loc.T("common.error")));
            var ex = new ApiException(code, J.S(answer, "code") is { Length: > 0 } c ? c : null, message);
            if (code == 401 && token != "") Unauthorized?.Invoke(ex);
            throw ex;
        }
        return answer;
    }

    private static T Read<T>(JsonObject answer, JsonTypeInfo<T> type)
        => answer.Deserialize(type) ?? throw new ApiException(200, null, Loc.T("common.error"));

    private static StringContent? Json(JsonObject? body)
        => body is null ? null : new StringContent(body.ToJsonString(), Encoding.UTF8, "application/json");

    private static string Query(IDictionary<string, string?>? query)
    {
        var pairs = query?.Where(kv => kv.Value is not null).ToList();
        return pairs is { Count: > 0 }
            ? "?" + string.Join("&", pairs.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value!)))
            : "";
    }
}
