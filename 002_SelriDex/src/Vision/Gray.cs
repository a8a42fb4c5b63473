/*
 * An 8-bit single-channel image stored row-major in P, with pixel (x, y) at y*W+x. Every operation
 * returns a new Gray and leaves the source unchanged. Masks are Grays of the same size where
 * non-zero means inside. Polygon builds 0/255 masks, Erode shrinks them, and MeanStd and EdgeRatio
 * read them at the same index as the image. Write and Read store and restore a Gray as two int32
 * sizes followed by the raw bytes.
 */
namespace SelriDex.Vision;

/// <summary>Heuristic-only grayscale image and the few operations the zone logic needs.</summary>
public sealed class Gray
{
    public Gray(int w, int h, byte[] p) { W = w; H = h; P = p; }
    public int W { get; }
    public int H { get; }
    public byte[] P { get; }

    /// <summary>
    /// Copies the pixel array, so changes to the clone never reach the original.
    /// </summary>
    public Gray Clone() => new(W, H, (byte[])P.Clone());

    /// <summary>
    /// Nothing is clamped here, so the rectangle must lie inside the image or BlockCopy throws.
    /// </summary>
    public Gray Crop(int x, int y, int w, int h)
    {
        var o = new byte[w * h];
        for (int r = 0; r < h; r++)
            Buffer.BlockCopy(P, (y + r) * W + x, o, r * w, w);
        return new Gray(w, h, o);
    }

    /// <summary>Box-average downscale, so a small change is averaged in rather than sampled away.</summary>
    public Gray Resize(int nw, int nh)
    {
        // Each output pixel averages the source block [x0,x1) by [y0,y1). With W=10 and nw=4,
        // sx=2.5 and the column spans are 0–2, 2–5, 5–7 and 7–10. When upscaling, the +1 floor
        // makes each block one pixel, which acts as nearest-neighbour.
        var o = new byte[nw * nh];
        double sx = (double)W / nw, sy = (double)H / nh;
        for (int y = 0; y < nh; y++)
        {
            int y0 = (int)(y * sy), y1 = Math.Max(y0 + 1, Math.Min(H, (int)((y + 1) * sy)));
            for (int x = 0; x < nw; x++)
            {
                int x0 = (int)(x * sx), x1 = Math.Max(x0 + 1, Math.Min(W, (int)((x + 1) * sx)));
                int s = 0, c = 0;
                for (int dy = y0; dy < y1; dy++)
                {
                    int row = dy * W;
                    for (int dx = x0; dx < x1; dx++) { s += P[row + dx]; c++; }
                }
                o[y * nw + x] = (byte)(s / Math.Max(1, c));
            }
        }
        return new Gray(nw, nh, o);
    }

    /// <summary>3x3 Gaussian in integer math.</summary>
    public Gray Blur3()
    {
        // Edge pixels are replicated by clamping the neighbour indices. The weights sum to 16, so
        // >>4 keeps results in 0..255.
        var o = new byte[P.Length];
        for (int y = 0; y < H; y++)
        {
            int yn = Math.Max(0, y - 1), yp = Math.Min(H - 1, y + 1);
            for (int x = 0; x < W; x++)
            {
                int xn = Math.Max(0, x - 1), xp = Math.Min(W - 1, x + 1);
                int v = P[yn * W + xn] + 2 * P[yn * W + x] + P[yn * W + xp]
                      + 2 * P[y * W + xn] + 4 * P[y * W + x] + 2 * P[y * W + xp]
                      + P[yp * W + xn] + 2 * P[yp * W + x] + P[yp * W + xp];
                o[y * W + x] = (byte)(v >> 4);
            }
        }
        return new Gray(W, H, o);
    }

