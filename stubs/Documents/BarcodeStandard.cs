// Stand-in for the BarcodeStandard package (BarcodeLib), which NuGet does not serve here: only the
// members PageSettingsCodeViewModel.Create1DBarCode calls. It hands the symbol on to ZXing.Net
// (Code128Writer) and draws the picture, and the optional label, with SkiaSharp.
using System;
using System.Collections.Generic;
using System.Linq;
using SkiaSharp;
using ZXing;
using ZXing.OneD;

namespace BarcodeStandard
{
    public enum Type { Code128 }

    public enum AlignmentPositions { Center }

    public sealed class Barcode : IDisposable
    {
        public bool IncludeLabel { get; set; }
        /// <summary>Where the label sits under the bars; the bars are always centred.</summary>
        public AlignmentPositions Alignment { get; set; } = AlignmentPositions.Center;
        /// <summary>Picture size in pixels. A symbol that needs more modules than Width gets a wider picture.</summary>
        public int Width { get; set; } = 300;
        public int Height { get; set; } = 150;
        public SKColor BackColor { get; set; } = SKColors.White;
        public SKColor ForeColor { get; set; } = SKColors.Black;
        public SKFont LabelFont { get; set; } = new SKFont(SKTypeface.Default, 20);

        /// <summary>The PNG picture made by the last <see cref="Encode"/>.</summary>
        public byte[] EncodedImageBytes { get; private set; } = Array.Empty<byte>();

        /// <summary>Encodes <paramref name="data"/> (characters 0–127; others throw) and makes the PNG.</summary>
        public void Encode(Type type, string data)
        {
            if (type != Type.Code128) throw new NotSupportedException(type.ToString());
            string label = new string(data.Where(c => !char.IsControl(c)).ToArray());
            float labelHeight = 0;
            if (IncludeLabel)
            {
                var m = LabelFont.Metrics;
                labelHeight = m.Descent - m.Ascent + 4;
            }
            int barsHeight = Math.Max(1, Height - (int)Math.Ceiling(labelHeight));
            var matrix = new Code128Writer().encode(data, BarcodeFormat.CODE_128, Width, barsHeight,
                new Dictionary<EncodeHintType, object>());

            using var bitmap = new SKBitmap(matrix.Width, Height);
            using (var canvas = new SKCanvas(bitmap))
            using (var paint = new SKPaint { Color = ForeColor, IsAntialias = false })
            {
                canvas.Clear(BackColor);
                for (int x = 0; x < matrix.Width; x++)
                    if (matrix[x, 0]) canvas.DrawRect(x, 0, 1, barsHeight, paint);
                if (IncludeLabel)
                {
                    using var text = new SKPaint(LabelFont) { Color = ForeColor, IsAntialias = true };
                    float w = text.MeasureText(label);
                    canvas.DrawText(label, (matrix.Width - w) / 2, barsHeight + 2 - LabelFont.Metrics.Ascent, text);
                }
            }
            using var image = SKImage.FromBitmap(bitmap);
            using var png = image.Encode(SKEncodedImageFormat.Png, 100);
            EncodedImageBytes = png.ToArray();
        }

        public void Dispose() { }
    }
}
