using System.Text.Json.Serialization;
using System.Collections.Generic;

namespace Sydavex.Core
{
[JsonSerializable(typeof(List<OfflineLogin.Account>))]
internal sealed partial class OfflineJson : JsonSerializerContext;
}
