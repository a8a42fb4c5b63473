/*
 * A BGR image with rows packed back to back, W*3 bytes each, converted to and from GDI+ bitmaps.
 * Incoming rows drop the bitmap's stride padding and outgoing rows restore it. Decode and Load
 * return null rather than throw, and Jpeg goes through ToBitmap. Tensor letterboxes the image into
 * a YOLO input tensor, and ToGray produces the Gray used by the zone heuristics.
 */
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using SelriDex.Core;
using Drawing = System.Drawing;

namespace SelriDex.Vision;

/// <summary>BGR 8-bit image held as a flat managed byte array.</summary>
public sealed class Img
{
    /// <summary>
    /// Pixel (x, y) starts at (y*W+x)*3, stored in B, G, R order.
    /// </summary>
    public Img(int w, int h, byte[] bgr) { W = w; H = h; Bgr = bgr; }
    public int W { get; }
    public int H { get; }
    public byte[] Bgr { get; }

    public static Img FromBitmap(Drawing.Bitmap bmp)
    {
        var r = new Drawing.Rectangle(0, 0, bmp.Width, bmp.Height);
        // Locking as Format24bppRgb converts any source format, and GDI+ stores that format as B,
        // G, R bytes. Rows are copied one by one because Stride can be padded: a width of 5 gives
        // 15 bytes of pixels but a stride of 16.
        var data = bmp.LockBits(r, ImageLockMode.ReadOnly, Drawing.Imaging.PixelFormat.Format24bppRgb);
        try
        {
            var buf = new byte[bmp.Width * bmp.Height * 3];
            for (int y = 0; y < bmp.Height; y++)
                Marshal.Copy(data.Scan0 + y * data.Stride, buf, y * bmp.Width * 3, bmp.Width * 3);
            return new Img(bmp.Width, bmp.Height, buf);
        }
        finally { bmp.UnlockBits(data); }
    }

    public static Img? Decode(byte[] bytes)
    {
        // Any decode failure returns null, and Load also returns null for a missing file.
        try { using var ms = new MemoryStream(bytes); using var bmp = new Drawing.Bitmap(ms); return FromBitmap(bmp); }
        catch { return null; }
    }
    public static Img? Load(string path) => File.Exists(path) ? Decode(File.ReadAllBytes(path)) : null;

    /// <summary>
    /// The caller owns the returned Bitmap and must dispose it.
    /// </summary>
    public Drawing.Bitmap ToBitmap()
    {
        var bmp = new Drawing.Bitmap(W, H, Drawing.Imaging.PixelFormat.Format24bppRgb);
        var data = bmp.LockBits(new Drawing.Rectangle(0, 0, W, H), ImageLockMode.WriteOnly, Drawing.Imaging.PixelFormat.Format24bppRgb);
        for (int y = 0; y < H; y++)
            Marshal.Copy(Bgr, y * W * 3, data.Scan0 + y * data.Stride, W * 3);
        bmp.UnlockBits(data);
        return bmp;
    }

    public byte[] Jpeg(long quality = 80)
    {
        using var bmp = ToBitmap();
        return EncodeJpeg(bmp, quality);
    }

    public static byte[] EncodeJpeg(Drawing.Bitmap bmp, long quality)
    {
        var enc = Drawing.Imaging.ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == Drawing.Imaging.ImageFormat.Jpeg.Guid);
        // The quality value goes to the GDI+ JPEG encoder's quality parameter, which runs from 0
        // to 100.
        using var prms = new Drawing.Imaging.EncoderParameters(1) { Param = { [0] = new(Drawing.Imaging.Encoder.Quality, quality) } };
        using var ms = new MemoryStream();
        bmp.Save(ms, enc, prms);
        return ms.ToArray();
    }

    public Img Crop(int x, int y, int w, int h)
    {
        // Clamping keeps the crop inside the image and at least 1x1. With W=100, x=120 and w=50,
        // the result is x=99 and w=1, and a negative x becomes 0.
        x = Math.Clamp(x, 0, W - 1); y = Math.Clamp(y, 0, H - 1);
        w = Math.Clamp(w, 1, W - x); h = Math.Clamp(h, 1, H - y);
        var o = new byte[w * h * 3];
        for (int r = 0; r < h; r++)
            Buffer.BlockCopy(Bgr, ((y + r) * W + x) * 3, o, r * w * 3, w * 3);
        return new Img(w, h, o);
    }

    /// <summary>Letterbox to a square NCHW float tensor (RGB, 0..1 — what YOLOv8 expects). Bilinear
    /// interpolation.</summary>
    public float[] Tensor(int size, out YoloModel.Letterbox lb)
    {
        lb = YoloModel.Letterbox.Of(W, H, size);
        int plane = size * size;
        var t = new float[3 * plane];
        // The whole tensor is first filled with 114/255 grey; only the NewW×NewH area at (PadX,
        // PadY) is then overwritten.
        Array.Fill(t, 114f / 255f);
        float sx = (float)W / lb.NewW, sy = (float)H / lb.NewH;
        for (int dy = 0; dy < lb.NewH; dy++)
        {
            // Maps output pixel centres back to the source and clamps at 0 and the last row or
            // column. With W=1280 and NewW=640, sx=2, so dx=0 gives fx=0.5, an even blend of
            // columns 0 and 1.
            float fy = Math.Max(0, (dy + 0.5f) * sy - 0.5f);
            int y0 = Math.Min((int)fy, H - 1), y1 = Math.Min(y0 + 1, H - 1);
            float wy = fy - y0;
            int row = (dy + lb.PadY) * size + lb.PadX;
            for (int dx = 0; dx < lb.NewW; dx++)
            {
                float fx = Math.Max(0, (dx + 0.5f) * sx - 0.5f);
                int x0 = Math.Min((int)fx, W - 1), x1 = Math.Min(x0 + 1, W - 1);
                float wx = fx - x0;
                int p00 = (y0 * W + x0) * 3, p01 = (y0 * W + x1) * 3,
                    p10 = (y1 * W + x0) * 3, p11 = (y1 * W + x1) * 3;
                for (int c = 0; c < 3; c++)   // Bgr is BGR; channel 0 of tensor is R
                {
                    float top = Bgr[p00 + c] + (Bgr[p01 + c] - Bgr[p00 + c]) * wx;
                    float bot = Bgr[p10 + c] + (Bgr[p11 + c] - Bgr[p10 + c]) * wx;
                    // Plane index 2−c sends B (c=0) to plane 2 and R (c=2) to plane 0, giving RGB
                    // order.
                    t[(2 - c) * plane + row + dx] = (top + (bot - top) * wy) / 255f;
                }
            }
        }
        return t;
    }

    /// <summary>BT.601 luma — good enough for motion/clutter heuristics.</summary>
    public Gray ToGray()
    {
        var g = new byte[W * H];
        for (int i = 0, o = 0; i < g.Length; i++, o += 3)
            g[i] = (byte)((Bgr[o] * 29 + Bgr[o + 1] * 150 + Bgr[o + 2] * 77) >> 8);
        return new Gray(W, H, g);
    }
}
