// Stand-in for the Spire.Doc package, which NuGet does not serve here: only the members
// PageSettingsCodeViewModel.BarCodeToWord calls, handing on to the Open XML SDK
// (DocumentFormat.OpenXml) to write a .docx. Texts and pictures are kept in the order appended and
// written at SaveToFile, so picture properties set after AppendPicture still count. "\n" in a text
// becomes a line break; pictures are inline, sized in points.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using SkiaSharp;
using Spire.Doc.Documents;
using Spire.Doc.Fields;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Spire.Doc
{
    public enum FileFormat { Docx }

    public sealed class Document
    {
        private readonly List<Section> _sections = new();

        public IReadOnlyList<Section> Sections => _sections;

        public Section AddSection()
        {
            var section = new Section();
            _sections.Add(section);
            return section;
        }

        /// <summary>Writes the sections' paragraphs one after another on A4 pages.</summary>
        public void SaveToFile(string fileName, FileFormat fileFormat)
        {
            using var word = WordprocessingDocument.Create(fileName, WordprocessingDocumentType.Document);
            var main = word.AddMainDocumentPart();
            var body = new W.Body();
            uint pictureId = 1;
            foreach (var paragraph in _sections.SelectMany(s => s.Paragraphs))
            {
                var p = new W.Paragraph();
                foreach (var item in paragraph.Items)
                {
                    if (item is string text)
                    {
                        var lines = text.Split('\n');
                        for (int i = 0; i < lines.Length; i++)
                        {
                            if (i > 0) p.Append(new W.Run(new W.Break()));
                            if (lines[i].Length > 0)
                                p.Append(new W.Run(new W.Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve }));
                        }
                    }
                    else if (item is DocPicture picture)
                    {
                        var part = main.AddImagePart(picture.IsJpeg ? ImagePartType.Jpeg : ImagePartType.Png);
                        using (var data = new MemoryStream(picture.Data)) part.FeedData(data);
                        p.Append(new W.Run(InlinePicture(main.GetIdOfPart(part), picture, pictureId++)));
                    }
                }
                body.Append(p);
            }
            body.Append(new W.SectionProperties(
                new W.PageSize { Width = 11906U, Height = 16838U },
                new W.PageMargin { Top = 1440, Bottom = 1440, Left = 1800U, Right = 1800U, Header = 851U, Footer = 992U, Gutter = 0U }));
            main.Document = new W.Document(body);
            main.Document.Save();
        }

        private static W.Drawing InlinePicture(string relationshipId, DocPicture picture, uint id)
        {
            long cx = (long)(picture.Width * 12700), cy = (long)(picture.Height * 12700); // points to EMU
            string name = "Picture " + id;
            return new W.Drawing(new DW.Inline(
                new DW.Extent { Cx = cx, Cy = cy },
                new DW.EffectExtent { LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L, BottomEdge = 0L },
                new DW.DocProperties { Id = id, Name = name },
                new DW.NonVisualGraphicFrameDrawingProperties(new A.GraphicFrameLocks { NoChangeAspect = true }),
                new A.Graphic(new A.GraphicData(
                    new PIC.Picture(
                        new PIC.NonVisualPictureProperties(
                            new PIC.NonVisualDrawingProperties { Id = 0U, Name = name },
                            new PIC.NonVisualPictureDrawingProperties()),
                        new PIC.BlipFill(new A.Blip { Embed = relationshipId }, new A.Stretch(new A.FillRectangle())),
                        new PIC.ShapeProperties(
                            new A.Transform2D(new A.Offset { X = 0L, Y = 0L }, new A.Extents { Cx = cx, Cy = cy }),
                            new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })))
                { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }))
            { DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U });
        }
    }

    public sealed class Section
    {
        private readonly List<Paragraph> _paragraphs = new();

        public IReadOnlyList<Paragraph> Paragraphs => _paragraphs;

        public Paragraph AddParagraph()
        {
            var paragraph = new Paragraph();
            _paragraphs.Add(paragraph);
            return paragraph;
        }
    }
}

namespace Spire.Doc.Documents
{
    public enum TextWrappingStyle { Inline }

    public sealed class Paragraph
    {
        /// <summary>Texts (string) and pictures (DocPicture) in the order appended.</summary>
        internal readonly List<object> Items = new();

        public void AppendText(string text) => Items.Add(text);

        /// <summary>
        /// Reads a PNG or JPEG (other formats are converted to PNG) from the stream's current
        /// position; its size starts at its pixel size taken at 96 pixels per inch.
        /// </summary>
        public DocPicture AppendPicture(Stream imageStream)
        {
            var picture = new DocPicture(imageStream);
            Items.Add(picture);
            return picture;
        }

        /// <summary>The paragraph's texts, pictures left out.</summary>
        public string Text => string.Concat(Items.OfType<string>());
    }
}

namespace Spire.Doc.Fields
{
    public sealed class DocPicture
    {
        internal DocPicture(Stream imageStream)
        {
            var buffer = new MemoryStream();
            imageStream.CopyTo(buffer);
            using var codec = buffer.Length == 0 ? null : SKCodec.Create(new MemoryStream(buffer.ToArray()));
            if (codec == null) throw new ArgumentException("The stream holds no picture (is it at its end?).", nameof(imageStream));
            Width = codec.Info.Width * 72f / 96f;
            Height = codec.Info.Height * 72f / 96f;
            IsJpeg = codec.EncodedFormat == SKEncodedImageFormat.Jpeg;
            if (IsJpeg || codec.EncodedFormat == SKEncodedImageFormat.Png)
            {
                Data = buffer.ToArray();
            }
            else
            {
                using var bitmap = SKBitmap.Decode(codec);
                using var png = bitmap.Encode(SKEncodedImageFormat.Png, 100);
                Data = png.ToArray();
            }
        }

        internal byte[] Data { get; }
        internal bool IsJpeg { get; }

        /// <summary>Width in points.</summary>
        public float Width { get; set; }

        /// <summary>Height in points.</summary>
        public float Height { get; set; }

        /// <summary>Kept for floating pictures; an inline picture (the only kind here) sits in the text.</summary>
        public float VerticalPosition { get; set; }

        public TextWrappingStyle TextWrappingStyle { get; set; } = TextWrappingStyle.Inline;
    }
}
