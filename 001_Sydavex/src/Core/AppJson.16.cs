/*
 * Gives System.Text.Json the metadata it needs to read and write four model types from
 * Sydavex.Core without discovering their shape by reflection. For each type, a cached JsonTypeInfo
 * property calls Options.GetTypeInfo. A Create_ method then builds the object description, unless
 * the options already carry a converter for that type. A PropInit method lists the properties with
 * typed getters and setters, and a SerializeHandler writes an instance straight to a
 * Utf8JsonWriter using the shared PropName_ encoded names. The property arrays describe how
 * objects are read and the handlers give a direct writing path, so both must list the same
 * properties for output and input to agree. The warning about nullable annotations is silenced and
 * annotations are disabled for this part of the class.
 */
#pragma warning disable CS8669

#nullable disable annotations

namespace Sydavex.Core
{
    public partial class AppJson : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns the three ServerClock property descriptors, built the same way ShopInfoPropInit
        /// builds its five below; each slot's position in the array is the order the metadata path
        /// visits that property.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ServerClockPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length must equal the number of descriptors stored below: a larger array leaves
            // a null slot, and a smaller one throws IndexOutOfRangeException at the last
            // assignment.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            // The generic argument long must match the type of ServerMs, because the getter and
            // setter lambdas are typed against it and, with Converter null, the converter is
            // chosen from it.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>
            {
                // A public, non-virtual property with no converter, ignore condition, JsonInclude,
                // extension-data or number-handling setting of its own, so the defaults from the
                // options apply to it.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.ServerClock),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.ServerClock)obj).ServerMs,
                Setter = static (obj, value) => ((global::Sydavex.Core.ServerClock)obj).ServerMs = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ServerMs",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.ServerClock).GetProperty("ServerMs", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(long), global::System.Array.Empty<global::System.Type>(), null),
            };
            // CreatePropertyInfo binds this description to the given options, which is where the
            // long converter and any naming policy are resolved.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // Timezone is a string, but unlike most of the ShopInfo strings below it gets no
            // nullability flags afterwards, so a null Timezone is accepted in both directions.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // The getter and setter cast the boxed instance to ServerClock, so handing them
                // any other object type throws InvalidCastException.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.ServerClock),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.ServerClock)obj).Timezone,
                Setter = static (obj, value) => ((global::Sydavex.Core.ServerClock)obj).Timezone = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Timezone",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.ServerClock).GetProperty("Timezone", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Index 1 keeps Timezone between ServerMs and UtcOffset, the same order the handler
            // writes the keys.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            // With JsonPropertyName null, the JSON name comes from PropertyName, passed through
            // any naming policy set on the options.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.ServerClock),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.ServerClock)obj).UtcOffset,
                Setter = static (obj, value) => ((global::Sydavex.Core.ServerClock)obj).UtcOffset = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UtcOffset",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.ServerClock).GetProperty("UtcOffset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Filling the last slot completes the array; no slot may stay null.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            return properties;
        }

        /// <summary>
        /// Writes a ServerClock as a JSON object without going through the descriptors above. Keys
        /// come from the PropName_ fields rather than the PropertyName strings, so any change to
        /// the property list must be mirrored here by hand.
        /// </summary>
        private void ServerClockSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Sydavex.Core.ServerClock value)
        {
            // A null instance becomes the JSON literal null rather than an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                // Returning here stops the writer from opening an object after the null token has
                // been written.
                return;
            }

            // Each start needs its matching end; unless the writer skips validation, an unbalanced
            // pair makes it throw InvalidOperationException.
            writer.WriteStartObject();
            // ServerMs is written as an unquoted JSON number, so a value of 42 appears as 42.
            writer.WriteNumber(PropName_server_ms, value.ServerMs);
            // WriteString emits JSON null for a null string, so a missing Timezone still produces
            // its key, holding null.
            writer.WriteString(PropName_timezone, value.Timezone);
            // The int is written as is, sign included; an offset of -300 appears as -300.
            writer.WriteNumber(PropName_utc_offset, value.UtcOffset);
            // Closes the object opened at the start, after exactly three keys.
            writer.WriteEndObject();
        }
        /// <summary>
        ///   The JsonTypeInfo for global::Sydavex.Core.ShopInfo.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Sydavex.Core.ShopInfo> ShopInfo
        {
            // The first read asks Options.GetTypeInfo and stores the result in _ShopInfo, and
            // later reads return the stored instance. Two threads reading at the same moment may
            // both do the lookup, and the last write wins.
            get => _ShopInfo ?? (_ShopInfo = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Sydavex.Core.ShopInfo>)Options.GetTypeInfo(typeof(global::Sydavex.Core.ShopInfo)));
        }

        /// <summary>
        /// Builds ShopInfo metadata for the given options: instances come from the parameterless
        /// constructor and are then filled through the setters listed by ShopInfoPropInit.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Sydavex.Core.ShopInfo> Create_ShopInfo(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the options hold a converter that handles ShopInfo, the out parameter already
            // carries type info built on that converter, and the whole object description below is
            // skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Sydavex.Core.ShopInfo>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Sydavex.Core.ShopInfo> jsonTypeInfo))
            {
                // Describes ShopInfo as an object that is created first and then populated
                // property by property.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Sydavex.Core.ShopInfo>
                {
                    // No constructor-parameter metadata is given, so reading always calls new
                    // ShopInfo() before any setter runs. The property initializer ignores its own
                    // argument and uses the captured options, and it runs only when the properties
                    // are first needed.
                    ObjectCreator = () => new global::Sydavex.Core.ShopInfo(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ShopInfoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Sydavex.Core.ShopInfo).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = ShopInfoSerializeHandler
                };

                // CreateObjectInfo ties the description to these options and wires in the
                // serialize handler.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null NumberHandling lets the options' own number-handling setting apply to the
                // whole type.
                jsonTypeInfo.NumberHandling = null;
            }

            // This runs on both branches, so even info built on a custom converter is marked as
            // coming from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns the five ShopInfo string properties. Four of them are flagged non-nullable, and
        /// Logo is the exception.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ShopInfoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Five slots, one per descriptor filled below.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.ShopInfo),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.ShopInfo)obj).Name,
                Setter = static (obj, value) => ((global::Sydavex.Core.ShopInfo)obj).Name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.ShopInfo).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Name is created first, so the metadata path reads and writes it before the others.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Marking Name as non-nullable on get and set means that, when the options respect
            // nullable annotations, writing a null Name or reading a JSON null into it raises a
            // JsonException. With that option off, these flags change nothing.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // Phone follows the same pattern as Name: a string property that is then flagged
            // non-nullable.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.ShopInfo),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.ShopInfo)obj).Phone,
                Setter = static (obj, value) => ((global::Sydavex.Core.ShopInfo)obj).Phone = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Phone",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.ShopInfo).GetProperty("Phone", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The descriptor for Phone is bound to the options before its flags are changed, since
            // the flags live on the created object.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // Address, the third of the four non-nullable strings.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.ShopInfo),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.ShopInfo)obj).Address,
                Setter = static (obj, value) => ((global::Sydavex.Core.ShopInfo)obj).Address = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Address",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.ShopInfo).GetProperty("Address", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Address takes slot 2, matching its place as the third key written by the handler.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // Logo is built like the others but is left nullable.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.ShopInfo),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.ShopInfo)obj).Logo,
                Setter = static (obj, value) => ((global::Sydavex.Core.ShopInfo)obj).Logo = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Logo",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.ShopInfo).GetProperty("Logo", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // No nullability flags follow, so a null Logo passes in both directions even when
            // annotations are enforced.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            // Currency, the last property, is also flagged non-nullable.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.ShopInfo),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.ShopInfo)obj).Currency,
                Setter = static (obj, value) => ((global::Sydavex.Core.ShopInfo)obj).Currency = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Currency",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.ShopInfo).GetProperty("Currency", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 4 is the last index of the five-element array.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;

            // All five slots are filled by this point.
            return properties;
        }

        /// <summary>
        /// Writes a ShopInfo as a JSON object with its five strings in the same order as the
        /// descriptor array. The handler itself makes no nullability check, so a null value in any
        /// field is written as JSON null rather than rejected.
        /// </summary>
        private void ShopInfoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Sydavex.Core.ShopInfo value)
        {
            // A null ShopInfo is written as null, not as an object with empty fields.
            if (value == null)
            {
                writer.WriteNullValue();
                // Returning keeps the writer from starting an object after the null token.
                return;
            }

            // The object always gets all five keys; none is skipped.
            writer.WriteStartObject();
            // A null Name still produces its key, holding null.
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_phone, value.Phone);
            writer.WriteString(PropName_address, value.Address);
            // Logo is written like the rest, so a null Logo appears as a null value, not as a
            // missing key.
            writer.WriteString(PropName_logo, value.Logo);
            writer.WriteString(PropName_currency, value.Currency);
            // Closes the object after the fifth key.
            writer.WriteEndObject();
        }
        /// <summary>
        ///   The JsonTypeInfo for global::Sydavex.Core.SignedLicense.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Sydavex.Core.SignedLicense> SignedLicense
        {
            // A lazy cache, like ShopInfo: Options.GetTypeInfo runs on first access only, and its
            // result is kept in _SignedLicense.
            get => _SignedLicense ?? (_SignedLicense = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Sydavex.Core.SignedLicense>)Options.GetTypeInfo(typeof(global::Sydavex.Core.SignedLicense)));
        }

        /// <summary>
        /// Builds SignedLicense metadata in the same two steps as Create_ShopInfo: first a check
        /// for a converter on the options, then a plain object description.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Sydavex.Core.SignedLicense> Create_SignedLicense(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter registered on the options for SignedLicense takes precedence, and the
            // object description is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Sydavex.Core.SignedLicense>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Sydavex.Core.SignedLicense> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Sydavex.Core.SignedLicense>
                {
                    // Reading creates an empty SignedLicense and sets the four strings afterwards;
                    // there is no constructor binding.
                    ObjectCreator = () => new global::Sydavex.Core.SignedLicense(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => SignedLicensePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Sydavex.Core.SignedLicense).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = SignedLicenseSerializeHandler
                };

                // The type info is bound to the options here, with SignedLicensePropInit deferred
                // until properties are needed.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // Number handling is inherited from the options; none of the four properties is
                // numeric anyway.
                jsonTypeInfo.NumberHandling = null;
            }

            // Stamps this context as the origin of the info, whichever branch produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns four string descriptors. Payload and Signature are flagged non-nullable, while
        /// TenantPayload and TenantSignature are not, so a license carrying only the first pair can
        /// be read and written even when annotations are enforced.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SignedLicensePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Four slots, matching the four descriptors below.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.SignedLicense),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.SignedLicense)obj).Payload,
                Setter = static (obj, value) => ((global::Sydavex.Core.SignedLicense)obj).Payload = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Payload",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.SignedLicense).GetProperty("Payload", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Payload comes first, ahead of its Signature.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Under enforced annotations, a null Payload is rejected in both directions.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // Signature is built like Payload and gets the same non-nullable flags.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.SignedLicense),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.SignedLicense)obj).Signature,
                Setter = static (obj, value) => ((global::Sydavex.Core.SignedLicense)obj).Signature = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Signature",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.SignedLicense).GetProperty("Signature", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // A JSON null for Signature fails reading when annotations are enforced.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // TenantPayload is left nullable.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.SignedLicense),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.SignedLicense)obj).TenantPayload,
                Setter = static (obj, value) => ((global::Sydavex.Core.SignedLicense)obj).TenantPayload = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TenantPayload",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.SignedLicense).GetProperty("TenantPayload", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // No flags follow, so TenantPayload may be null or absent.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            // TenantSignature is also left nullable, like TenantPayload.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Sydavex.Core.SignedLicense),
                Converter = null,
                Getter = static obj => ((global::Sydavex.Core.SignedLicense)obj).TenantSignature,
                Setter = static (obj, value) => ((global::Sydavex.Core.SignedLicense)obj).TenantSignature = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TenantSignature",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Sydavex.Core.SignedLicense).GetProperty("TenantSignature", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The last slot; the array is complete after this.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            return properties;
        }

        /// <summary>
        /// Writes a SignedLicense with four string keys in array order. Keys are never omitted, so
        /// an instance with no tenant values still writes both tenant keys, each holding null.
        /// </summary>
        private void SignedLicenseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Sydavex.Core.SignedLicense value)
        {
            // A null license becomes the JSON literal null.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Opens the object that the four keys below fill.
            writer.WriteStartObject();
            // Payload is written first, matching slot 0 of the descriptor array.
            writer.WriteString(PropName_payload, value.Payload);
            writer.WriteString(PropName_signature, value.Signature);
            // A null TenantPayload becomes a null value under its key.
            writer.WriteString(PropName_tenant_payload, value.TenantPayload);
            writer.WriteString(PropName_tenant_signature, value.TenantSignature);
            // Closes the object after TenantSignature.
            writer.WriteEndObject();
        }
        /// <summary>
        ///   The JsonTypeInfo for global::Sydavex.Core.StockInfo.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Sydavex.Core.StockInfo> StockInfo
        {
            // Same lazy cache pattern: the first access fills _StockInfo from the options, and
            // later accesses reuse it.
            get => _StockInfo ?? (_StockInfo = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Sydavex.Core.StockInfo>)Options.GetTypeInfo(typeof(global::Sydavex.Core.StockInfo)));
        }

        /// <summary>
        /// Builds StockInfo metadata the same way as the two Create_ methods above.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Sydavex.Core.StockInfo> Create_StockInfo(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter on the options for StockInfo replaces the object description below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Sydavex.Core.StockInfo>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Sydavex.Core.StockInfo> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Sydavex.Core.StockInfo>
                {
                    // New StockInfo instances come from the parameterless constructor; the
                    // properties are set after creation.
                    ObjectCreator = () => new global::Sydavex.Core.StockInfo(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => StockInfoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Sydavex.Core.StockInfo).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = StockInfoSerializeHandler
                };

                // Binds the description to the options, with the property list supplied lazily by
                // StockInfoPropInit.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // Leaves number handling to the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks this context as the resolver that produced the info, on either branch.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
