#nullable disable annotations // Disable emitting nullable annotation attributes to generated code (see https://github.com/dotnet/csharplang/blob/main/proposals/csharp-8.0/nullable-reference-types.md#apis-generated-by-the-compiler-or-many-generators)

namespace Sydavex.Core
{
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Text.Json;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower, NumberHandling = JsonNumberHandling.AllowReadingFromString, DefaultIgnoreCondition = JsonIgnoreCondition.Never, WriteIndented = false)]
    [JsonSerializable(typeof(global::Sydavex.Core.ApiResult))]
    [JsonSerializable(typeof(global::Sydavex.Core.LoginResponse))]
    [JsonSerializable(typeof(global::Sydavex.Core.ProfileResponse))]
    [JsonSerializable(typeof(global::Sydavex.Core.HeartbeatResponse))]
    [JsonSerializable(typeof(global::Sydavex.Core.DashboardResponse))]
    [JsonSerializable(typeof(global::Sydavex.Core.LicensePayload))]
    [JsonSerializable(typeof(global::Sydavex.Core.TenantCert))]
    [JsonSerializable(typeof(global::Sydavex.Core.CatalogResponse))]
    [JsonSerializable(typeof(global::Sydavex.Core.PosOrder))]
    [JsonSerializable(typeof(global::Sydavex.Core.PosShift))]
    [JsonSerializable(typeof(global::Sydavex.Core.Payments.DriverInfo))]
    [JsonSerializable(typeof(global::Sydavex.Core.LocalSettings))]
    [JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, string>))]
    [JsonSerializable(typeof(global::System.Text.Json.Nodes.JsonObject))]
    [JsonSerializable(typeof(global::System.Text.Json.Nodes.JsonNode))]
    [GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.504")]
    public partial class AppJson : JsonSerializerContext
    {
        private JsonTypeInfo<global::Sydavex.Core.Category> _Category;
        private JsonTypeInfo<global::Sydavex.Core.ComponentRef> _ComponentRef;
        private JsonTypeInfo<global::Sydavex.Core.CountAmount> _CountAmount;
        private JsonTypeInfo<global::Sydavex.Core.Courier> _Courier;
        private JsonTypeInfo<global::Sydavex.Core.CurrencyConfig> _CurrencyConfig;
        private JsonTypeInfo<global::Sydavex.Core.DashAttention> _DashAttention;
        private JsonTypeInfo<global::Sydavex.Core.DashboardResponse> _DashboardResponse;
        private JsonTypeInfo<global::Sydavex.Core.DashOpen> _DashOpen;
        private JsonTypeInfo<global::Sydavex.Core.DashToday> _DashToday;
        private JsonTypeInfo<global::Sydavex.Core.DayStat> _DayStat;
        private JsonTypeInfo<global::Sydavex.Core.DeviceInfo> _DeviceInfo;
        private JsonTypeInfo<global::Sydavex.Core.DiningTable> _DiningTable;
        private JsonTypeInfo<global::Sydavex.Core.FlowConfig> _FlowConfig;
        private JsonTypeInfo<global::Sydavex.Core.HeartbeatResponse> _HeartbeatResponse;
        private JsonTypeInfo<global::Sydavex.Core.KioskConfig> _KioskConfig;
        private JsonTypeInfo<global::Sydavex.Core.LicensePayload> _LicensePayload;
        private JsonTypeInfo<global::Sydavex.Core.LineOption> _LineOption;
        private JsonTypeInfo<global::Sydavex.Core.LocalSettings> _LocalSettings;
        private JsonTypeInfo<global::Sydavex.Core.LoginResponse> _LoginResponse;
        private JsonTypeInfo<global::Sydavex.Core.OperatorStatus> _OperatorStatus;
        private JsonTypeInfo<global::Sydavex.Core.OptionGroup> _OptionGroup;
        private JsonTypeInfo<global::Sydavex.Core.OptionItem> _OptionItem;
        private JsonTypeInfo<global::Sydavex.Core.OrderLineItem> _OrderLineItem;
        private JsonTypeInfo<global::Sydavex.Core.OrderPayment> _OrderPayment;
        private JsonTypeInfo<global::Sydavex.Core.OrderRow> _OrderRow;
        private JsonTypeInfo<global::Sydavex.Core.Payments.DriverInfo> _DriverInfo;
        private JsonTypeInfo<global::Sydavex.Core.PendingOrder> _PendingOrder;
        private JsonTypeInfo<global::Sydavex.Core.PosOrder> _PosOrder;
        private JsonTypeInfo<global::Sydavex.Core.PosShift> _PosShift;
        private JsonTypeInfo<global::Sydavex.Core.PricingRules> _PricingRules;
        private JsonTypeInfo<global::Sydavex.Core.Product> _Product;
        private JsonTypeInfo<global::Sydavex.Core.ProfileResponse> _ProfileResponse;
        private JsonTypeInfo<global::Sydavex.Core.ReceiptConfig> _ReceiptConfig;
        private JsonTypeInfo<global::Sydavex.Core.ServerClock> _ServerClock;
        private JsonTypeInfo<global::Sydavex.Core.ShopInfo> _ShopInfo;
        private JsonTypeInfo<global::Sydavex.Core.SignedLicense> _SignedLicense;
        private JsonTypeInfo<global::Sydavex.Core.StockInfo> _StockInfo;
        private JsonTypeInfo<global::Sydavex.Core.StockItem> _StockItem;
        private JsonTypeInfo<global::Sydavex.Core.TenantCert> _TenantCert;
        private JsonTypeInfo<global::Sydavex.Core.TopProduct> _TopProduct;
        private JsonTypeInfo<global::Sydavex.Core.UserInfo> _UserInfo;
        private JsonTypeInfo<global::Sydavex.Core.Zone> _Zone;
        private JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::Sydavex.Core.CountAmount>> _DictionaryStringCountAmount;
        private JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, int>> _DictionaryStringInt32;
        private JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, long>> _DictionaryStringInt64;
        private JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, string>> _DictionaryStringString;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.Category>> _ListCategory;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.ComponentRef>> _ListComponentRef;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.Courier>> _ListCourier;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.DayStat>> _ListDayStat;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.DiningTable>> _ListDiningTable;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.LineOption>> _ListLineOption;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.OptionGroup>> _ListOptionGroup;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.OptionItem>> _ListOptionItem;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.OrderLineItem>> _ListOrderLineItem;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.OrderPayment>> _ListOrderPayment;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.OrderRow>> _ListOrderRow;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.PendingOrder>> _ListPendingOrder;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.Product>> _ListProduct;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.StockItem>> _ListStockItem;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.TopProduct>> _ListTopProduct;
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Sydavex.Core.Zone>> _ListZone;
        private JsonTypeInfo<global::System.Collections.Generic.List<string>> _ListString;
        private JsonTypeInfo<global::System.Text.Json.JsonElement> _JsonElement;
        private JsonTypeInfo<global::System.Text.Json.Nodes.JsonNode> _JsonNode;
        private JsonTypeInfo<global::System.Text.Json.Nodes.JsonObject> _JsonObject;
        private JsonTypeInfo<int> _Int32;
        private JsonTypeInfo<int?> _NullableInt32;
        private JsonTypeInfo<long> _Int64;
        private JsonTypeInfo<long?> _NullableInt64;
        private JsonTypeInfo<string> _String;

        private const global::System.Reflection.BindingFlags InstanceMemberBindingFlags = global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic;

        private JsonTypeInfo<bool> _Boolean;
        public JsonTypeInfo<bool> Boolean
        {
            get => _Boolean ?? (_Boolean = (JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool)));
        }

        private JsonTypeInfo<bool> Create_Boolean(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out JsonTypeInfo<bool> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool>(options, JsonMetadataServices.BooleanConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private JsonTypeInfo<bool?> _NullableBoolean;
        public JsonTypeInfo<bool?> NullableBoolean
        {
            get => _NullableBoolean ?? (_NullableBoolean = (JsonTypeInfo<bool?>)Options.GetTypeInfo(typeof(bool?)));
        }

        private JsonTypeInfo<bool?> Create_NullableBoolean(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool?>(options, out JsonTypeInfo<bool?> jsonTypeInfo))
            {
                JsonConverter<bool?> converter = JsonMetadataServices.GetNullableConverter<bool>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private JsonTypeInfo<global::Sydavex.Core.ApiResult> _ApiResult;
        public JsonTypeInfo<global::Sydavex.Core.ApiResult> ApiResult
        {
            get => _ApiResult ?? (_ApiResult = (JsonTypeInfo<global::Sydavex.Core.ApiResult>)Options.GetTypeInfo(typeof(global::Sydavex.Core.ApiResult)));
        }

        private JsonTypeInfo<global::Sydavex.Core.ApiResult> Create_ApiResult(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Sydavex.Core.ApiResult>(options, out JsonTypeInfo<global::Sydavex.Core.ApiResult> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Sydavex.Core.ApiResult> objectInfo = new JsonObjectInfoValues<global::Sydavex.Core.ApiResult>
                {
                    ObjectCreator = () => new global::Sydavex.Core.ApiResult(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ApiResultPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Sydavex.Core.ApiResult).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ApiResultSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Sydavex.Core.ApiResult>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] ApiResultPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[3];

            var info0 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.ApiResult),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.ApiResult)obj).Ok,
                Setter = static (obj, value) => ((global::Sydavex.Core.ApiResult)obj).Ok = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Ok",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.ApiResult).GetProperty("Ok", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info0);

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.ApiResult),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.ApiResult)obj).Code,
                Setter = static (obj, value) => ((global::Sydavex.Core.ApiResult)obj).Code = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Code",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.ApiResult).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.ApiResult),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.ApiResult)obj).Message,
                Setter = static (obj, value) => ((global::Sydavex.Core.ApiResult)obj).Message = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Message",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.ApiResult).GetProperty("Message", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            return properties;
        }

        private void ApiResultSerializeHandler(Utf8JsonWriter writer, global::Sydavex.Core.ApiResult value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteBoolean(PropName_ok, value.Ok);
            writer.WriteString(PropName_code, value.Code);
            writer.WriteString(PropName_message, value.Message);
            writer.WriteEndObject();
        }

        private JsonTypeInfo<global::Sydavex.Core.CatalogResponse> _CatalogResponse;
        public JsonTypeInfo<global::Sydavex.Core.CatalogResponse> CatalogResponse
        {
            get => _CatalogResponse ?? (_CatalogResponse = (JsonTypeInfo<global::Sydavex.Core.CatalogResponse>)Options.GetTypeInfo(typeof(global::Sydavex.Core.CatalogResponse)));
        }

        private JsonTypeInfo<global::Sydavex.Core.CatalogResponse> Create_CatalogResponse(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Sydavex.Core.CatalogResponse>(options, out JsonTypeInfo<global::Sydavex.Core.CatalogResponse> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Sydavex.Core.CatalogResponse> objectInfo = new JsonObjectInfoValues<global::Sydavex.Core.CatalogResponse>
                {
                    ObjectCreator = () => new global::Sydavex.Core.CatalogResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => CatalogResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Sydavex.Core.CatalogResponse).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = CatalogResponseSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Sydavex.Core.CatalogResponse>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
