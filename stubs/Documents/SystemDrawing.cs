// Stand-in for System.Drawing.Font and System.Drawing.Bitmap (System.Drawing.Common, which throws
// on Linux): only the members PageSettingsCodeViewModel.BarCodeToPDF calls, handing on to SkiaSharp.
// The Font also finds the font files that the Spire.Pdf stand-in embeds in the PDF.
using System;
using System.IO;
using System.Linq;
using SkiaSharp;

namespace System.Drawing
{
    /// <summary>
    /// A font request: a family name and a size in points. The family is not looked up: the page's
    /// texts mix Latin and CJK, so every family is drawn with the two faces below, each character
    /// with the Latin face where that has a glyph for it and with the CJK face otherwise.
    /// </summary>
    public sealed class Font
    {
        public Font(string familyName, float emSize) => SizeInPoints = emSize;

        internal float SizeInPoints { get; }

        /// <summary>
        /// The CJK face, looked for in order: Assets/Fonts/chinese.msyh.ttf beside the program (the
        /// app's Droid Sans Fallback, copied to the output); /usr/share/fonts/truetype/droid/
        /// DroidSansFallbackFull.ttf (Debian fonts-droid-fallback); the face SkiaSharp's font
        /// manager (fontconfig) matches for '中'. Droid Sans Fallback has no Latin letters.
        /// </summary>
        internal static FontFace Cjk => s_cjk.Value;

        /// <summary>
        /// The Latin face: the one SkiaSharp's font manager (fontconfig) matches for 'A' (DejaVu
        /// Sans on Debian), else Segoe WP, which ships inside the PDFsharp package.
        /// </summary>
        internal static FontFace Latin => s_latin.Value;

        private static readonly Lazy<FontFace> s_cjk = new(() =>
        {
            foreach (var path in new[]
            {
                Path.Combine(AppContext.BaseDirectory, "Assets", "Fonts", "chinese.msyh.ttf"),
                "/usr/share/fonts/truetype/droid/DroidSansFallbackFull.ttf",
            })
                if (File.Exists(path)) return new FontFace(File.ReadAllBytes(path));
            return FontFace.Match('中') ?? throw new InvalidOperationException(
                "No CJK TrueType font found: ship Assets/Fonts/chinese.msyh.ttf beside the program or install fonts-droid-fallback.");
        });

        private static readonly Lazy<FontFace> s_latin = new(() =>
            FontFace.Match('A') ?? new FontFace(PdfSharp.WPFonts.FontDataHelper.SegoeWP));
    }

    /// <summary>The bytes of one TrueType face, with SkiaSharp's view of it for glyph look-ups.</summary>
    internal sealed class FontFace
    {
        internal FontFace(byte[] data)
        {
            Data = data;
            Typeface = SKTypeface.FromData(SKData.CreateCopy(data))
                ?? throw new InvalidOperationException("Not a font file.");
        }

        internal byte[] Data { get; }
        internal SKTypeface Typeface { get; }

        internal bool HasGlyph(int codepoint) => Typeface.GetGlyph(codepoint) != 0;

        /// <summary>
        /// The face fontconfig matches for the character, if it is a single file with TrueType
        /// outlines: PDFsharp embeds no collections (.ttc) and no CFF outlines.
        /// </summary>
        internal static FontFace? Match(char c)
        {
            using var typeface = SKFontManager.Default.MatchCharacter(c);
            if (typeface == null || !typeface.GetTableTags().Contains(GlyfTag)) return null;
            using var stream = typeface.OpenStream(out int index);
            if (stream == null || index != 0) return null;
            var bytes = new byte[stream.Length];
            stream.Read(bytes, bytes.Length);
            bool collection = bytes.Length < 4 || (bytes[0] == 't' && bytes[1] == 't' && bytes[2] == 'c' && bytes[3] == 'f');
            return collection ? null : new FontFace(bytes);
        }

        private const uint GlyfTag = ('g' << 24) | ('l' << 16) | ('y' << 8) | 'f';
    }

    /// <summary>A decoded picture.</summary>
    public sealed class Bitmap
    {
        /// <summary>Decodes the picture from the stream's current position, leaving the stream open.</summary>
        public Bitmap(Stream stream)
        {
            using var skStream = new SKManagedStream(stream, disposeManagedStream: false);
            Skia = SKBitmap.Decode(skStream) ?? throw new ArgumentException("Parameter is not valid.");
        }

        internal SKBitmap Skia { get; }
    }
}
