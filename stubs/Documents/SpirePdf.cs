// Stand-in for the Spire.Pdf package, which NuGet does not serve here: only the members
// PageSettingsCodeViewModel.BarCodeToPDF calls, handing on to PDFsharp 6.2.4. Coordinates are in
// points from the page's top-left corner; a text's y is the top of its line. Texts are drawn with
// the Latin and CJK faces that the System.Drawing.Font stand-in finds, embedded as subsets.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using SkiaSharp;
using Spire.Pdf.Graphics;
using PS = PdfSharp.Pdf;

namespace Spire.Pdf
{
    public sealed class PdfDocument
    {
        internal readonly PS.PdfDocument Inner = new();

        public PdfDocument() => Pages = new PdfPageCollection(this);

        public PdfPageCollection Pages { get; }

        public void SaveToFile(string filename)
        {
            foreach (var page in Pages.All) page.Canvas.Close();
            Inner.Save(filename);
        }
    }

    public sealed class PdfPageCollection
    {
        private readonly PdfDocument _doc;
        internal readonly List<PdfPageBase> All = new();

        internal PdfPageCollection(PdfDocument doc) => _doc = doc;

        /// <summary>Adds an A4 portrait page.</summary>
        public PdfPageBase Add()
        {
            var page = _doc.Inner.AddPage();
            page.Size = PdfSharp.PageSize.A4;
            var result = new PdfPageBase(page);
            All.Add(result);
            return result;
        }

        public PdfPageBase this[int index] => All[index];
    }

    public sealed class PdfPageBase
    {
        private readonly PS.PdfPage _page;

        internal PdfPageBase(PS.PdfPage page)
        {
            _page = page;
            Canvas = new PdfCanvas(page);
        }

        public PdfCanvas Canvas { get; }

        /// <summary>Page size in points.</summary>
        public SizeF Size => new((float)_page.Width.Point, (float)_page.Height.Point);
    }
}

namespace Spire.Pdf.Graphics
{
    public sealed class PdfCanvas
    {
        private readonly PS.PdfPage _page;
        private XGraphics? _gfx;

        internal PdfCanvas(PS.PdfPage page) => _page = page;

        private XGraphics Gfx => _gfx ??= XGraphics.FromPdfPage(_page);

        internal void Close()
        {
            _gfx?.Dispose();
            _gfx = null;
        }

        /// <summary>
        /// Draws the text with its top at y, each run of characters with the face that has glyphs
        /// for it (see System.Drawing.Font), all runs on one baseline.
        /// </summary>
        public void DrawString(string s, PdfTrueTypeFont font, PdfSolidBrush brush, float x, float y)
        {
            double left = x, baseline = y + font.Ascent;
            foreach (var (run, face) in font.Runs(s))
            {
                Gfx.DrawString(run, face, brush.Inner, left, baseline, XStringFormats.BaseLineLeft);
                left += Gfx.MeasureString(run, face).Width;
            }
        }

        /// <summary>Draws the image at its size in points (see <see cref="PdfImage.Width"/>).</summary>
        public void DrawImage(PdfImage image, float x, float y)
            => Gfx.DrawImage(image.Inner, x, y, image.Width, image.Height);
    }

    public sealed class PdfTrueTypeFont
    {
        private readonly XFont _latin, _cjk;

        public PdfTrueTypeFont(Font font, bool unicode)
        {
            StandInFontResolver.Install();
            var options = new XPdfFontOptions(unicode ? PS.PdfFontEncoding.Unicode : PS.PdfFontEncoding.WinAnsi);
            _latin = new XFont(StandInFontResolver.LatinFamily, font.SizeInPoints, XFontStyleEx.Regular, options);
            _cjk = new XFont(StandInFontResolver.CjkFamily, font.SizeInPoints, XFontStyleEx.Regular, options);
            Ascent = Math.Max(AscentOf(_latin), AscentOf(_cjk));
        }

        /// <summary>The higher of the two faces' ascents, in points.</summary>
        internal double Ascent { get; }

        private static double AscentOf(XFont f) => f.Size * f.Metrics.Ascent / f.Metrics.UnitsPerEm;

        /// <summary>Splits the text into runs for the Latin and the CJK face.</summary>
        internal IEnumerable<(string Run, XFont Face)> Runs(string text)
        {
            var run = new StringBuilder();
            XFont? current = null;
            foreach (var rune in text.EnumerateRunes())
            {
                var face = Font.Latin.HasGlyph(rune.Value) ? _latin : _cjk;
                if (face != current && run.Length > 0)
                {
                    yield return (run.ToString(), current!);
                    run.Clear();
                }
                current = face;
                run.Append(rune.ToString());
            }
            if (run.Length > 0) yield return (run.ToString(), current!);
        }
    }

    public sealed class PdfSolidBrush
    {
        internal readonly XSolidBrush Inner;

        public PdfSolidBrush(PdfRGBColor color) => Inner = new XSolidBrush(XColor.FromArgb(color.R, color.G, color.B));
    }

    public readonly struct PdfRGBColor
    {
        internal byte R { get; }
        internal byte G { get; }
        internal byte B { get; }

        /// <summary>All channels zero: black.</summary>
        public static PdfRGBColor Empty => default;
    }

    public sealed class PdfImage
    {
        internal readonly XImage Inner;

        private PdfImage(XImage inner, int pixelWidth, int pixelHeight)
        {
            Inner = inner;
            Width = pixelWidth * 72f / 96f;
            Height = pixelHeight * 72f / 96f;
        }

        /// <summary>Width in points, the picture taken at 96 pixels per inch.</summary>
        public float Width { get; }

        /// <summary>Height in points, the picture taken at 96 pixels per inch.</summary>
        public float Height { get; }

        public static PdfImage FromImage(Bitmap image)
        {
            using var png = image.Skia.Encode(SKEncodedImageFormat.Png, 100);
            var xImage = XImage.FromStream(new MemoryStream(png.ToArray()));
            xImage.Interpolate = false; // barcodes: keep module edges sharp when scaled
            return new PdfImage(xImage, image.Skia.Width, image.Skia.Height);
        }
    }

    /// <summary>Gives PDFsharp the two faces System.Drawing.Font finds.</summary>
    internal sealed class StandInFontResolver : IFontResolver
    {
        internal const string LatinFamily = "StandIn Latin", CjkFamily = "StandIn CJK";
        private static readonly object s_lock = new();

        internal static void Install()
        {
            lock (s_lock)
                if (GlobalFontSettings.FontResolver is not StandInFontResolver)
                    GlobalFontSettings.FontResolver = new StandInFontResolver();
        }

        public FontResolverInfo? ResolveTypeface(string familyName, bool isBold, bool isItalic)
            => new(familyName == LatinFamily ? LatinFamily : CjkFamily);

        public byte[]? GetFont(string faceName) => faceName == LatinFamily ? Font.Latin.Data : Font.Cjk.Data;
    }
}
