// Stand-in for the SkiaSharp.QrCode package, which NuGet does not serve here: only the members
// PageSettingsCodeViewModel.Create2DBarCode calls. It hands the encoding on to QRCoder and draws the
// module matrix on the caller's SKCanvas.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SkiaSharp.QrCode
{
    public enum ECCLevel { H }

    public sealed class QRCodeGenerator : IDisposable
    {
        private readonly QRCoder.QRCodeGenerator _generator = new();

        public QRCodeData CreateQrCode(string plainText, ECCLevel eccLevel)
        {
            using var data = _generator.CreateQrCode(plainText, eccLevel switch
            {
                ECCLevel.H => QRCoder.QRCodeGenerator.ECCLevel.H,
                _ => throw new ArgumentOutOfRangeException(nameof(eccLevel)),
            });
            return new QRCodeData(data.ModuleMatrix);
        }

        public void Dispose() => _generator.Dispose();
    }

    /// <summary>The module matrix, quiet zone (4 modules each side) included.</summary>
    public sealed class QRCodeData
    {
        internal QRCodeData(List<BitArray> modules) => Modules = modules.ConvertAll(row => new BitArray(row));
        internal List<BitArray> Modules { get; }
    }

    public static class QrCodeExtensions
    {
        /// <summary>
        /// Draws the dark modules in black, the matrix (quiet zone included) scaled to the largest
        /// square that fits in width x height and centred there. The light modules are left as
        /// the canvas is, so the caller clears it to the background first.
        /// </summary>
        public static void Render(this SKCanvas canvas, QRCodeData data, int width, int height)
        {
            int n = data.Modules.Count;
            int side = Math.Min(width, height);
            float left = (width - side) / 2f, top = (height - side) / 2f;
            // Module edges are rounded to whole pixels, so neighbouring modules leave no seams.
            float Edge(int i) => MathF.Round(i * side / (float)n);
            using var paint = new SKPaint { Color = SKColors.Black, IsAntialias = false, Style = SKPaintStyle.Fill };
            for (int y = 0; y < n; y++)
                for (int x = 0; x < n; x++)
                    if (data.Modules[y][x])
                        canvas.DrawRect(SKRect.Create(left + Edge(x), top + Edge(y), Edge(x + 1) - Edge(x), Edge(y + 1) - Edge(y)), paint);
        }
    }
}
