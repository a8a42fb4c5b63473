using SelriDex.Core;

namespace SelriDex.Vision;

/// <summary>Iš aptiktų žmonių, daiktų ir stalų poligonų išveda kiekvienos zonos būseną: kiek žmonių sėdi, kiek stovi,
/// ar rankos ant stalviršio, kiek indų ir daiktų, bei stalviršio spindesio signatūrą.</summary>
public static class Scene
{
    /// <summary>Spindesio signatūros plotis.</summary>
    private const int SigWidth = 160;

    /// <summary>Ray-casting point-in-polygon (koordinatės normalizuotos).</summary>
    public static bool Inside(IReadOnlyList<Pt> poly, double x, double y)
    {
        // Each polygon edge that the horizontal ray from the point crosses flips the result, so an
        // odd number of crossings means inside; fewer than three vertices always give false.
        var isIn = false; 
        for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
            if (poly[i].Y > y != poly[j].Y > y && x < (poly[j].X - poly[i].X) * (y - poly[i].Y) / (poly[j].Y - poly[i].Y) + poly[i].X)
                isIn = !isIn;
        return isIn;
    }

    /// <summary>Poligono ribinis stačiakampis pikseliais, išplėstas per <paramref name="grow"/> jo dydžio dalį.</summary>
    public static (int X, int Y, int W, int H) Bounds(IReadOnlyList<Pt> poly, int w, int h, double grow = 0)
    {
        double x1 = poly.Min(p => p.X), x2 = poly.Max(p => p.X);
        double y1 = poly.Min(p => p.Y), y2 = poly.Max(p => p.Y);
        double gx = (x2 - x1) * grow, gy = (y2 - y1) * grow;
        // The edges are clamped to keep at least one pixel, so even a degenerate polygon yields a
        // box of width and height 1 or more.
        int l = Math.Clamp((int)((x1 - gx) * w), 0, w - 1), t = Math.Clamp((int)((y1 - gy) * h), 0, h - 1);
        int r = Math.Clamp((int)Math.Ceiling((x2 + gx) * w), l + 1, w), b = Math.Clamp((int)Math.Ceiling((y2 + gy) * h), t + 1, h);
        return (l, t, r - l, b - t);
    }

    /// <summary>Ar žmogus sėdi: pagal skeleto pečių, klubų ir kojų padėtį, o jei jos nepakanka – pagal rėmelio aukščio ir pločio santykį.</summary>
    public static bool IsSeated(Person p, int imgW, int imgH)
    {
        Keypoint? Mid(Keypoint a, Keypoint b)
        {
            // When only one keypoint is confident enough it stands in for the midpoint; when
            // neither is, the result is null.
            if (a.Conf <= 0.3 || b.Conf <= 0.3) return a.Conf > 0.3 ? a : b.Conf > 0.3 ? b : null;
            return new Keypoint((a.X + b.X) / 2, (a.Y + b.Y) / 2, Math.Min(a.Conf, b.Conf));
        }
        var pts = p.Points;
        // Box height over width in pixels, with the width floored at one pixel so a zero-width box
        // cannot divide by zero.
        float boxRatio = p.Box.H * imgH / Math.Max(1f, p.Box.W * imgW);

        // Indices 5 to 16 are read below, so skeletons with fewer than 17 points fall back to the
        // box ratio.
        if (pts.Length < 17) return boxRatio < 2f;
        var sh = Mid(pts[5], pts[6]); var hip = Mid(pts[11], pts[12]);
        var knee = Mid(pts[13], pts[14]); var ankle = Mid(pts[15], pts[16]);

        // A shoulder-to-hip span of 4 pixels or less is too short to measure against, so the box
        // ratio decides.
        if (sh is Keypoint s && hip is Keypoint h && Math.Abs(h.Y - s.Y) * imgH > 4)
        {
            float full = Math.Abs(h.Y - s.Y) * imgH;
            if (knee is Keypoint k)
            {
                // The knee midpoint (keypoints 13/14) must hang more than 0.65 of the torso below
                // the hips to count as standing, while under 0.45 counts as seated. For a 100 px
                // torso, 70 px means standing and 40 px means seated.
                float hang = (k.Y - h.Y) * imgH;
                // Between the two thresholds, or when the other pair is missing, the decision
                // falls through to the 2.0 box ratio.
                if (hang > 0.65f * full && ankle.HasValue) return false;
                if (hang < 0.45f * full) return true;
            }
            else return boxRatio < 2.4f;
        }
        return boxRatio < 2f;
    }

    /// <summary>Žmogaus atramos taškas: klubų vidurys, o jei klubai nematomi – rėmelio taškas ties 60 % aukščio.</summary>
    public static (float X, float Y) Anchor(Person p)
    {
        var pts = p.Points;
        if (pts.Length >= 13)
        {
            var leftHip = pts[11]; var rightHip = pts[12];
            if (leftHip.Conf > 0.3 && rightHip.Conf > 0.3) return ((leftHip.X + rightHip.X) / 2, (leftHip.Y + rightHip.Y) / 2);
        }
        return (p.Box.Cx, p.Box.Y1 + p.Box.H * 0.6f);
    }

    /// <summary>Ar bent vienas matomas riešas yra stalviršio poligone.</summary>
    public static bool HandsOn(Person p, IReadOnlyList<Pt> surface)
    {
        if (p.Points.Length < 11 || surface.Count < 3) return false;
        var lw = p.Points[9]; var rw = p.Points[10];
        return (lw.Conf > 0.3 && Inside(surface, lw.X, lw.Y)) || (rw.Conf > 0.3 && Inside(surface, rw.X, rw.Y));
    }

