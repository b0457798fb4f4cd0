/*
 * Takes two changed settings of a catalogue device through the settings-code page and into barcode
 * pictures. Every 1D and 2D picture is decoded with ZXing to check that it carries the bytes shown
 * beside it. Both tabs are then exported to PDF and Word, with FileDialog answering the save
 * dialog. The PDF is read through the external pdftotext tool and the Word file through the Open
 * XML SDK. Temporary files and the swapped dialog are removed in finally.
 */
using System.Diagnostics;
using System.Reflection;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless.XUnit;
using Avalonia.Platform.Storage;
using BradeRia.Helpers;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using BradeRia.ViewModels.Pages;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Extensions.DependencyInjection;
using SkiaSharp;
using Xunit;
using ZXing;
using ZXing.Common;

using static BradeRia.Tests.TestKit;

namespace BradeRia.Tests;

public class SettingsCodeTests
{
    [AvaloniaFact]
    public async Task TwoChangedSettingsBecomeBarcodesAndExportToPdfAndWord()
    {
        var page = App.Host.Services.GetRequiredService<PageSettingsCodeViewModel>();
        // The offline catalogue comes from the program's embedded assets, and its first device's
        // first child is the model that the Word export must name as BR5200.
        var catalogue = App.Host.Services.GetRequiredService<XmlDataService>().Deserialize<DeviceRoot>(
            new Uri("avares://DALNERIX Scan Product Software/Assets/Datas/devicesinfoOffLine.xml"));
        page.LoadXmlSetting(catalogue.Devices[0].ChildDevices[0]);
        page.InitSetting([new CommandItem { Name = "_GRBVOL", Value = "2" }, new CommandItem { Name = "_GRBVLL", Value = "2" }]);
        // Every command the page derived from the changed values is selected, so each list gets
        // one picture per setting.
        foreach (var command in page.Commands) page.SelectCommands.Add(command);
        // The PDF check looks for this title after "TiTle:" on both tabs.
        page.BarCode1DTitle = page.BarCode2DTitle = "设置条码";
        page.Create1DBarCodeCommand.Execute(null);
        page.Create2DBarCodeCommand.Execute(null);

        // Each picture decodes back to the command bytes kept beside it: "+N+S-", device type, type, value.
        foreach (var code in page.BarCode1DPathList.Concat(page.BarCode2DPathList))
        {
            Assert.StartsWith("2B 4E 2B 53 2D", code.BarCodeText);
            // The decoded text is turned back into UTF-8 bytes and formatted with ByteToHEXString,
            // so it compares like for like with the spaced hex in BarCodeText.
            Assert.Equal(code.BarCodeText, BufferHelper.ByteToHEXString(System.Text.Encoding.UTF8.GetBytes(Decode(code.BarCodeImageBitmap))));
        }
        Assert.Equal(["提示音音量", "提示音音调"], page.BarCode2DPathList.Select(c => c.Description));
        // The 1D list likewise holds one code per selected setting.
        Assert.Equal(2, page.BarCode1DPathList.Count);
        // Quiet and Low are both 2: the scanner's code type is what tells the two settings apart.
        Assert.NotEqual(page.BarCode1DPathList[0].BarCodeText, page.BarCode1DPathList[1].BarCodeText);
        Assert.NotEqual(page.BarCode2DPathList[0].BarCodeText, page.BarCode2DPathList[1].BarCodeText);

        // The page asks the desktop lifetime's main window for its save dialog.
        var dialogs = FileDialog.Use(new Window());
        var pdf = Path.Combine(Path.GetTempPath(), $"setcode-{Guid.NewGuid():N}.pdf");
        var docx = Path.ChangeExtension(pdf, ".docx");
        try
        {
            // A cancelled dialog writes nothing.
            FileDialog.Path = null;
            // With Path null the save picker returns null, so neither export may create its file.
            await page.BarCodeToPDFCommand.ExecuteAsync(null);
            await page.BarCodeToWordCommand.ExecuteAsync(null);
            Assert.False(File.Exists(pdf) || File.Exists(docx));

            // Select1DTabItem picks which barcode list is exported, and both rounds reuse the same
            // two paths.
            foreach (var oneD in new[] { true, false })
            {
                page.Select1DTabItem = oneD;
                FileDialog.Path = pdf;
                await page.BarCodeToPDFCommand.ExecuteAsync(null);
                FileDialog.Path = docx;
                await page.BarCodeToWordCommand.ExecuteAsync(null);

                // pdftotext must be on PATH, and the "-" argument sends the text to standard
                // output.
                var text = Process.Start(new ProcessStartInfo("pdftotext", [pdf, "-"]) { RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
                Assert.Contains("TiTle:设置条码", text);
                using var word = WordprocessingDocument.Open(docx, false);
                Assert.Contains("Product:BR5200", word.MainDocumentPart.Document.Body.InnerText);
                // Two images, one per selected setting on the exported tab.
                Assert.Equal(2, word.MainDocumentPart.ImageParts.Count());
                // Only the 2D round checks the second description, since descriptions are asserted
                // on the 2D list.
                if (!oneD)
                {
                    Assert.Contains("提示音音调", text);
                    // QR codes keep their square shape in Word, or they no longer scan.
                    Assert.All(word.MainDocumentPart.Document.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent>(), e => Assert.Equal(e.Cx, e.Cy));
                }
            }
        }
        finally
        {
            // The swapped dialog is undone even when an assertion fails.
            dialogs.Dispose();
            File.Delete(pdf);
            File.Delete(docx);
        }
    }

    /// <summary>
    /// The bitmap is decoded through PNG and SkiaSharp and copied to Bgra8888, so its bytes match
    /// the BGRA32 layout given to RGBLuminanceSource. MultiFormatReader with TRY_HARDER reads both
    /// the 1D codes and the QR codes, and if no code is found, reading Text throws.
    /// </summary>
    private static string Decode(Avalonia.Media.Imaging.Bitmap bitmap)
    {
        var png = new MemoryStream();
        bitmap.Save(png);
        using var pixels = SKBitmap.Decode(png.ToArray()).Copy(SKColorType.Bgra8888);
        var source = new RGBLuminanceSource(pixels.Bytes, pixels.Width, pixels.Height, RGBLuminanceSource.BitmapFormat.BGRA32);
        return new MultiFormatReader().decode(new BinaryBitmap(new HybridBinarizer(source)),
            new Dictionary<DecodeHintType, object> { [DecodeHintType.TRY_HARDER] = true }).Text;
    }
}