    public Gray Erode(int k)
    {
        // The window is (2*(k/2)+1) pixels square, so k=4 and k=5 both give 5x5.
        int r = k / 2;
        var o = new byte[P.Length];
        for (int y = 0; y < H; y++)
            for (int x = 0; x < W; x++)
            {
                byte min = 255;
                // The output is 255 only if every window pixel is in bounds and non-zero, and 0
                // otherwise. Pixels within r of the border always become 0, whatever the input
                // values. The `min > 0` check stops scanning at the first zero.
                for (int dy = -r; dy <= r && min > 0; dy++)
                {
                    int yy = y + dy;
                    if ((uint)yy >= H) { min = 0; break; }
                    for (int dx = -r; dx <= r; dx++)
                    {
                        int xx = x + dx;
                        if ((uint)xx >= W || P[yy * W + xx] == 0) { min = 0; break; }
                    }
                }
                o[y * W + x] = min;
            }
        return new Gray(W, H, o);
    }

    /// <summary>Mean and stddev, optionally only where <paramref name="mask"/> is non-zero.</summary>
    public (double Mean, double Std) MeanStd(Gray? mask = null)
    {
        double s = 0, s2 = 0; int n = 0;
        for (int i = 0; i < P.Length; i++)
            if (mask is null || mask.P[i] != 0) { s += P[i]; s2 += (double)P[i] * P[i]; n++; }
        if (n == 0) return (0, 0);
        var mean = s / n;
        // Population variance is computed as E[x²] − mean². It is clamped at 0 because rounding
        // can make it slightly negative. An empty mask returns (0, 0).
        return (mean, Math.Sqrt(Math.Max(0, s2 / n - mean * mean)));
    }

    /// <summary>Fraction of pixels (inside mask) whose local Sobel gradient sum exceeds threshold.</summary>
    public double EdgeRatio(Gray mask, int threshold = 120)
    {
        int edges = 0, total = 0;
        // The one-pixel border is skipped and never counted in total.
        for (int y = 1; y < H - 1; y++)
            for (int x = 1; x < W - 1; x++)
            {
                int i = y * W + x;
                if (mask.P[i] == 0) continue;
                total++;
                int gx = P[i - W + 1] + 2 * P[i + 1] + P[i + W + 1] - P[i - W - 1] - 2 * P[i - 1] - P[i + W - 1];
                int gy = P[i + W - 1] + 2 * P[i + W] + P[i + W + 1] - P[i - W - 1] - 2 * P[i - W] - P[i - W + 1];
                // Uses the L1 magnitude |gx|+|gy|. A flat area scores 0, while a clean 0-to-255
                // vertical step gives gx = 4*255 = 1020.
                if (Math.Abs(gx) + Math.Abs(gy) > threshold) edges++;
            }
        return total == 0 ? 0 : (double)edges / total;
    }

    /// <summary>Rasterise a polygon into a mask of this size.</summary>
    public static Gray Polygon(int w, int h, IReadOnlyList<(double X, double Y)> pts)
    {
        // Uses an even-odd ray cast from each pixel centre (x+0.5, y+0.5), with points given in
        // this mask's pixel coordinates. Horizontal edges never pass the straddle test, so the
        // division cannot be by zero. An empty point list yields an all-zero mask.
        var o = new byte[w * h];
        for (int y = 0; y < h; y++)
        {
            var py = y + 0.5;
            for (int x = 0; x < w; x++)
            {
                var px = x + 0.5; bool inside = false;
                for (int i = 0, j = pts.Count - 1; i < pts.Count; j = i++)
                {
                    if ((pts[i].Y > py) != (pts[j].Y > py) &&
                        px < (pts[j].X - pts[i].X) * (py - pts[i].Y) / (pts[j].Y - pts[i].Y) + pts[i].X)
                        inside = !inside;
                }
                o[y * w + x] = inside ? (byte)255 : (byte)0;
            }
        }
        return new Gray(w, h, o);
    }

    public void Write(BinaryWriter bw) { bw.Write(W); bw.Write(H); bw.Write(P); }
    public static Gray Read(BinaryReader br)
    {
        var w = br.ReadInt32(); var h = br.ReadInt32();
        // Rejects non-positive sizes or more than 4,000,000 pixels. The long product keeps a huge
        // w*h from overflowing int before the check.
        if (w <= 0 || h <= 0 || (long)w * h > 4_000_000) throw new InvalidDataException();
        return new Gray(w, h, br.ReadBytes(w * h));
    }
}
