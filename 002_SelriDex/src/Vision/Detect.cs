/*
 * Runs YOLO ONNX models on an image and turns their raw output into people with keypoints or into
 * named COCO objects, with every coordinate given as a 0–1 fraction of the source frame. YoloModel
 * loads the session, reads the input size, and runs one image; Img.Tensor also returns the
 * Letterbox used to map pixels back. Each detector decodes the flat column-major output, drops
 * weak candidates, converts boxes from center and size to corners, and finishes with greedy
 * non-maximum suppression. A model must be disposed to release its session and run options.
 */
using SelriDex.Core;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;

namespace SelriDex.Vision;

public readonly record struct Box(float X1, float Y1, float X2, float Y2)
{
    public float Cx => (X1 + X2) / 2;
    public float Cy => (Y1 + Y2) / 2;
    public float W => X2 - X1;
    public float H => Y2 - Y1;
    /// <summary>
    /// Negative width or height counts as zero, so an inverted box has zero area.
    /// </summary>
    public float Area => MathF.Max(0, W) * MathF.Max(0, H);

    public float Iou(Box o)
    {
        var iw = MathF.Max(0, MathF.Min(X2, o.X2) - MathF.Max(X1, o.X1));
        var ih = MathF.Max(0, MathF.Min(Y2, o.Y2) - MathF.Max(Y1, o.Y1));
        var inter = iw * ih;
        // Disjoint boxes return 0 early, which also avoids dividing 0 by 0 for zero-area boxes.
        // Example: (0,0,2,2) and (1,1,3,3) overlap by 1, and the union is 4+4−1=7, so the IoU is
        // about 0.14.
        return inter <= 0 ? 0 : inter / (Area + o.Area - inter);
    }
}

public readonly record struct Keypoint(float X, float Y, float Conf);
public sealed record Person(Box Box, float Conf, Keypoint[] Points);
public sealed record Thing(int Class, string Name, Box Box, float Conf);

public abstract class YoloModel : IDisposable
{
    protected readonly InferenceSession Session;
    protected readonly int Size;
    private readonly string _input;
    private readonly RunOptions _runOptions = new();

    protected YoloModel(string file, string engine)
    {
        var path = Path.Combine(Paths.App, "models", file);
        if (!File.Exists(path)) throw new FileNotFoundException("model missing", path);
        Session = new InferenceSession(path, Engines.Options(engine));
        _input = Session.InputMetadata.Keys.First();
        var d = Session.InputMetadata[_input].Dimensions;
        // Takes the width from the fourth (NCHW) input dimension; a dynamic or non-positive
        // dimension falls back to 640.
        Size = d.Length == 4 && d[3] > 0 ? d[3] : 640;
    }

    public readonly record struct Letterbox(float Scale, int PadX, int PadY, int NewW, int NewH, int SrcW, int SrcH)
    {
        public static Letterbox Of(int w, int h, int size)
        {
            // Example: a 1280×720 frame into 640 gives s=min(0.5, 0.889)=0.5, a 640×360 image,
            // PadX=0 and PadY=140.
            var s = MathF.Min((float)size / w, (float)size / h); var nw = (int)Math.Round(w * s); var nh = (int)Math.Round(h * s);
            return new(s, (size - nw) / 2, (size - nh) / 2, nw, nh, w, h);
        }
        /// <summary>
        /// Removes the padding, divides by the scale to get source pixels, then divides by the
        /// frame size. With the example above, py=320 gives (320−140)/0.5=360, and 360/720=0.5.
        /// </summary>
        public float X(float px) => Math.Clamp((px - PadX) / Scale / SrcW, 0f, 1f);   // back to 0–1 of frame
        public float Y(float py) => Math.Clamp((py - PadY) / Scale / SrcH, 0f, 1f);
    }

    /// <summary>Run and return (flat data, rows, cols, letterbox).</summary>
    protected (float[] data, int rows, int cols, Letterbox lb) Run(Img image)
    {
        var data = image.Tensor(Size, out var lb);
        // The buffer is wrapped as a 1×3×Size×Size tensor, so data must hold 3·Size·Size floats.
        using var input = OrtValue.CreateTensorValueFromMemory(data, [1, 3, Size, Size]);
        using var outs = Session.Run(_runOptions, [_input], [input], Session.OutputNames);
        var o = outs[0]; var shape = o.GetTensorTypeAndShape().Shape; var span = o.GetTensorDataAsSpan<float>();
        // Only the first output is read; shape[1] is the count of fields per candidate and
        // shape[2] the count of candidates. The span is copied because outs is disposed on return.
        return (span.ToArray(), (int)shape[1], (int)shape[2], lb);
    }

    /// <summary>Class/name-agnostic NMS over any candidate type.</summary>
    protected static List<T> Nms<T>(List<T> items, Func<T, Box> box, Func<T, float> conf, float iou = 0.45f, Func<T, int>? group = null)
    {
        var keep = new List<T>();
        foreach (var it in items.OrderByDescending(conf))
            if (keep.All(k => (group is { } g && g(k) != g(it)) || box(k).Iou(box(it)) < iou)) keep.Add(it);
        return keep;
    }

