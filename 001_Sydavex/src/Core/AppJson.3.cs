/*
 * Tells System.Text.Json how to create, read and write Category, ComponentRef, CountAmount and
 * Courier objects, and gives lazily cached type-info accessors for ComponentRef, CountAmount,
 * Courier and CurrencyConfig. Each Create_ method returns a JsonTypeInfo built from three parts: a
 * parameterless-constructor delegate, a property-initializer method and a serialize handler. It
 * then records this context as the originating resolver. The property initializers hand the
 * serializer per-property getters, setters and reflection hooks, which it uses for reading JSON
 * and for writes that do not take the handler path. Each serialize handler writes its object
 * straight to a Utf8JsonWriter in a fixed member order, without touching those descriptors.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
namespace Sydavex.Core;
public partial class AppJson : JsonSerializerContext
{
    /// <summary>
    /// Builds the five property descriptors for Category in index order Id, Name, NameEn, Icon,
    /// Image. Each getter and setter is a static lambda that casts the boxed object to Category, so
    /// handing one any other type throws InvalidCastException. A property added to Category but not
    /// listed here is neither read nor written through this metadata.
    /// </summary>
    private static JsonPropertyInfo[] CategoryPropInit(JsonSerializerOptions options)
    {
        // The array length matches the five descriptors assigned below, one per index from 0 to 4;
        // adding or removing a property means changing both this size and the indexes.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            // IsProperty, IsPublic and IsVirtual describe Id as a public, non-virtual instance
            // property. A null Converter and NumberHandling leave the int converter and number
            // handling to the options instead of fixing them per property. A null JsonPropertyName
            // keeps the CLR name with no rename.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.Category),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.Category)obj).Id,
            Setter = static (obj, value) => ((global::Sydavex.Core.Category)obj).Id = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Category).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)!,
        };
        // CreatePropertyInfo binds the values to this options instance, so the descriptor belongs
        // to the options passed in and is not shared across options.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            // AttributeProviderFactory finds Name by reflection only when attributes are asked
            // for, matching on name, type string and an empty index-parameter list. The trailing !
            // means a rename or retype of the property makes the lookup yield null instead of
            // failing here.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.Category),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.Category)obj).Name,
            Setter = static (obj, value) => ((global::Sydavex.Core.Category)obj).Name = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Category).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)!,
        };
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        // Marks Name non-nullable for both get and set. When the options respect nullable
        // annotations, a null Name on write or a JSON null for Name on read raises JsonException
        // instead of passing through.
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;
        // NameEn is declared string? and gets no nullability flags, so null passes through in both
        // directions. The same holds for Icon and Image below.
        var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            // The reflection lookup uses typeof(string) even though the property is string?,
            // because nullable reference annotations do not change the runtime type.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.Category),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.Category)obj).NameEn,
            Setter = static (obj, value) => ((global::Sydavex.Core.Category)obj).NameEn = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "NameEn",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Category).GetProperty("NameEn", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)!,
        };
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info2);
        var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.Category),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.Category)obj).Icon,
            Setter = static (obj, value) => ((global::Sydavex.Core.Category)obj).Icon = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Icon",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Category).GetProperty("Icon", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)!,
        };
        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info3);
        var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.Category),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.Category)obj).Image,
            Setter = static (obj, value) => ((global::Sydavex.Core.Category)obj).Image = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Image",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Category).GetProperty("Image", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)!,
        };
        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info4);
        return properties;
    }
    /// <summary>
    /// Writes a Category directly, in the fixed order Id, Name, NameEn, Icon, Image, each under the
    /// name held in the matching PropName_ field. Example: Id 3, Name "Tea", NameEn "Tea", Icon
    /// null, Image "a.png" gives a five-member object: a number 3, then three strings, with Icon
    /// written as JSON null, since WriteString emits null for a null string.
    /// </summary>
    private void CategorySerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Sydavex.Core.Category? value)
    {
        // A null reference becomes a bare JSON null, and the method returns before any object is
        // started, so start and end calls stay paired.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        // Every member write must come between this start and the end call below; a write placed
        // after the end would produce malformed JSON or a writer exception.
        writer.WriteStartObject();
        writer.WriteNumber(PropName_id, value.Id);
        writer.WriteString(PropName_name, value.Name);
        writer.WriteString(PropName_name_en, value.NameEn);
        writer.WriteString(PropName_icon, value.Icon);
        writer.WriteString(PropName_image, value.Image);
        writer.WriteEndObject();
    }
    /// <summary>
    /// Asks Options for the ComponentRef type info on first read and keeps the result in the
    /// backing field, so later reads skip the lookup; the result is typed, ready for the generic
    /// serializer overloads.
    /// </summary>
    public JsonTypeInfo<global::Sydavex.Core.ComponentRef> ComponentRef
    {
        get => _ComponentRef ??= (JsonTypeInfo<global::Sydavex.Core.ComponentRef>)Options.GetTypeInfo(typeof(global::Sydavex.Core.ComponentRef));
    }
    /// <summary>
    /// Returns ComponentRef metadata for the given options. When
    /// TryGetTypeInfoForRuntimeCustomConverter yields a type info, that one is used as is and the
    /// object description below is skipped. Otherwise a fresh object contract is built.
    /// </summary>
    private JsonTypeInfo<global::Sydavex.Core.ComponentRef> Create_ComponentRef(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Sydavex.Core.ComponentRef>(options, out JsonTypeInfo<global::Sydavex.Core.ComponentRef> jsonTypeInfo))
        {
            // PropertyMetadataInitializer ignores its argument and captures the method's options,
            // so the property descriptors are made with the same options the type info was created
            // for.
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Sydavex.Core.ComponentRef>
            {
                // Reading creates an empty instance through the parameterless constructor, then
                // assigns each member through its setter. Both constructor-parameter entries are
                // null, so no JSON values are bound to constructor arguments.
                ObjectCreator = static () => new global::Sydavex.Core.ComponentRef(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => ComponentRefPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Sydavex.Core.ComponentRef).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = ComponentRefSerializeHandler,
            };
            // Setting NumberHandling to null leaves number handling to the options, the same as at
            // property level.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Sydavex.Core.ComponentRef>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        // This runs on both branches, so the returned info records this context as its resolver
        // whichever way it was obtained.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// Two int descriptors, Id at index 0 and Qty at index 1. Ints are value types, so neither
    /// needs the nullability flags that Name gets.
    /// </summary>
    private static JsonPropertyInfo[] ComponentRefPropInit(JsonSerializerOptions options)
    {
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.ComponentRef),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.ComponentRef)obj).Id,
            Setter = static (obj, value) => ((global::Sydavex.Core.ComponentRef)obj).Id = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.ComponentRef).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)!,
        };
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.ComponentRef),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.ComponentRef)obj).Qty,
            Setter = static (obj, value) => ((global::Sydavex.Core.ComponentRef)obj).Qty = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Qty",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.ComponentRef).GetProperty("Qty", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)!,
        };
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);
        return properties;
    }
    /// <summary>
    /// Writes Id then Qty as JSON numbers; a null ComponentRef gives JSON null. Example: Id 12, Qty
    /// 4 produces a two-member object with the numbers 12 and 4.
    /// </summary>
    private void ComponentRefSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Sydavex.Core.ComponentRef? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteNumber(PropName_id, value.Id);
        writer.WriteNumber(PropName_qty, value.Qty);
        writer.WriteEndObject();
    }
    /// <summary>
    /// Resolved through Options on first read and cached in the backing field, like the
    /// ComponentRef accessor.
    /// </summary>
    public JsonTypeInfo<CountAmount> CountAmount
    {
        get => _CountAmount ??= (JsonTypeInfo<CountAmount>)Options.GetTypeInfo(typeof(CountAmount));
    }
    /// <summary>
    /// Same flow as Create_ComponentRef: a type info from the runtime-converter helper is used
    /// unchanged. Otherwise a contract is built from the parameterless constructor,
    /// CountAmountPropInit and CountAmountSerializeHandler, and this context is recorded as the
    /// resolver.
    /// </summary>
    private JsonTypeInfo<CountAmount> Create_CountAmount(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<CountAmount>(options, out JsonTypeInfo<CountAmount> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<CountAmount>
            {
                ObjectCreator = static () => new CountAmount(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => CountAmountPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(CountAmount).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = CountAmountSerializeHandler,
            };
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<CountAmount>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// Count is int and Amount is long, so their descriptors differ in type. A JSON value of
    /// 3000000000 reads into Amount but fails for Count, because it exceeds int.MaxValue
    /// (2147483647) and raises JsonException.
    /// </summary>
    private static JsonPropertyInfo[] CountAmountPropInit(JsonSerializerOptions options)
    {
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.CountAmount),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.CountAmount)obj).Count,
            Setter = static (obj, value) => ((global::Sydavex.Core.CountAmount)obj).Count = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Count",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.CountAmount).GetProperty("Count", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)!,
        };
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
        // The long type here must match the property's declared type. The getter and setter are
        // typed through it, and the reflection lookup searches for a property of typeof(long).
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.CountAmount),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.CountAmount)obj).Amount,
            Setter = static (obj, value) => ((global::Sydavex.Core.CountAmount)obj).Amount = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Amount",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.CountAmount).GetProperty("Amount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(long), global::System.Array.Empty<global::System.Type>(), null)!,
        };
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<long>(options, info1);
        return properties;
    }
    /// <summary>
    /// WriteNumber takes the int overload for Count and the long overload for Amount, so Amount is
    /// written with its full 64-bit range. Example: Count 2, Amount 5000000000 gives the numbers 2
    /// and 5000000000.
    /// </summary>
    private void CountAmountSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Sydavex.Core.CountAmount? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteNumber(PropName_count, value.Count);
        writer.WriteNumber(PropName_amount, value.Amount);
        writer.WriteEndObject();
    }
    /// <summary>
    /// Resolved through Options on first read and cached in the backing field.
    /// </summary>
    public JsonTypeInfo<global::Sydavex.Core.Courier> Courier
    {
        get => _Courier ??= (JsonTypeInfo<global::Sydavex.Core.Courier>)Options.GetTypeInfo(typeof(global::Sydavex.Core.Courier));
    }
    /// <summary>
    /// Same flow as the other Create_ methods, wired to CourierPropInit and
    /// CourierSerializeHandler; the NumberHandling and OriginatingResolver steps apply in the same
    /// way.
    /// </summary>
    private JsonTypeInfo<global::Sydavex.Core.Courier> Create_Courier(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Sydavex.Core.Courier>(options, out JsonTypeInfo<global::Sydavex.Core.Courier> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Sydavex.Core.Courier>
            {
                ObjectCreator = static () => new global::Sydavex.Core.Courier(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => CourierPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Sydavex.Core.Courier).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = CourierSerializeHandler,
            };
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Sydavex.Core.Courier>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// Three descriptors: Id at 0, Name at 1, Phone at 2. Only Name gets the non-nullable flags;
    /// Phone is string? and stays nullable.
    /// </summary>
    private static JsonPropertyInfo[] CourierPropInit(JsonSerializerOptions options)
    {
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.Courier),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.Courier)obj).Id,
            Setter = static (obj, value) => ((global::Sydavex.Core.Courier)obj).Id = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Courier).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)!,
        };
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.Courier),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.Courier)obj).Name,
            Setter = static (obj, value) => ((global::Sydavex.Core.Courier)obj).Name = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Courier).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)!,
        };
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        // As for Category.Name, a null Courier Name is rejected on get and set when the options
        // respect nullable annotations.
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;
        var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Sydavex.Core.Courier),
            Converter = null,
            Getter = static obj => ((global::Sydavex.Core.Courier)obj).Phone,
            Setter = static (obj, value) => ((global::Sydavex.Core.Courier)obj).Phone = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Phone",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Sydavex.Core.Courier).GetProperty("Phone", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)!,
        };
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info2);
        return properties;
    }
    /// <summary>
    /// Writes Id, Name and Phone in that order; a null Phone becomes a JSON null member, not an
    /// omitted one. A null Courier gives a bare JSON null.
    /// </summary>
    private void CourierSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Sydavex.Core.Courier? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteNumber(PropName_id, value.Id);
        writer.WriteString(PropName_name, value.Name);
        writer.WriteString(PropName_phone, value.Phone);
        writer.WriteEndObject();
    }
    /// <summary>
    /// The CurrencyConfig type info is fetched from Options on first read and kept in the backing
    /// field for later reads.
    /// </summary>
    public JsonTypeInfo<CurrencyConfig> CurrencyConfig
    {
        get => _CurrencyConfig ??= (JsonTypeInfo<CurrencyConfig>)Options.GetTypeInfo(typeof(CurrencyConfig));
    }
}
