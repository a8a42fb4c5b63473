/*
 * Renders one order as a customer receipt or a kitchen ticket with System.Drawing and sends it to
 * the configured printer without a dialog. PrintOrder runs on a background task and creates one
 * ReceiptPrinter per copy. Print picks the language for that copy, Build sizes the page from the
 * paper width and line count, and the PrintPage handler calls Draw. Draw works from top to bottom:
 * Text, Row and Rule each paint at the shared cursor _y across the width _w, then move _y down by
 * what they drew, so the order of the calls is the order on paper.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Sydavex.Core;

/// <summary>Receipt + kitchen ticket sent straight to the thermal printer (no print dialog).</summary>
public sealed class ReceiptPrinter
{
    readonly ReceiptData _d;
    readonly bool _kitchen;
    /// <summary>
    /// True only for the customer copy of an English order; a kitchen copy never turns this on,
    /// whatever the order says.
    /// </summary>
    readonly bool _english;
    /// <summary>
    /// Vertical cursor and printable width in page units, measured from the top-left margin; Draw
    /// resets both at the start of each page.
    /// </summary>
    float _y, _w;

    /// <summary>The bundled Persian font — so the receipt renders the same on every
    /// machine, instead of whatever Arabic-capable face the OS happens to have.</summary>
    static PrivateFontCollection? _fonts;

    /// <summary>
    /// Loads the font file on first use and reuses the collection afterwards. Any failure,
    /// including an empty collection left by a failed load, falls back to Tahoma on that access.
    /// </summary>
    static FontFamily Family
    {
        get
        {
            try
            {
                if (_fonts == null)
                {
                    _fonts = new PrivateFontCollection();
                    _fonts.AddFontFile(Path.Combine(AppContext.BaseDirectory, "Assets", "Fonts", "Vazirmatn-Variable.ttf"));
                }
                return _fonts.Families[0];
            }
            catch { return new FontFamily("Tahoma"); }
        }
    }

    public ReceiptPrinter(ReceiptData data, bool kitchen)
    {
        _d = data;
        _kitchen = kitchen;
        _english = data.English && !kitchen;
    }

    public static IReadOnlyList<string> Printers()
    {
        // Any failure to list the printers is logged and yields an empty list.
        try { return PrinterSettings.InstalledPrinters.Cast<string>().ToList(); }
        catch (Exception ex) { Log.Write("printers: " + ex.Message); return System.Array.Empty<string>(); }
    }

    /// <summary>Prints the customer copy and the kitchen copy (per settings) in the background.</summary>
    public static Task PrintOrder(ReceiptData data, bool customer = true, bool? kitchen = null) => Task.Run(() =>
    {
        var cfg = LocalSettings.Current;
        if (customer) new ReceiptPrinter(data, kitchen: false).Print();
        // A null kitchen flag defers to the PrintKitchenCopy setting, while an explicit true or
        // false overrides it; the customer copy prints first, in sequence on the same task.
        if (kitchen ?? cfg.PrintKitchenCopy) new ReceiptPrinter(data, kitchen: true).Print();
    });

    public bool Print()
    {
        try
        {
            // An English customer copy prints in "en", and a kitchen copy prints in the device's
            // own language; otherwise no scope is opened and the current language stays in place.
            var lang = _english ? "en" : _kitchen ? LocalSettings.Current.Language : null;
            // The scope lasts until Print returns, which covers Build and the synchronous
            // doc.Print during which Draw reads Loc.
            using var _ = lang != null ? Loc.Use(lang) : null;
            using var doc = Build();
            doc.Print();
            return true;
        }
        catch (Exception ex) { Log.Write("print failed: " + ex.Message); return false; }
    }

    PrintDocument Build()
    {
        var cfg = LocalSettings.Current;
        var doc = new PrintDocument { DocumentName = _d.Code };
        if (!string.IsNullOrEmpty(cfg.PrinterName)) doc.PrinterSettings.PrinterName = cfg.PrinterName!;

        // Any width other than 58 is treated as 80. For example, 80 mm gives 80 / 25.4 * 100 =
        // 314.96, which rounds to 315, and 58 mm gives 228.
        int paperWidth = (int)Math.Round((cfg.PaperWidthMm == 58 ? 58 : 80) / 25.4 * 100); // hundredths of an inch
        // The height is an estimate of 500 plus 70 per line; three lines give 710 hundredths, or
        // 7.1 inches.
        int height = 500 + _d.Lines.Count * 70;
        doc.DefaultPageSettings.PaperSize = new PaperSize("Receipt", paperWidth, height);
        doc.DefaultPageSettings.Margins = new Margins(6, 6, 6, 6);
        // Puts drawing origin (0,0) at the margin corner, which matches Draw's zero-based cursor
        // and the MarginBounds width.
        doc.OriginAtMargins = true;
        doc.PrintPage += (_, e) => Draw(e.Graphics!, e.MarginBounds.Width);
        return doc;
    }

    void Draw(Graphics g, float width)
    {
        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
        _w = width;
        _y = 0f;
        using var fBig = new Font(Family, 12.5f, FontStyle.Bold);
        using var fTicket = new Font(Family, 20f, FontStyle.Bold);
        using var fItem = new Font(Family, 9.5f, FontStyle.Bold);
        using var fBody = new Font(Family, 9f);
        using var fSmall = new Font(Family, 7.5f);
        var shop = Session.Profile?.Shop ?? new ShopInfo();
        // Reads the language set by Print's scope, not the order's English flag, so a kitchen copy
        // follows the device language.
        bool en = Loc.Lang == "en";

        if (_kitchen)
        {
            Text(g, Loc.T("receipt.kitchen"), fBig, StringAlignment.Center);
        }
        else
        {
            // The receipt's own name (set under Settings ▸ Receipt) wins over the
            // account name — so it can read differently, eg an English brand.
            var name = en && Catalog.Current.Receipt.NameEn != "" ? Catalog.Current.Receipt.NameEn : shop.Name;
            Text(g, name, fBig, StringAlignment.Center);
            if (shop.Phone != "") Text(g, Fmt.Digits(shop.Phone), fSmall, StringAlignment.Center);
            var addr = en && Catalog.Current.Receipt.AddressEn != "" ? Catalog.Current.Receipt.AddressEn : shop.Address;
            if (addr != "") Text(g, addr, fSmall, StringAlignment.Center);
        }
        Rule(g);
        // With a ticket number, the number from Invoice.Of is the large heading and the order code
        // goes below it in small type; otherwise the code itself is the heading. Both are forced
        // left-to-right.
        if (_d.Ticket is int ticket)
        {
            Text(g, Invoice.Of(_d.Channel, ticket) ?? "", fTicket, StringAlignment.Center, rtl: false);
            Text(g, _d.Code, fSmall, StringAlignment.Center, rtl: false);
        }
        else Text(g, _d.Code, fTicket, StringAlignment.Center, rtl: false);
        // A table goes down in Persian on a Persian receipt, and in its English
        // name on an English one — the source stays whatever it is typed in.
        var tableNameEn = en && _d.Table != null
            ? Catalog.Current.Tables.FirstOrDefault(t => t.Name == _d.Table)?.NameEn
            : null;
        // The English table name is used only when it is non-empty; otherwise the table prints as
        // typed.
        var where = tableNameEn is { Length: > 0 } ? tableNameEn : _d.Table;
        Text(g, Loc.T("pos.type." + _d.Type) + (where != null ? "  ·  " + where : ""), fBody, StringAlignment.Center);
        Text(g, Fmt.Date(_d.At, true), fSmall, StringAlignment.Center);
        if (!_kitchen && _d.PrepMinutes > 0) Text(g, Loc.T("receipt.prep", _d.PrepMinutes), fBody, StringAlignment.Center);
        Rule(g);

        if (!_kitchen)
        {
            if (_d.Customer != null || _d.Phone != null)
            {
                if (_d.Customer != null) Row(g, Loc.T("receipt.customer"), _d.Customer, fBody);
                if (_d.Phone != null) Row(g, Loc.T("receipt.phone"), Fmt.Digits(_d.Phone), fBody);
            }
        }
        // The address prints on both copies, while customer name and phone appear only on the
        // customer copy.
        if (_d.Address != null) Text(g, _d.Address, fSmall, StringAlignment.Near);
        if (_d.Customer != null || _d.Phone != null || _d.Address != null) Rule(g);

        foreach (var it in _d.Lines)
        {
            // Written in English on an English receipt — which rescues an item typed
            // before Vertex grew the English labels.
            string name = en && it.ProductId is int pid
                ? (Catalog.Product(pid)?.NameEn is { Length: > 0 } n ? n : it.Name)
                : it.Name;
            // For example, a quantity of 2 gives "2 × " followed by the name, with the digits
            // passed through Fmt.Digits.
            string label = Fmt.Digits(it.Qty.ToString()) + " × " + name;
            // The kitchen copy gets the label alone; the customer copy pairs it with the line
            // total.
            if (_kitchen) Text(g, label, fItem, StringAlignment.Near);
            else Row(g, label, Fmt.Money(it.Total), fItem);
            // On an English receipt each option is looked up by product and item, falling back to
            // its stored name; otherwise the pre-joined Options string is used.
            var opts = en && it.OptionList.Count > 0
                ? string.Join(", ", it.OptionList.Select(o => Catalog.OptionNameEn(it.ProductId, o.ItemId, o.Name) ?? o.Name))
                : it.Options;
            if (!string.IsNullOrEmpty(opts)) Text(g, "   " + opts, fSmall, StringAlignment.Near);
            if (!string.IsNullOrEmpty(it.Note)) Text(g, "   " + it.Note, fItem, StringAlignment.Near);
            _y += 2;
        }
        Rule(g);

        if (!_kitchen)
        {
            Row(g, Loc.T("pos.subtotal"), Fmt.Money(_d.Subtotal), fBody);
            if (_d.Discount > 0) Row(g, Loc.T("pos.discount"), "-" + Fmt.Money(_d.Discount), fBody);
            if (_d.Service > 0) Row(g, Loc.T("pos.service"), Fmt.Money(_d.Service), fBody);
            if (_d.Packaging > 0) Row(g, Loc.T("pos.packaging"), Fmt.Money(_d.Packaging), fBody);
            if (_d.Tax > 0) Row(g, Loc.T("pos.tax"), Fmt.Money(_d.Tax), fBody);
            if (_d.Delivery > 0) Row(g, Loc.T("pos.delivery"), Fmt.Money(_d.Delivery), fBody);
            Rule(g);
            Row(g, Loc.T("pos.total"), Fmt.Money(_d.Total, true), fBig);
            if (_d.Paid > 0)
            {
                var how = string.Join(" + ", _d.PayMethods.Select(m => Loc.T("pay." + m)));
                Row(g, Loc.T("receipt.paid"), Fmt.Money(_d.Paid) + (how == "" ? "" : "  (" + how + ")"), fSmall);
            }
            // For example, a total of 500 with 200 paid prints a due of 300.
            if (_d.Paid < _d.Total) Row(g, Loc.T("receipt.due"), Fmt.Money(_d.Total - _d.Paid, true), fItem);
        }
        if (!string.IsNullOrEmpty(_d.Note)) { Rule(g); Text(g, Loc.T("receipt.note") + ": " + _d.Note, fItem, StringAlignment.Near); }
        if (!_kitchen)
        {
            _y += 6;
            // FooterEn is used only when an English receipt prints on a device whose language is
            // not English; an empty footer falls back to the thanks text.
            var footer = en && LocalSettings.Current.Language != "en" ? Catalog.Current.Receipt.FooterEn : Catalog.Current.Receipt.Footer;
            Text(g, string.IsNullOrEmpty(footer) ? Loc.T("receipt.thanks") : footer, fSmall, StringAlignment.Center);
        }
        // Leaves blank paper below the last line so it clears the cutter.
        _y += 24; // feed before the tear
    }

    StringFormat Format(StringAlignment align, bool rtl)
    {
        var s = new StringFormat { Alignment = align, LineAlignment = StringAlignment.Near, Trimming = StringTrimming.Word };
        // Persian text draws right→left under the OS bidi algorithm — but only when
        // the paper runs right-to-left too (a Persian shop). On an English receipt
        // that reordering would leave the brand end up in the middle of the line,
        // so an English shop prints left→right on English paper.
        if (rtl && Loc.IsRtl) s.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
        return s;
    }

    void Text(Graphics g, string text, Font font, StringAlignment align, bool rtl = true)
    {
        using var f = Format(align, rtl);
        // Measuring at the column width wraps long text onto extra lines; the 2-unit pad is added
        // both to the box and to the cursor.
        var size = g.MeasureString(text, font, (int)_w, f);
        g.DrawString(text, font, Brushes.Black, new RectangleF(0, _y, _w, size.Height + 2), f);
        _y += size.Height + 2;
    }

    /// <summary>
    /// Draws the label in 62% of the width on the reading side and the value across the full width
    /// aligned to the far side. For example, a width of 300 gives a 186-wide label box starting at
    /// x = 114 in right-to-left text, or at x = 0 in left-to-right text.
    /// </summary>
    void Row(Graphics g, string label, string value, Font font)
    {
        using var right = Format(StringAlignment.Near, true);
        using var left = Format(StringAlignment.Far, true);
        float labelWidth = _w * 0.62f;
        float labelX = Loc.IsRtl ? _w - labelWidth : 0; // label sits on the reading side

        var size = g.MeasureString(label, font, (int)labelWidth, right);
        g.DrawString(label, font, Brushes.Black, new RectangleF(labelX, _y, labelWidth, size.Height + 2), right);
        g.DrawString(value, font, Brushes.Black, new RectangleF(0, _y, _w, size.Height + 2), left);
        _y += size.Height + 2;
    }

    void Rule(Graphics g)
    {
        using var pen = new Pen(Color.Black, 1) { DashStyle = DashStyle.Dash };
        g.DrawLine(pen, 0, _y + 3, _w, _y + 3);
        _y += 9;
    }
}