    /// <summary>
    /// Disposes both the session and the run options created by this instance.
    /// </summary>
    public void Dispose() { Session.Dispose(); _runOptions.Dispose(); GC.SuppressFinalize(this); }
}

public sealed class PoseModel(string engine) : YoloModel("yolo11n-pose.onnx", engine)
{
    public List<Person> Detect(Img image, float minConf)
    {
        var (data, A, n, lb) = Run(image);                       // rows=A (5+3k), cols=n
        float V(int a, int i) => data[a * n + i];
        // Row 4 is the person score; from row 5 on, each keypoint has an x, y, confidence triple.
        // For example, 56 rows give (56−5)/3=17 keypoints.
        var k = (A - 5) / 3; var raw = new List<Person>();
        for (var i = 0; i < n; i++)
        {
            var conf = V(4, i);
            if (conf < minConf) continue;
            var cx = V(0, i); var cy = V(1, i); var bw = V(2, i); var bh = V(3, i);
            // Turns the center and size into corners in letterbox pixels before mapping them to
            // the frame.
            var box = new Box(lb.X(cx - bw / 2), lb.Y(cy - bh / 2), lb.X(cx + bw / 2), lb.Y(cy + bh / 2));
            var pts = new Keypoint[k];
            // Keypoint positions are mapped like the box, but their confidence stays as the raw
            // score.
            for (var j = 0; j < k; j++) pts[j] = new Keypoint(lb.X(V(5 + j * 3, i)), lb.Y(V(6 + j * 3, i)), V(7 + j * 3, i));
            raw.Add(new Person(box, conf, pts));
        }
        // No group is passed, so any two overlapping people suppress each other.
        return Nms(raw, p => p.Box, p => p.Conf);
    }
}

/// <summary>
/// COCO object detector (yolo11n.onnx): the dishes and the belongings left on a table. Output is
/// column-major like the pose model's: rows 0–3 hold the box, rows 4.. one score per class.
/// </summary>
public sealed class ObjectModel(string engine) : YoloModel("yolo11n.onnx", engine)
{
    private static readonly string[] Names =
    [
        "person", "bicycle", "car", "motorcycle", "airplane", "bus", "train", "truck", "boat", "traffic light",
        "fire hydrant", "stop sign", "parking meter", "bench", "bird", "cat", "dog", "horse", "sheep", "cow",
        "elephant", "bear", "zebra", "giraffe", "backpack", "umbrella", "handbag", "tie", "suitcase", "frisbee",
        "skis", "snowboard", "sports ball", "kite", "baseball bat", "baseball glove", "skateboard", "surfboard", "tennis racket", "bottle",
        "wine glass", "cup", "fork", "knife", "spoon", "bowl", "banana", "apple", "sandwich", "orange",
        "broccoli", "carrot", "hot dog", "pizza", "donut", "cake", "chair", "couch", "potted plant", "bed",
        "dining table", "toilet", "tv", "laptop", "mouse", "remote", "keyboard", "cell phone", "microwave", "oven",
        "toaster", "sink", "refrigerator", "book", "clock", "vase", "scissors", "teddy bear", "hair drier", "toothbrush",
    ];

    /// <summary>Bottle to bowl (39–45) and the foods (46–55): what is left on a table to clear.</summary>
    public static bool IsDish(int c) => c is >= 39 and <= 55;

    /// <summary>Backpack, umbrella, handbag, suitcase, laptop, cell phone and book: what a guest may forget.</summary>
    public static bool IsBelonging(int c) => c is 24 or 25 or 26 or 28 or 63 or 67 or 73;

    public List<Thing> Detect(Img image, float minConf)
    {
        var (data, A, n, lb) = Run(image);                       // rows=A (4+classes), cols=n
        float V(int a, int i) => data[a * n + i];
        var raw = new List<Thing>();
        for (var i = 0; i < n; i++)
        {
            // The candidate's class is its best score.
            int best = 4;
            // Because the comparison is strict, a tie keeps the lower class.
            for (var a = 5; a < A; a++) if (V(a, i) > V(best, i)) best = a;
            var conf = V(best, i);
            if (conf < minConf) continue;
            var cx = V(0, i); var cy = V(1, i); var bw = V(2, i); var bh = V(3, i);
            var box = new Box(lb.X(cx - bw / 2), lb.Y(cy - bh / 2), lb.X(cx + bw / 2), lb.Y(cy + bh / 2));
            var c = best - 4;
            // A class index past the 80 names is named by its number.
            raw.Add(new Thing(c, c < Names.Length ? Names[c] : c.ToString(), box, conf));
        }
        // Overlapping boxes of different classes are both kept: a cup stands on a plate.
        return Nms(raw, t => t.Box, t => t.Conf, group: t => t.Class);
    }
}
