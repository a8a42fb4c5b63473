/*
 * Declares two enums: one for a table's status and one for its payment state.
 */
using SelriDex.Core;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;

namespace SelriDex.Vision;

public enum TableStatus { Free, Occupied, Away, NeedsClearing, Unknown }
/// <summary>
/// Unknown is listed first, so an unset PayState defaults to it, unlike TableStatus, which defaults
/// to Free.
/// </summary>
public enum PayState { Unknown, Settled, Unpaid }
