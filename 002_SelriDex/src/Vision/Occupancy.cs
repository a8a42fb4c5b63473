using SelriDex.Core;

namespace SelriDex.Vision;

/// <summary>One camera's observation summary for a table zone.</summary>
public sealed class ZoneObs
{
    public required TableZone Zone { get; init; }
    public int Seated { get; set; }
    public int Standing { get; set; }
    public bool Hands { get; set; }
    public int? Dishes { get; set; }
    public int? Belongings { get; set; }
    /// <summary>Surface signature of the zone, when one was taken.</summary>
    public SurfaceSig? Surface { get; set; }
}

/// <summary>A zone's grey pixels and mask, plus the same pixels normalised to zero mean and unit
/// scale inside the mask, so a global lighting change does not alter what the zone reads.</summary>
public sealed class SurfaceSig : IDisposable
{
    public required Gray Gray { get; init; }
    public required Gray Mask { get; init; }
    public required float[] Norm { get; init; }
    public double Clutter { get; init; }   // edge ratio

    public static SurfaceSig FromGray(Gray gray, Gray mask)
    {
        var (mean, std) = gray.MeanStd(mask);
        // A floor on the scale stops a genuinely uniform zone from amplifying sensor
        // noise into a phantom surface; above it the zone normalises to unit scale.
        var s = Math.Max(4, std);
        var norm = new float[gray.P.Length];
        for (int i = 0; i < norm.Length; i++) norm[i] = (float)((gray.P[i] - mean) / s);
        return new SurfaceSig { Gray = gray, Mask = mask, Norm = norm, Clutter = gray.EdgeRatio(mask) };
    }

    /// <summary>Mean absolute difference of the lighting-normalised zones over their shared mask.</summary>
    public double Diff(SurfaceSig other)
    {
        // Differently sized signatures compare as maximally different (1); the same applies when
        // masks share no pixel.
        if (other.Gray.W != Gray.W || other.Gray.H != Gray.H) return 1;
        double sum = 0; int n = 0;
        for (int i = 0; i < Norm.Length; i++)
            if (Mask.P[i] != 0 && other.Mask.P[i] != 0) { sum += Math.Abs(Norm[i] - other.Norm[i]); n++; }
        return n == 0 ? 1 : sum / n;
    }

    /// <summary>
    /// A fresh signature is built from copies so the clone shares no arrays with this one.
    /// </summary>
    public SurfaceSig Clone() => FromGray(Gray.Clone(), Mask.Clone());

    public void Save(string path)
    {
        using var bw = new BinaryWriter(File.Create(path));
        // Only raw grey and mask are stored; Norm and Clutter are recomputed by FromGray on load.
        bw.Write("KVSIG1"); Gray.Write(bw); Mask.Write(bw);
    }

    public static SurfaceSig? Load(string path)
    {
        if (!File.Exists(path)) return null;
        try
        {
            using var br = new BinaryReader(File.OpenRead(path));
            if (br.ReadString() != "KVSIG1") return null;
            var g = Gray.Read(br); var m = Gray.Read(br);
            // Gray and mask must match in size, else the file is treated as unreadable; any read
            // error also yields null.
            return g.W == m.W && g.H == m.H ? FromGray(g, m) : null;
        }
        catch { return null; }
    }

    public void Dispose() { }
}
