namespace Sydavex.Core
{
    using global::System;
    using global::System.Buffers;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.IO;
    using global::System.Reflection;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;
    using global::System.Threading;

    public partial class AppJson : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private void OrderRowSerializeHandler(Utf8JsonWriter writer, global::Sydavex.Core.OrderRow? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_code, value.Code);
            writer.WriteString(PropName_status, value.Status);
            writer.WriteString(PropName_status_text, value.StatusText);
            writer.WriteString(PropName_channel, value.Channel);
            writer.WriteString(PropName_type, value.Type);
            writer.WriteString(PropName_customer, value.Customer);
            writer.WriteString(PropName_phone, value.Phone);
            writer.WriteString(PropName_address, value.Address);
            writer.WriteString(PropName_table_name, value.TableName);
            writer.WritePropertyName(PropName_ticket_no);
            JsonSerializer.Serialize(writer, value.TicketNo, NullableInt32);
            writer.WriteNumber(PropName_total, value.Total);
            writer.WriteNumber(PropName_paid_amount, value.PaidAmount);
            writer.WriteString(PropName_payment_status, value.PaymentStatus);
            writer.WriteString(PropName_payment_method, value.PaymentMethod);
            writer.WriteNumber(PropName_items_count, value.ItemsCount);
            writer.WritePropertyName(PropName_courier_id);
            JsonSerializer.Serialize(writer, value.CourierId, NullableInt32);
            writer.WriteString(PropName_courier_name, value.CourierName);
            writer.WriteBoolean(PropName_acked, value.Acked);
            writer.WriteString(PropName_note, value.Note);
            writer.WriteString(PropName_created_at, value.CreatedAt);
            writer.WriteEndObject();
        }

        /// <summary>Defines the source generated JSON serialization contract metadata for a given type.</summary>
        public JsonTypeInfo<global::Sydavex.Core.Payments.DriverInfo> DriverInfo => _DriverInfo ??= (JsonTypeInfo<global::Sydavex.Core.Payments.DriverInfo>)Options.GetTypeInfo(typeof(global::Sydavex.Core.Payments.DriverInfo));

        private JsonTypeInfo<global::Sydavex.Core.Payments.DriverInfo> Create_DriverInfo(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Sydavex.Core.Payments.DriverInfo>(options, out JsonTypeInfo<global::Sydavex.Core.Payments.DriverInfo> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Sydavex.Core.Payments.DriverInfo> objectInfo = new JsonObjectInfoValues<global::Sydavex.Core.Payments.DriverInfo>
                {
                    ObjectCreator = static () => new global::Sydavex.Core.Payments.DriverInfo(),
                    PropertyMetadataInitializer = _ => DriverInfoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Sydavex.Core.Payments.DriverInfo).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, Type.EmptyTypes, modifiers: null),
                    SerializeHandler = DriverInfoSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Sydavex.Core.Payments.DriverInfo>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] DriverInfoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[12];

            var info0 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.Payments.DriverInfo),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.Payments.DriverInfo)obj).Id,
                Setter = static (obj, value) => ((global::Sydavex.Core.Payments.DriverInfo)obj).Id = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Payments.DriverInfo).GetProperty("Id", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(string), Type.EmptyTypes, modifiers: null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.Payments.DriverInfo),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.Payments.DriverInfo)obj).Name,
                Setter = static (obj, value) => ((global::Sydavex.Core.Payments.DriverInfo)obj).Name = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Payments.DriverInfo).GetProperty("Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(string), Type.EmptyTypes, modifiers: null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.Payments.DriverInfo),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.Payments.DriverInfo)obj).Psp,
                Setter = static (obj, value) => ((global::Sydavex.Core.Payments.DriverInfo)obj).Psp = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Psp",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Payments.DriverInfo).GetProperty("Psp", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(string), Type.EmptyTypes, modifiers: null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            var info3 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.Payments.DriverInfo),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.Payments.DriverInfo)obj).Kind,
                Setter = static (obj, value) => ((global::Sydavex.Core.Payments.DriverInfo)obj).Kind = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Kind",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Payments.DriverInfo).GetProperty("Kind", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(string), Type.EmptyTypes, modifiers: null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            var info4 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.Payments.DriverInfo),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.Payments.DriverInfo)obj).Version,
                Setter = static (obj, value) => ((global::Sydavex.Core.Payments.DriverInfo)obj).Version = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Version",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Payments.DriverInfo).GetProperty("Version", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(string), Type.EmptyTypes, modifiers: null),
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info4);
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;

            var info5 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.Payments.DriverInfo),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.Payments.DriverInfo)obj).Exe,
                Setter = static (obj, value) => ((global::Sydavex.Core.Payments.DriverInfo)obj).Exe = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Exe",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Payments.DriverInfo).GetProperty("Exe", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(string), Type.EmptyTypes, modifiers: null),
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info5);
            properties[5].IsGetNullable = false;
            properties[5].IsSetNullable = false;

            var info6 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.Payments.DriverInfo),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.Payments.DriverInfo)obj).Enabled,
                Setter = static (obj, value) => ((global::Sydavex.Core.Payments.DriverInfo)obj).Enabled = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Enabled",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Payments.DriverInfo).GetProperty("Enabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(bool?), Type.EmptyTypes, modifiers: null),
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo<bool?>(options, info6);

            var info7 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.Payments.DriverInfo),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.Payments.DriverInfo)obj).DetectTimeoutMs,
                Setter = static (obj, value) => ((global::Sydavex.Core.Payments.DriverInfo)obj).DetectTimeoutMs = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DetectTimeoutMs",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Payments.DriverInfo).GetProperty("DetectTimeoutMs", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(int), Type.EmptyTypes, modifiers: null),
            };

            properties[7] = JsonMetadataServices.CreatePropertyInfo<int>(options, info7);

            var info8 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.Payments.DriverInfo),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.Payments.DriverInfo)obj).PurchaseTimeoutMs,
                Setter = static (obj, value) => ((global::Sydavex.Core.Payments.DriverInfo)obj).PurchaseTimeoutMs = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PurchaseTimeoutMs",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Payments.DriverInfo).GetProperty("PurchaseTimeoutMs", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(int), Type.EmptyTypes, modifiers: null),
            };

            properties[8] = JsonMetadataServices.CreatePropertyInfo<int>(options, info8);

            var info9 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<string?>?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.Payments.DriverInfo),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.Payments.DriverInfo)obj).Currencies,
                Setter = static (obj, value) => ((global::Sydavex.Core.Payments.DriverInfo)obj).Currencies = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Currencies",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Payments.DriverInfo).GetProperty("Currencies", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(global::System.Collections.Generic.List<string>), Type.EmptyTypes, modifiers: null),
            };

            properties[9] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<string?>?>(options, info9);

            var info10 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.Payments.DriverInfo),
                Converter = null,
                Getter = null,
                Setter = null,
                IgnoreCondition = JsonIgnoreCondition.Always,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Folder",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Payments.DriverInfo).GetProperty("Folder", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(string), Type.EmptyTypes, modifiers: null),
            };

            properties[10] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info10);
            properties[10].IsGetNullable = false;
            properties[10].IsSetNullable = false;

            var info11 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.Payments.DriverInfo),
                Converter = null,
                Getter = null,
                Setter = null,
                IgnoreCondition = JsonIgnoreCondition.Always,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExePath",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Payments.DriverInfo).GetProperty("ExePath", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(string), Type.EmptyTypes, modifiers: null),
            };

            properties[11] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info11);
            properties[11].IsGetNullable = false;
            properties[11].IsSetNullable = false;

            return properties;
        }

        private void DriverInfoSerializeHandler(Utf8JsonWriter writer, global::Sydavex.Core.Payments.DriverInfo? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_id, value.Id);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_psp, value.Psp);
            writer.WriteString(PropName_kind, value.Kind);
            writer.WriteString(PropName_version, value.Version);
            writer.WriteString(PropName_exe, value.Exe);
            writer.WritePropertyName(PropName_enabled);
            JsonSerializer.Serialize(writer, value.Enabled, NullableBoolean);
            writer.WriteNumber(PropName_detect_timeout_ms, value.DetectTimeoutMs);
            writer.WriteNumber(PropName_purchase_timeout_ms, value.PurchaseTimeoutMs);
            writer.WritePropertyName(PropName_currencies);
            ListStringSerializeHandler(writer, value.Currencies);
            writer.WriteEndObject();
        }

        /// <summary>Defines the source generated JSON serialization contract metadata for a given type.</summary>
        public JsonTypeInfo<PendingOrder> PendingOrder => _PendingOrder ??= (JsonTypeInfo<PendingOrder>)Options.GetTypeInfo(typeof(PendingOrder));

        private JsonTypeInfo<PendingOrder> Create_PendingOrder(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<PendingOrder>(options, out JsonTypeInfo<PendingOrder> jsonTypeInfo))
            {
                JsonObjectInfoValues<PendingOrder> objectInfo = new JsonObjectInfoValues<PendingOrder>
                {
                    ObjectCreator = static () => new PendingOrder(),
                    PropertyMetadataInitializer = _ => PendingOrderPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(PendingOrder).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, Type.EmptyTypes, modifiers: null),
                    SerializeHandler = PendingOrderSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<PendingOrder>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
