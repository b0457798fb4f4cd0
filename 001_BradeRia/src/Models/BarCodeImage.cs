/*
 * Holds a rendered barcode bitmap together with its description and the text it encodes.
 */
using Avalonia.Media.Imaging;

namespace BradeRia.Models
{
    public class BarCodeImage
    {
        public Bitmap BarCodeImageBitmap { get; set; }
        public string Description { get; set; }
        public string BarCodeText { get; set; }
    }
}
