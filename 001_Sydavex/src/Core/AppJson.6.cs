/*
 * Supplies System.Text.Json metadata and writers for DeviceInfo, DiningTable, FlowConfig and
 * HeartbeatResponse within the AppJson serializer context. Each public type-info property caches,
 * on first read, what Options.GetTypeInfo returns for its type. Each Create_ method builds that
 * info in one of two ways: around a converter registered in the options, or from a parameterless
 * constructor, a lazily run PropInit array of getters and setters, and a SerializeHandler. The
 * PropInit descriptors drive metadata-based reading and writing. The SerializeHandler methods
 * write the same members straight to a Utf8JsonWriter in a fixed order, so a model change must be
 * made in both places.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Sydavex.Core;

public partial class AppJson : JsonSerializerContext, IJsonTypeInfoResolver
{
    /// <summary>
    /// Builds the four descriptors for DeviceInfo at indices 0 to 3, in the order Id, Name, Kind,
    /// Approved. The array length must grow with any added property, or the next index assignment
    /// throws IndexOutOfRangeException. Getters and setters are static lambdas that cast the boxed
    /// object, so they capture nothing and throw InvalidCastException if given another type.
    /// </summary>
    private static JsonPropertyInfo[] DeviceInfoPropInit(JsonSerializerOptions options)
    {
        var properties = new JsonPropertyInfo[4];

        // Converter null lets the options supply the int converter. JsonPropertyName null leaves
        // the JSON name to the options' naming policy, so with no policy the member is matched as
        // Id.
        var info0 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.DeviceInfo),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.DeviceInfo)obj).Id,
            Setter = static (obj, value) => ((global::Sydavex.Core.DeviceInfo)obj).Id = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.DeviceInfo).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        };
        // CreatePropertyInfo binds these values to the given options. The attribute factory above
        // runs only when something asks for the property's custom attributes. Its GetProperty call
        // matches both the name and the exact int return type, so renaming or retyping Id without
        // updating it yields null.
        properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.DeviceInfo),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.DeviceInfo)obj).Name,
            Setter = static (obj, value) => ((global::Sydavex.Core.DeviceInfo)obj).Name = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.DeviceInfo).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        // Marking Name non-nullable for both get and set means that, when the options respect
        // nullable annotations, serializing a null Name or reading a JSON null into it throws
        // JsonException; with that setting off, null passes through.
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;

        var info2 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.DeviceInfo),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.DeviceInfo)obj).Kind,
            Setter = static (obj, value) => ((global::Sydavex.Core.DeviceInfo)obj).Kind = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Kind",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.DeviceInfo).GetProperty("Kind", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
        // Kind follows the same non-nullable rule as Name.
        properties[2].IsGetNullable = false;
        properties[2].IsSetNullable = false;

        var info3 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.DeviceInfo),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.DeviceInfo)obj).Approved,
            Setter = static (obj, value) => ((global::Sydavex.Core.DeviceInfo)obj).Approved = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Approved",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.DeviceInfo).GetProperty("Approved", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
        };
        // Approved is a bool, so it needs no nullability flags and maps only to JSON true or
        // false.
        properties[3] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);

        return properties;
    }

    /// <summary>
    /// Writes a DeviceInfo without consulting the descriptors. A null reference becomes a JSON
    /// null; otherwise it writes an object with four members in the same order as
    /// DeviceInfoPropInit. Keys come from the PropName_ fields rather than from PropertyName, so
    /// renaming or adding a property needs a matching change here. Example: Id 7 and Approved true
    /// produce the number 7 and the literal true.
    /// </summary>
    private void DeviceInfoSerializeHandler(Utf8JsonWriter writer, global::Sydavex.Core.DeviceInfo? value)
    {
        // The null check lets this handler serve both a null root value and a null member of an
        // enclosing object.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteNumber(PropName_id, value.Id);
        // Utf8JsonWriter.WriteString writes a null string as JSON null, so a null Name appears as
        // null on this path.
        writer.WriteString(PropName_name, value.Name);
        writer.WriteString(PropName_kind, value.Kind);
        writer.WriteBoolean(PropName_approved, value.Approved);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Reads the type info from Options once and keeps it in _DiningTable, so later reads return
    /// the same instance. The ??= is not a lock, so two threads reading it first may both resolve
    /// it; one result is kept.
    /// </summary>
    public JsonTypeInfo<global::Sydavex.Core.DiningTable> DiningTable
    {
        get => _DiningTable ??= (JsonTypeInfo<global::Sydavex.Core.DiningTable>)Options.GetTypeInfo(typeof(global::Sydavex.Core.DiningTable));
    }

    /// <summary>
    /// If the options carry a converter for DiningTable, TryGetTypeInfoForRuntimeCustomConverter
    /// builds the info around that converter and the object metadata below is skipped. Otherwise
    /// the type is described by its constructor, its lazily built properties and the fast-path
    /// writer.
    /// </summary>
    private JsonTypeInfo<global::Sydavex.Core.DiningTable> Create_DiningTable(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Sydavex.Core.DiningTable>(options, out JsonTypeInfo<global::Sydavex.Core.DiningTable> jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::Sydavex.Core.DiningTable>
            {
                // Deserialization creates the instance with the parameterless constructor and then
                // assigns each member through its setter. The PropertyMetadataInitializer ignores
                // its argument and captures options, so descriptors are built on first use against
                // the same options passed to this method.
                ObjectCreator = static () => new global::Sydavex.Core.DiningTable(),
                PropertyMetadataInitializer = _ => DiningTablePropInit(options),
                ConstructorAttributeProviderFactory = static () => typeof(global::Sydavex.Core.DiningTable).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = DiningTableSerializeHandler
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Sydavex.Core.DiningTable>(options, objectInfo);
            // A null NumberHandling sets no per-type override, so the options' number handling
            // decides, for example, whether the string "4" is accepted for Seats.
            jsonTypeInfo.NumberHandling = null;
        }

        // OriginatingResolver is set on both branches, so the info records this context as its
        // source even when it wraps a runtime converter.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Five descriptors at indices 0 to 4, in the order Id, Name, NameEn, Area, Seats. Keep this
    /// count and order in step with DiningTableSerializeHandler.
    /// </summary>
    private static JsonPropertyInfo[] DiningTablePropInit(JsonSerializerOptions options)
    {
        var properties = new JsonPropertyInfo[5];

        var info0 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.DiningTable),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.DiningTable)obj).Id,
            Setter = static (obj, value) => ((global::Sydavex.Core.DiningTable)obj).Id = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.DiningTable).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.DiningTable),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.DiningTable)obj).Name,
            Setter = static (obj, value) => ((global::Sydavex.Core.DiningTable)obj).Name = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.DiningTable).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        // Only Name is marked non-nullable here; with nullable annotations respected, a null Name
        // throws on write and on read.
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;

        var info2 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.DiningTable),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.DiningTable)obj).NameEn,
            Setter = static (obj, value) => ((global::Sydavex.Core.DiningTable)obj).NameEn = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "NameEn",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.DiningTable).GetProperty("NameEn", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        // NameEn, like Area below, gets no nullability flags. A null value is therefore written
        // and read as JSON null whatever the options' nullable-annotation setting.
        properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

        var info3 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.DiningTable),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.DiningTable)obj).Area,
            Setter = static (obj, value) => ((global::Sydavex.Core.DiningTable)obj).Area = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Area",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.DiningTable).GetProperty("Area", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

        var info4 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.DiningTable),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.DiningTable)obj).Seats,
            Setter = static (obj, value) => ((global::Sydavex.Core.DiningTable)obj).Seats = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Seats",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.DiningTable).GetProperty("Seats", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        };
        // Seats is a plain int descriptor; a JSON number outside the int range fails to read
        // rather than wrapping.
        properties[4] = JsonMetadataServices.CreatePropertyInfo<int>(options, info4);

        return properties;
    }

    /// <summary>
    /// Writes the five DiningTable members in PropInit order. A null NameEn or Area appears as a
    /// JSON null member rather than being omitted. Example: Id 3, NameEn null, Seats 4 writes 3,
    /// null and 4 under their keys.
    /// </summary>
    private void DiningTableSerializeHandler(Utf8JsonWriter writer, global::Sydavex.Core.DiningTable? value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteNumber(PropName_id, value.Id);
        writer.WriteString(PropName_name, value.Name);
        // The key for NameEn comes from its own PropName_ field, separate from the one used for
        // Name.
        writer.WriteString(PropName_name_en, value.NameEn);
        writer.WriteString(PropName_area, value.Area);
        writer.WriteNumber(PropName_seats, value.Seats);
        writer.WriteEndObject();
    }

    public JsonTypeInfo<global::Sydavex.Core.FlowConfig> FlowConfig
    {
        // Caches the FlowConfig info in _FlowConfig on first read, in the same way as DiningTable.
        get => _FlowConfig ??= (JsonTypeInfo<global::Sydavex.Core.FlowConfig>)Options.GetTypeInfo(typeof(global::Sydavex.Core.FlowConfig));
    }

    /// <summary>
    /// Builds FlowConfig info by the same two-way choice as Create_DiningTable: a runtime converter
    /// if one is registered, otherwise constructor, lazy descriptors and
    /// FlowConfigSerializeHandler.
    /// </summary>
    private JsonTypeInfo<global::Sydavex.Core.FlowConfig> Create_FlowConfig(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Sydavex.Core.FlowConfig>(options, out JsonTypeInfo<global::Sydavex.Core.FlowConfig> jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::Sydavex.Core.FlowConfig>
            {
                ObjectCreator = static () => new global::Sydavex.Core.FlowConfig(),
                PropertyMetadataInitializer = _ => FlowConfigPropInit(options),
                ConstructorAttributeProviderFactory = static () => typeof(global::Sydavex.Core.FlowConfig).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = FlowConfigSerializeHandler
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Sydavex.Core.FlowConfig>(options, objectInfo);
            // No type-level number handling, so CloseMinutes follows the options' setting.
            jsonTypeInfo.NumberHandling = null;
        }

        // Records this context as the source of the FlowConfig info on either branch.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Three descriptors in the order Pager (bool), Payment (non-nullable string) and CloseMinutes
    /// (int). The array size and indices must match this list.
    /// </summary>
    private static JsonPropertyInfo[] FlowConfigPropInit(JsonSerializerOptions options)
    {
        var properties = new JsonPropertyInfo[3];

        var info0 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.FlowConfig),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.FlowConfig)obj).Pager,
            Setter = static (obj, value) => ((global::Sydavex.Core.FlowConfig)obj).Pager = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Pager",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.FlowConfig).GetProperty("Pager", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info0);

        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.FlowConfig),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.FlowConfig)obj).Payment,
            Setter = static (obj, value) => ((global::Sydavex.Core.FlowConfig)obj).Payment = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Payment",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.FlowConfig).GetProperty("Payment", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        // With nullable annotations respected, a null Payment is rejected on both write and read.
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;

        var info2 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.FlowConfig),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.FlowConfig)obj).CloseMinutes,
            Setter = static (obj, value) => ((global::Sydavex.Core.FlowConfig)obj).CloseMinutes = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CloseMinutes",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.FlowConfig).GetProperty("CloseMinutes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        };
        // CloseMinutes takes any int the reader accepts; no range is enforced here, so zero or
        // negative values round-trip unchanged.
        properties[2] = JsonMetadataServices.CreatePropertyInfo<int>(options, info2);

        return properties;
    }

    /// <summary>
    /// Writes the three FlowConfig members in PropInit order. Example: Pager false, Payment "card",
    /// CloseMinutes 15 writes false, then the string, then 15. A null Payment is written as JSON
    /// null because the writer does not consult the descriptors' nullability flags.
    /// </summary>
    private void FlowConfigSerializeHandler(Utf8JsonWriter writer, global::Sydavex.Core.FlowConfig? value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteBoolean(PropName_pager, value.Pager);
        writer.WriteString(PropName_payment, value.Payment);
        writer.WriteNumber(PropName_close_minutes, value.CloseMinutes);
        writer.WriteEndObject();
    }

    public JsonTypeInfo<global::Sydavex.Core.HeartbeatResponse> HeartbeatResponse
    {
        // Caches the HeartbeatResponse info in _HeartbeatResponse on first read through Options.
        get => _HeartbeatResponse ??= (JsonTypeInfo<global::Sydavex.Core.HeartbeatResponse>)Options.GetTypeInfo(typeof(global::Sydavex.Core.HeartbeatResponse));
    }

    /// <summary>
    /// Builds HeartbeatResponse info with the same pattern as the other Create_ methods.
    /// HeartbeatResponsePropInit supplies its descriptors and HeartbeatResponseSerializeHandler its
    /// direct writer.
    /// </summary>
    private JsonTypeInfo<global::Sydavex.Core.HeartbeatResponse> Create_HeartbeatResponse(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Sydavex.Core.HeartbeatResponse>(options, out JsonTypeInfo<global::Sydavex.Core.HeartbeatResponse> jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::Sydavex.Core.HeartbeatResponse>
            {
                // A parameterless constructor is required, because deserialization builds the
                // object first and then sets its members.
                ObjectCreator = static () => new global::Sydavex.Core.HeartbeatResponse(),
                PropertyMetadataInitializer = _ => HeartbeatResponsePropInit(options),
                ConstructorAttributeProviderFactory = static () => typeof(global::Sydavex.Core.HeartbeatResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = HeartbeatResponseSerializeHandler
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Sydavex.Core.HeartbeatResponse>(options, objectInfo);
            // A null NumberHandling leaves number handling for this type to the options.
            jsonTypeInfo.NumberHandling = null;
        }

        // Set after either branch so the returned info names this context as its originating
        // resolver.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