    /// <summary>Priskiria žmones ir daiktus zonoms ir grąžina kiekvienos zonos stebėjimą.</summary>
    public static List<ZoneObs> Assign(Img frame, IReadOnlyList<TableZone> zones, List<Person> people, List<Thing> things, bool withSurface)
    {
        // Kiekviena zona su jo vaizdo būsena
        var obs = zones.Select(z => new ZoneObs { Zone = z }).ToList();
        foreach (var p in people)
        {
            // A person who lands in no zone is not counted, yet can still mark hands on any
            // tabletop.
            var (ax, ay) = Anchor(p);
            // Pirmiausia ieškoma zonos ploto, kuriame yra atramos taškas, o jei tokio nėra – stalviršio.
            var o = obs.FirstOrDefault(o => o.Zone.Area.Count >= 3 && Inside(o.Zone.Area, ax, ay))
                 ?? obs.FirstOrDefault(o => o.Zone.Surface.Count >= 3 && Inside(o.Zone.Surface, ax, ay));
            bool sit = IsSeated(p, frame.W, frame.H);
            if (o != null) { if (sit) o.Seated++; else o.Standing++; }

            // Only standing people set Hands, and one person can set it on every zone whose
            // tabletop holds a wrist.
            if (!sit) foreach (var z in obs.Where(o => HandsOn(p, o.Zone.Surface))) z.Hands = true;
        }

        if (things != null)
            foreach (var o in obs)
            {
                // Dishes are counted on the tabletop and belongings in the wider area, with each
                // falling back to the other polygon when it has fewer than three points.
                var poly = o.Zone.Surface.Count >= 3 ? o.Zone.Surface : o.Zone.Area;
                var area = o.Zone.Area.Count >= 3 ? o.Zone.Area : poly;
                o.Dishes = things.Count(t => ObjectModel.IsDish(t.Class) && Inside(poly, t.Box.Cx, t.Box.Cy));
                o.Belongings = things.Count(t => ObjectModel.IsBelonging(t.Class) && Inside(area, t.Box.Cx, t.Box.Cy));
            }
        // Stalviršio signatūra skaičiuojama tik kai prašoma; pilkas kadras sukuriamas vieną kartą.
        if (withSurface)
        {
            Gray? gray = null;
            foreach (var o in obs.Where(o => o.Zone.Surface.Count >= 3))
            {
                // The gray frame is built lazily, so it is never made when no zone has a tabletop
                // polygon.
                gray ??= frame.ToGray();
                o.Surface = Signature(gray, o.Zone.Surface);
            }
        }
        return obs;
    }

    /// <summary>Stalviršio signatūra iš spalvoto kadro.</summary>
    public static SurfaceSig Signature(Img frame, IReadOnlyList<Pt> poly) => Signature(frame.ToGray(), poly);

    /// <summary>Poligono iškarpa sumažinama iki signatūros pločio, suliejama ir su suploninta poligono kauke paverčiama signatūra.</summary>
    public static SurfaceSig Signature(Gray frame, IReadOnlyList<Pt> poly)
    {
        var (x, y, w, h) = Bounds(poly, frame.W, frame.H);
        // The height keeps the box aspect ratio at a width of 160 and never drops below 8. A
        // 320×100 box gives 50.
        int sh = Math.Max(8, (int)Math.Round(SigWidth * (double)h / w));
        var crop = frame.Crop(x, y, w, h).Resize(SigWidth, sh).Blur3();
        // The polygon is mapped into the resized crop so that the mask lines up with the crop
        // pixels.
        var local = poly.Select(p => ((p.X * frame.W - x) * SigWidth / w, (p.Y * frame.H - y) * sh / h)).ToList();
        // Eroding the mask drops the blurred border pixels where the tabletop meets its
        // surroundings.
        var mask = Gray.Polygon(SigWidth, sh, local).Erode(5);
        return SurfaceSig.FromGray(crop, mask);
    }

    /// <summary>Tikrina, ar kameros kadras yra uždengtas, baltas ar juodas, kad nebūtų vertinamas kaip tuščia zona.</summary>
    public static bool Blocked(Img frame)
    {
        var gray = frame.ToGray();
        var small = gray.Resize(Math.Min(SigWidth, gray.W), Math.Max(1, Math.Min(SigWidth, gray.W) * gray.H / gray.W));
        var (m, sd) = small.MeanStd();
        // A nearly uniform frame, with spread under 6, or a very dark one, with mean under 8,
        // counts as blocked.
        return sd < 6 || m < 8;
    }
}

public sealed class GroupObs
{
    /// <summary>Gets or sets the Seated value.</summary>
    public int Seated { get; set; }

    /// <summary>Gets or sets the Standing value.</summary>
    public int Standing { get; set; }

    /// <summary>Gets or sets the Hands value.</summary>
    public bool Hands { get; set; }

    /// <summary>Gets or sets the Dishes value.</summary>
    public int? Dishes { get; set; }

    /// <summary>Gets or sets the Belongings value.</summary>
    public int? Belongings { get; set; }

    /// <summary>Gets the Surfaces value.</summary>
    public Dictionary<string, SurfaceSig> Surfaces { get; } = new();

    /// <summary>Gets the References value.</summary>
    public Dictionary<string, SurfaceSig> References { get; } = new();
}
