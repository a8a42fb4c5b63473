using System.Collections.Generic;
using System.Text.Json;

namespace Sydavex.Core
{
    /// <summary>Dashboard reply: today's figures, open work, weekly
    /// trend, top products, latest orders, hours and operator.</summary>
    public class DashboardResponse : ApiResult
    {
        /// <summary>
        /// Collections and nested objects start non-null, so a reply missing any of them still
        /// leaves safe empty values.
        /// </summary>
        public DashToday Today { get; set; } = new();
        public DashOpen Open { get; set; } = new();
        public DashAttention Attention { get; set; } = new();
        public List<DayStat> Week { get; set; } = new();
        public List<TopProduct> Top { get; set; } = new();
        public List<OrderRow> Latest { get; set; } = new();
        /// <summary>
        /// Left as a raw JsonElement, so the hours shape is not fixed here; when the reply omits
        /// it, the value is the default element (ValueKind Undefined) and reading it throws.
        /// </summary>
        public JsonElement Hours { get; set; }
        public OperatorStatus Operator { get; set; } = new();
    }

    /// <summary>Counts of currently open work.</summary>
    public class DashOpen
    {
        public int Orders { get; set; }
        public int Tables { get; set; }
        public int OnTheWay { get; set; }
        public int PendingAck { get; set; }
    }
}
