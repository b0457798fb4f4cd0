/*
 * Turns the commands chosen on a settings page into Code128 or QR barcode images, shows them at
 * slider-controlled sizes, and exports them to PDF or Word. InitSetting fills Commands, and the
 * view fills SelectCommands from it. Create1DBarCode and Create2DBarCode ask _scannerHelper for
 * each command's bytes, encode them as UTF-8 text, and fill BarCode1DPathList or BarCode2DPathList
 * with a bitmap, a hex string and a localized description. The export commands read
 * Select1DTabItem to pick the list and the title and comments, ask for a target file, then write a
 * header and the images. LoadXmlSetting must set Device before an export, because every export
 * header reads Device.Name.
 */
using Avalonia.Media.Imaging;
using BarcodeStandard;
using CommunityToolkit.Mvvm.Input;
using BradeRia.Helpers;
using BradeRia.Helpers.ScannerSettings;
using BradeRia.Models;
using Newtonsoft.Json;
using SkiaSharp;
using SkiaSharp.QrCode;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Linq;
using BradeRia.Helpers.Extensions;
using System.Text;
using System.ComponentModel;
using Avalonia.Controls;
using System.Threading.Tasks;
using System.Reactive.Subjects;
using Avalonia.Platform.Storage;
using Spire.Pdf;
using Spire.Pdf.Graphics;
using Microsoft.Extensions.DependencyInjection;
using Spire.Doc.Documents;
using Spire.Doc;
using Avalonia.Controls.ApplicationLifetimes;
using System.Collections.ObjectModel;
using DynamicData;
using ReactiveUI;

namespace BradeRia.ViewModels.Pages
{
    public partial class PageSettingsCodeViewModel : PageViewModelBase
    {
        #region
        //显示的图片大小
        private static double defaultWidth = 280;
        /// <summary>
        /// Base display sizes that the slider handlers scale. At the initial slider value 1.5, the
        /// width becomes 280 * 1.5 / 2 = 210 and the height 150 * 1.5 / 2 = 112.5.
        /// </summary>
        private static double defaultHeight = 150;
        /// <summary>
        /// Base edge length for the QR preview, scaled by Change2DCodeZoom; at zoom 1.5 the preview
        /// is 210.
        /// </summary>
        private static double BarCode2DWidth = 280;

        //缩放量
        public double _SpacingValue;
        public double SpacingValue
        {
            get { return _SpacingValue; }
            set { this.RaiseAndSetIfChanged(ref _SpacingValue, value); }
        }

        /// <summary>
        /// Display width of the 1D images, written by ChangeHorizontalProportions whenever
        /// HorizontalValue settles.
        /// </summary>
        public double _ImageWidth;
        public double ImageWidth
        {
            get { return _ImageWidth; }
            set { this.RaiseAndSetIfChanged(ref _ImageWidth, value); }
        }
        /// <summary>
        /// Display height of the 1D images, written by ChangeVerticalProportions from
        /// VerticalValue.
        /// </summary>
        public double _ImageHeight;
        public double ImageHeight
        {
            get { return _ImageHeight; }
            set { this.RaiseAndSetIfChanged(ref _ImageHeight, value); }
        }

        /// <summary>
        /// Display edge length of the square QR previews, written by Change2DCodeZoom from
        /// ZoomValue.
        /// </summary>
        public double _ImageBarCode2DSize;
        public double ImageBarCode2DSize
        {
            get { return _ImageBarCode2DSize; }
            set { this.RaiseAndSetIfChanged(ref _ImageBarCode2DSize, value); }
        }
        /// <summary>
        /// Stays null until the first Create1DBarCode run. After that the same instance is cleared
        /// and refilled, and the PDF and Word exports read it when the 1D tab is selected.
        /// </summary>
        public ObservableCollection<BarCodeImage> _BarCode1DPathList;
        public ObservableCollection<BarCodeImage> BarCode1DPathList
        {
            get { return _BarCode1DPathList; }
            set { this.RaiseAndSetIfChanged(ref _BarCode1DPathList, value); }
        }
        /// <summary>
        /// The 2D counterpart of BarCode1DPathList, filled by Create2DBarCode and read by the
        /// exports when the 1D tab is not selected.
        /// </summary>
        public ObservableCollection<BarCodeImage> _BarCode2DPathList;
        public ObservableCollection<BarCodeImage> BarCode2DPathList
        {
            get { return _BarCode2DPathList; }
            set { this.RaiseAndSetIfChanged(ref _BarCode2DPathList, value); }
        }

        /// <summary>
        /// Passed to the barcode library's IncludeLabel, so it decides whether the encoded text is
        /// drawn into the 1D image itself.
        /// </summary>
        public bool _ShowDescription;
        public bool ShowDescription
        {
            get { return _ShowDescription; }
            set { this.RaiseAndSetIfChanged(ref _ShowDescription, value); }
        }
        /// <summary>
        /// Together with IsTextTop, picks one of three export layouts for 1D codes: description
        /// above the image, description below it, or no description.
        /// </summary>
        public bool _IsTextShow;
        public bool IsTextShow
        {
            get { return _IsTextShow; }
            set { this.RaiseAndSetIfChanged(ref _IsTextShow, value); }
        }
        /// <summary>
        /// Only matters when IsTextShow is true. When true, the description goes above the 1D image
        /// in both PDF and Word; when false, it goes below.
        /// </summary>
        public bool _IsTextTop;
        public bool IsTextTop
        {
            get { return _IsTextTop; }
            set { this.RaiseAndSetIfChanged(ref _IsTextTop, value); }
        }
        public bool _Is2DTextShow;
        public bool Is2DTextShow
        {
            get { return _Is2DTextShow; }
            set { this.RaiseAndSetIfChanged(ref _Is2DTextShow, value); }
        }
        /// <summary>
        /// Create2DBarCode overwrites this for each command, so after a run it holds the hex string
        /// of the last selected command.
        /// </summary>
        public string _BarCode2DText;
        public string BarCode2DText
        {
            get { return _BarCode2DText; }
            set { this.RaiseAndSetIfChanged(ref _BarCode2DText, value); }
        }
        /// <summary>
        /// Written as the "TiTle:" header line of a PDF or Word export when the 1D tab is selected.
        /// </summary>
        public string _BarCode1DTitle;
        public string BarCode1DTitle
        {
            get { return _BarCode1DTitle; }
            set { this.RaiseAndSetIfChanged(ref _BarCode1DTitle, value); }
        }
        /// <summary>
        /// Written as the "Comments:" header line of a 1D export.
        /// </summary>
        public string _BarCode1DComments;
        public string BarCode1DComments
        {
            get { return _BarCode1DComments; }
            set { this.RaiseAndSetIfChanged(ref _BarCode1DComments, value); }
        }

        /// <summary>
        /// The 2D counterpart of BarCode1DTitle, used when the 1D tab is not selected.
        /// </summary>
        public string _BarCode2DTitle;
        public string BarCode2DTitle
        {
            get { return _BarCode2DTitle; }
            set { this.RaiseAndSetIfChanged(ref _BarCode2DTitle, value); }
        }
        /// <summary>
        /// The 2D counterpart of BarCode1DComments.
        /// </summary>
        public string _BarCode2DComments;
        public string BarCode2DComments
        {
            get { return _BarCode2DComments; }
            set { this.RaiseAndSetIfChanged(ref _BarCode2DComments, value); }
        }
        #endregion
        #region 上述指令
        //选中的指令

        public ObservableCollection<DeviceSettingDto.CommandItem> Commands { get; set; }= new ObservableCollection<DeviceSettingDto.CommandItem>();
        /// <summary>
        /// The commands that both create methods turn into images. Their order sets the order of
        /// the images in the lists and in the exports.
        /// </summary>
        public ObservableCollection<DeviceSettingDto.CommandItem> SelectCommands { get; } = new ObservableCollection<DeviceSettingDto.CommandItem>();
        /// <summary>
        /// Both exports branch on this value: true uses the 1D list, title and comments, and false
        /// uses the 2D ones.
        /// </summary>
        public bool Select1DTabItem { 
            get=>_Select1DTabItem; set=> this.RaiseAndSetIfChanged(ref _Select1DTabItem , value); 
        }
        /// <summary>
        /// Starts as true, so exports use the 1D data until the view reports another tab.
        /// </summary>
        public bool _Select1DTabItem = true;
        public bool BarCodeSelected { get; set; } = true;
        #endregion
        /// <summary>
        /// Set through LoadXmlSetting. Both exports write its Name into the header, so it must be
        /// set before an export runs.
        /// </summary>
        public DeviceDetails Device { get; set; }
        /// <summary>
        /// Slider values that all start at 1.5. The throttled subscriptions in the constructor turn
        /// them into the display sizes.
        /// </summary>
        public double _VerticalValue = 1.5;
        public double VerticalValue { 
            get=>_VerticalValue; 
            set=>this.RaiseAndSetIfChanged(ref _VerticalValue , value); 
        }
        public double _HorizontalValue = 1.5;
        public double HorizontalValue { 
            get=>_HorizontalValue;
            set=>this.RaiseAndSetIfChanged(ref _HorizontalValue , value);
         }
        public double _ZoomValue=1.5;
        public double ZoomValue { 
            get=>_ZoomValue;
            set=>this.RaiseAndSetIfChanged(ref _ZoomValue , value);
        }




        #region constructor
        private readonly ScannerSetting ScannerSetting;
        private readonly ScannerHelper _scannerHelper;
        private readonly Models.LogHelper _logHelper;

        /// <summary>
        /// All dependencies are injected. The constructor only initializes logging and wires the
        /// three slider pipelines, so no images exist until a create command runs.
        /// </summary>
        public PageSettingsCodeViewModel(ScannerSetting scanner, Models.LogHelper logHelper,ScannerHelper scannerHelper)
        {
            _logHelper = logHelper;
            _scannerHelper = scannerHelper;
            
            //加载配置文件
            ScannerSetting = scanner;

            // Sends this view model's debug output to its own log file under Logs.
            _logHelper.Init("Logs\\PageSettingsCodeViewModel", "PageSettingsCodeViewModel", ".log");

            #region 初始化值
            //图片缩放系数

            this.WhenAnyValue(x => x.HorizontalValue)
           .Throttle(TimeSpan.FromMilliseconds(10))
           .ObserveOn(RxApp.MainThreadScheduler)
           .Subscribe(ChangeHorizontalProportions);
            // Each slider uses the same pipeline. WhenAnyValue emits the current value at once, so
            // the sizes are computed from the 1.5 defaults during construction. Throttle keeps
            // only the last value after 10 ms without changes, so dragging does not recompute on
            // every step. ObserveOn moves the result back to the UI thread, because Throttle emits
            // on a background scheduler and the handlers set bound properties.
            this.WhenAnyValue(x => x.VerticalValue)
              .Throttle(TimeSpan.FromMilliseconds(10))
              .ObserveOn(RxApp.MainThreadScheduler)
              .Subscribe(ChangeVerticalProportions);
            // The QR zoom slider drives the square preview size through the same throttled
            // pipeline.
            this.WhenAnyValue(x => x.ZoomValue)
             .Throttle(TimeSpan.FromMilliseconds(10))
             .ObserveOn(RxApp.MainThreadScheduler)
             .Subscribe(Change2DCodeZoom);

            #endregion
        }
        #endregion

        #region 条码与文件操作
        /// <summary>
        /// The generator exposes this as Create1DBarCodeCommand. It rebuilds the 1D list from
        /// scratch, one Code128 image per selected command.
        /// </summary>
        [RelayCommand]
        private void Create1DBarCode()
        {
            try
            {
                #region 将条码添加到ObservableCollection中
                // An existing collection is cleared rather than replaced, so views bound to it see
                // a Clear followed by Adds on the same instance.
                if (BarCode1DPathList == null)
                {
                    BarCode1DPathList = new ObservableCollection<BarCodeImage>();
                }
                else
                {
                    BarCode1DPathList.Clear();
                }
                #endregion
                // The localization lookup below needs GlobalVariable, which is resolved from the
                // application host container on each run.
                var globalVariable = App.Host.Services.GetRequiredService<GlobalVariable>();
                // Each command gets a fresh 300 x 120 barcode object on a white background with
                // black bars.
                foreach (var item in SelectCommands)
                {
                    // 创建条码对象
                    Barcode b1d = new Barcode
                    {
                        //是否显示文本
                        IncludeLabel = ShowDescription,
                        //图像位置
                        Alignment = BarcodeStandard.AlignmentPositions.Center,
                        Width = 300,
                        Height = 120,
                        BackColor = SKColors.White,
                        ForeColor = SKColors.Black,
                        //文本字体及大小
                        LabelFont = new SKFont(SKTypeface.Default, 20),
                    };
                    try
                    {

                        // The helper builds the command's payload bytes. The image encodes them as
                        // text, while BarCodeText keeps their exact hex form.
                        byte[] bytes = _scannerHelper.GetBarcodeData(item);

                        // The bytes are decoded as UTF-8 before Code128 encoding, so any invalid
                        // UTF-8 sequence becomes U+FFFD in the encoded text.
                        b1d.Encode(BarcodeStandard.Type.Code128, System.Text.Encoding.UTF8.GetString(bytes));

                        // EncodedImageBytes holds the image that Encode produced, wrapped in a
                        // stream so Avalonia can decode it into a Bitmap.
                        Stream stream = new MemoryStream(b1d.EncodedImageBytes);
                        //控件显示
                        BarCode1DPathList.Add(new BarCodeImage
                        {
                            BarCodeImageBitmap = new Bitmap(stream),
                            BarCodeText = BufferHelper.ByteToHEXString(bytes),
                            Description = ("ID_FRDTEXT" + item.Name).GetLanguage(globalVariable)
                        });
                        stream.Dispose();
                    }
                    finally
                    {
                        // The barcode object is disposed even when encoding throws. The exception
                        // then reaches the outer catch, which ends the loop, and the images
                        // already added stay in the list.
                        b1d?.Dispose();
                    }
                }


            }
            catch (Exception ex)
            {
                // Failures are only logged with a timestamp and are not rethrown, so the command
                // finishes quietly and may leave a partial list.
                _logHelper.WriteDebug(nameof(PageSettingsCodeViewModel), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n" + "发生错误" + ex.Message);
            }
        }

        /// <summary>
        /// Exposed as Create2DBarCodeCommand. It rebuilds the QR list with one 300 x 300 PNG per
        /// selected command.
        /// </summary>
        [RelayCommand]
        private void Create2DBarCode()
        {
            try
            {
                #region 将条码添加到ObservableCollection中
                // As with the 1D list, an existing collection is cleared in place rather than
                // replaced.
                if (BarCode2DPathList == null)
                {
                    BarCode2DPathList = new ObservableCollection<BarCodeImage>();
                }
                else
                {
                    BarCode2DPathList.Clear();
                }
                #endregion
                var globalVariable = App.Host.Services.GetRequiredService<GlobalVariable>();
                // A new QR generator is created and disposed for each command.
                foreach (var item in SelectCommands)
                {
                    // 创建条码对象
                    using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
                    {
                        byte[] bytes = _scannerHelper.GetBarcodeData(item);

                        // ECC level H is the highest QR error-correction level, which lets the
                        // code survive the most damage at the cost of a denser symbol.
                        QRCodeData qrCodeData = qrGenerator.CreateQrCode(System.Text.Encoding.UTF8.GetString(bytes), ECCLevel.H);
                        // A fixed 300 x 300 surface, so every QR image has the same pixel size
                        // whatever the payload length.
                        var imageInfo = new SKImageInfo(300, 300);
                        using (var surface = SKSurface.Create(imageInfo))
                        {
                            //Qrcode Extension
                            var canvas = surface.Canvas;
                            // Clearing to white gives the code a white background before the
                            // modules are drawn.
                            canvas.Clear(SKColors.White);
                            // Render scales the QR modules to fill the given width and height of
                            // the canvas.
                            QrCodeExtensions.Render(canvas, qrCodeData, imageInfo.Width, imageInfo.Height);
                            //Render QRCode to byte[]
                            using (var image = surface.Snapshot())
                            {
                                // The PNG data is disposed when this scope ends, so the Bitmap
                                // below is built while its stream is still open.
                                using var pngData = image.Encode(SKEncodedImageFormat.Png, 100);
                                var stream = pngData.AsStream();
                                BarCode2DPathList.Add(new BarCodeImage
                                {
                                    BarCodeImageBitmap = new Bitmap(stream),
                                    BarCodeText = BufferHelper.ByteToHEXString(bytes),
                                    Description = ("ID_FRDTEXT" + item.Name).GetLanguage(globalVariable)
                                });
                                // Overwritten on each pass, so only the last command's hex remains
                                // here after the loop.
                                BarCode2DText = BufferHelper.ByteToHEXString(bytes);
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Like the 1D path, an error is logged and ends the loop, leaving any images
                // already produced in the list.
                _logHelper.WriteDebug(nameof(PageSettingsCodeViewModel), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n" + "发生错误" + ex.Message);
            }
        }
        /// <summary>
        /// Exposed as BarCodeToPDFCommand. It writes a header and the images of the active tab onto
        /// as many pages as needed, then saves to the chosen path.
        /// </summary>
        [RelayCommand]
        private async Task BarCodeToPDF()
        {
            try
            {
                // The picker returns null when the user cancels, and then nothing is built or
                // written.
                var file = await DoSaveFilePickerAsync("Save To PDF", "*.pdf");
                if (file is null)
                    return;
                // Starts with one page. DtY is the vertical drawing cursor on the current page,
                // and DtPageNum is the index of the page being drawn on.
                PdfDocument doc = new PdfDocument();
                doc.Pages.Add();
                double DtY = 50;
                int DtPageNum = 0;
                // Registers the legacy code-page encodings, which .NET Core does not provide by
                // default, before any PDF text is drawn.
                Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

                PdfTrueTypeFont font = new PdfTrueTypeFont(new System.Drawing.Font("黑体", 12f), true);

                // The 2D branch. The four header lines go at x = 100, and the cursor runs 50, 62,
                // 74, 86, so the first image starts at y = 101.
                if (!Select1DTabItem)
                {
                    //写入标题
                    doc.Pages[DtPageNum].Canvas.DrawString("TiTle:" + BarCode2DTitle, font, new PdfSolidBrush(PdfRGBColor.Empty), 100, (float)DtY);
                    DtY += 12;
                    //写入生成日期
                    doc.Pages[DtPageNum].Canvas.DrawString("Date Built:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), font, new PdfSolidBrush(PdfRGBColor.Empty), 100, (float)DtY);
                    DtY += 12;
                    //写入产品名
                    doc.Pages[DtPageNum].Canvas.DrawString("Product:" + Device.Name, font, new PdfSolidBrush(PdfRGBColor.Empty), 100, (float)DtY);
                    DtY += 12;
                    //写入备注
                    doc.Pages[DtPageNum].Canvas.DrawString("Comments:" + BarCode2DComments, font, new PdfSolidBrush(PdfRGBColor.Empty), 100, (float)DtY);
                    DtY += 15;

                    // Each QR image is centered horizontally, and its description sits 35 points
                    // right of the image's left edge.
                    foreach (var barCode2D in BarCode2DPathList)
                    {
                        //获取图片并添加到pdf中
                        Stream stream = new MemoryStream();
                        // Re-encodes the Avalonia bitmap into a stream and rewinds it, so
                        // System.Drawing can read it from the start and Spire can take it as an
                        // image.
                        barCode2D.BarCodeImageBitmap.Save(stream, default);
                        stream.Position = 0;
                        var pdfImage = PdfImage.FromImage(new System.Drawing.Bitmap(stream));
                        float left = doc.Pages[DtPageNum].Size.Width / 2 - pdfImage.Width / 2;
                        doc.Pages[DtPageNum].Canvas.DrawImage(pdfImage, left, (float)DtY);
                        // The cursor moves a fixed 200 below the image top before the description,
                        // then 20 more. For example, the first item takes it from 101 to 321.
                        DtY += 200;
                        doc.Pages[DtPageNum].Canvas.DrawString(barCode2D.Description, font, new PdfSolidBrush(PdfRGBColor.Empty), left + 35, (float)DtY);
                        DtY += 20;
                        //如果超过页码,则换新页
                        if (DtY + pdfImage.Height + 15 > doc.Pages[DtPageNum].Size.Height)
                        {
                            doc.Pages.Add();
                            DtPageNum++;
                            DtY = 10;
                        }
                        stream.Dispose();
                    }
                    //保存pdf
                    doc.SaveToFile(file.Path.LocalPath);
                }
                else
                {
                    //写入标题
                    doc.Pages[DtPageNum].Canvas.DrawString("TiTle:" + BarCode1DTitle, font, new PdfSolidBrush(PdfRGBColor.Empty), 100, (float)DtY);
                    DtY += 12;
                    //写入生成日期
                    doc.Pages[DtPageNum].Canvas.DrawString("Date Built:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), font, new PdfSolidBrush(PdfRGBColor.Empty), 100, (float)DtY);
                    DtY += 12;
                    //写入产品名
                    doc.Pages[DtPageNum].Canvas.DrawString("Product:" + Device.Name, font, new PdfSolidBrush(PdfRGBColor.Empty), 100, (float)DtY);
                    DtY += 12;
                    //写入备注
                    doc.Pages[DtPageNum].Canvas.DrawString("Comments:" + BarCode1DComments, font, new PdfSolidBrush(PdfRGBColor.Empty), 100, (float)DtY);
                    DtY += 15;

                    // The 1D branch uses the same header and cursor, but the IsTextShow and
                    // IsTextTop flags choose among three layouts per image.
                    foreach (var item in BarCode1DPathList)
                    {
                        //获取图片并添加到pdf中
                        Stream stream = new MemoryStream();
                        item.BarCodeImageBitmap.Save(stream, default);
                        stream.Position = 0;
                        var imageBitMap = new System.Drawing.Bitmap(stream);
                        var image=PdfImage.FromImage(imageBitMap);
                        // Description above: the text goes at the cursor, the image 15 lower, and
                        // the cursor advances 110 in total per item.
                        if (IsTextShow && IsTextTop)
                        {
                            doc.Pages[DtPageNum].Canvas.DrawString(item.Description, font, new PdfSolidBrush(PdfRGBColor.Empty), doc.Pages[DtPageNum].Size.Width / 2 - image.Width / 2 + 35, (float)DtY);
                            DtY += 15;
                            doc.Pages[DtPageNum].Canvas.DrawImage(image, doc.Pages[DtPageNum].Size.Width / 2 - image.Width / 2, (float)DtY);
                            DtY += 95;
                            //如果超过页码,则换新页
                            if (DtY + image.Height + 15 > doc.Pages[DtPageNum].Size.Height)
                            {
                                doc.Pages.Add();
                                DtPageNum++;
                                DtY = 10;
                            }
                        }
                        else if (IsTextShow && !IsTextTop)
                        {
                            doc.Pages[DtPageNum].Canvas.DrawImage(image, doc.Pages[DtPageNum].Size.Width / 2 - image.Width / 2, (float)DtY);
                            DtY += 90;
                            doc.Pages[DtPageNum].Canvas.DrawString(item.Description, font, new PdfSolidBrush(PdfRGBColor.Empty), doc.Pages[DtPageNum].Size.Width / 2 - image.Width / 2 + 35, (float)DtY);
                            DtY += 20;
                            //如果超过页码,则换新页
                            if (DtY + image.Height + 15 > doc.Pages[DtPageNum].Size.Height)
                            {
                                doc.Pages.Add();
                                DtPageNum++;
                                DtY = 10;
                            }
                        }
                        else
                        {
                            doc.Pages[DtPageNum].Canvas.DrawImage(image, doc.Pages[DtPageNum].Size.Width / 2 - image.Width / 2, (float)DtY);
                            DtY += 100;
                            //如果超过页码,则换新页
                            if (DtY + 150 > doc.Pages[DtPageNum].Size.Height)
                            {
                                doc.Pages.Add();
                                DtPageNum++;
                                DtY = 10;
                            }
                        }

                        stream.Dispose();
                    }
                    //保存pdf
                    doc.SaveToFile(file.Path.LocalPath);
                }

            }
            catch (Exception ex)
            {
                _logHelper.WriteDebug(nameof(PageSettingsCodeViewModel), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n" + "发生错误" + ex.Message);
            }
          
        }

        /// <summary>
        /// Exposed as BarCodeToWordCommand. It appends a header and the images of the active tab to
        /// a single paragraph and saves a .docx file.
        /// </summary>
        [RelayCommand]
        private async Task BarCodeToWord()
        {
            try
            {
                // A null result means the user cancelled, and no document is saved.
                var file = await DoSaveFilePickerAsync("Save To Doc", "*.docx");
                if (file is null)
                    return;
                // One section with one paragraph. All text and images are appended to that
                // paragraph, and "\n" separates the lines.
                Document doc = new Document();
                Section section0 = doc.AddSection();
                Paragraph paragraph = section0.AddParagraph();

                // The 2D branch writes the 2D title and comments, then each QR code as a fixed 250
                // x 250 picture followed by its description.
                if (!Select1DTabItem)
                {

                    //写入标题
                    paragraph.AppendText("TiTle:" + BarCode2DTitle + "\n");
                    paragraph.AppendText("Date Built:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\n");
                    paragraph.AppendText("Product:" + Device.Name + "\n");
                    paragraph.AppendText("Comments:" + BarCode2DComments + "\n\n");

                    var sb2D = new StringBuilder();
                    foreach (Spire.Doc.Section section in doc.Sections)
                    {
                        foreach (Spire.Doc.Documents.Paragraph paragrap in section.Paragraphs)
                        {
                            sb2D.AppendLine(paragrap.Text);
                        }
                    }
                    // The file is only saved when the 2D list has images, so an empty or
                    // never-generated list leaves the chosen path unwritten.
                    if (BarCode2DPathList != null && BarCode2DPathList.Count != 0)
                    {
                        foreach (var barCode2D in BarCode2DPathList)
                        {
                            paragraph.AppendText("\n");
                            Stream stream = new MemoryStream();                           
                            barCode2D.BarCodeImageBitmap?.Save(stream,default);
                            stream.Position = 0;
                            // AppendPicture reads from the stream's position, hence the rewind. Each image
                            // is then sized to a fixed 250 x 250 square whatever its source size.
                            var docimg = paragraph.AppendPicture(stream);
                            docimg.Width = 250;
                            docimg.Height = 250;
                            docimg.VerticalPosition = 2f;
                            paragraph.AppendText("\n" + barCode2D.Description + "\n");
                            // Inline wrapping keeps the picture in the text flow, so the text
                            // appended next follows it instead of floating around it.
                            docimg.TextWrappingStyle = TextWrappingStyle.Inline;
                            stream.Dispose();
                        }
                        doc.SaveToFile(file.Path.LocalPath, Spire.Doc.FileFormat.Docx); //保存为Word
                    }
                }
                else
                {
                    //写入标题
                    paragraph.AppendText("TiTle:" + BarCode1DTitle + "\n");
                    paragraph.AppendText("Date Built:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\n");
                    paragraph.AppendText("Product:" + Device.Name + "\n");
                    paragraph.AppendText("Comments:" + BarCode1DComments + "\n\n");

                    var sb1D = new StringBuilder();
                    foreach (Spire.Doc.Section section in doc.Sections)
                    {
                        foreach (Spire.Doc.Documents.Paragraph paragrap in section.Paragraphs)
                        {
                            sb1D.AppendLine(paragrap.Text);
                        }
                    }
                    // As in the 2D branch, saving depends on the 1D list being non-null and
                    // non-empty.
                    if (BarCode1DPathList != null&&BarCode1DPathList.Count!=0)
                    {
                        // Description above each 1D image. Every 1D picture is sized 250 x 100
                        // whatever its source size.
                        if (IsTextShow && IsTextTop)
                        {
                            foreach (var barCode1d in BarCode1DPathList)
                            {
                                paragraph.AppendText(barCode1d.Description + "\n");
                                Stream stream = new MemoryStream();
                                barCode1d.BarCodeImageBitmap?.Save(stream,default);
                                stream.Position = 0;
                                var docimg = paragraph.AppendPicture(stream);
                                docimg.Width = 250;
                                docimg.Height = 100;
                                docimg.VerticalPosition = 2f;
                                docimg.TextWrappingStyle = TextWrappingStyle.Inline;
                                paragraph.AppendText("\n\n");
                                stream.Dispose();

                            }
                        }
                        else if (IsTextShow && !IsTextTop)
                        {
                            // Description below each image: a break, then the picture, then the
                            // description line.
                            foreach (var barCode1d in BarCode1DPathList)
                            {
                                paragraph.AppendText("\n");
                                Stream stream = new MemoryStream();
                                barCode1d.BarCodeImageBitmap?.Save(stream,default);
                                stream.Position = 0;
                                var docimg = paragraph.AppendPicture(stream);
                                docimg.Width = 250;
                                docimg.Height = 100;
                                docimg.VerticalPosition = 2f;
                                docimg.TextWrappingStyle = TextWrappingStyle.Inline;
                                paragraph.AppendText("\n" + barCode1d.Description + "\n");
                                stream.Dispose();
                            }
                        }
                        else
                        {
                            // Pictures only, each followed by a blank line.
                            foreach (var barCode1d in BarCode1DPathList)
                            {
                                Stream stream = new MemoryStream();
                                barCode1d.BarCodeImageBitmap?.Save(stream,default);
                                stream.Position = 0;
                                var docimg = paragraph.AppendPicture(stream);
                                docimg.Width = 250;
                                docimg.Height = 100;
                                docimg.VerticalPosition = 2f;
                                docimg.TextWrappingStyle = TextWrappingStyle.Inline;
                                paragraph.AppendText("\n\n");
                                stream.Dispose();
                            }
                        }

                        doc.SaveToFile(file.Path.LocalPath, Spire.Doc.FileFormat.Docx); //保存为Word
                    }
                }




            }
            catch (Exception ex) {
                _logHelper.WriteDebug(nameof(PageSettingsCodeViewModel), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n" + "发生错误" + ex.Message);
            }
        }

        #endregion
        #region 公用函数
        /// <summary>
        /// 保存当前设备信息
        /// </summary>
        /// <param name="device"></param>
        public override void LoadXmlSetting(DeviceDetails device)
        {
            // Keeps the device whose name the export headers print.
            Device = device;
        }
        /// <summary>
        /// Replaces the contents of Commands with dcmds in place, so bound views keep the same
        /// collection. SelectCommands is left as it is.
        /// </summary>
        public override void InitSetting(IEnumerable<DeviceSettingDto.CommandItem> dcmds, IEnumerable<DeviceSettingDto.CommandItem> cs= default)
        {
            Commands.Clear();
            Commands.AddRange(dcmds);
        }

        /// <summary>
        /// Opens the save dialog of the desktop main window, using dataType both as the label and
        /// as the filter. For example, "*.pdf" shows the choice "Files (*.pdf)".
        /// </summary>
        private async Task<IStorageFile?> DoSaveFilePickerAsync(string title, string dataType)
        {
            var top = (Avalonia.Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow;
            var provider = top?.StorageProvider;
            // Without a classic desktop lifetime and main window there is no storage provider. The
            // exception this throws is caught and logged by the calling export.
            if (provider == null)
            {
                throw new NullReferenceException("Missing StorageProvider instance.");
            }
            var file = await provider.SaveFilePickerAsync(new FilePickerSaveOptions()
            {
                Title = title,
                FileTypeChoices = new List<FilePickerFileType>
                    {
                        new FilePickerFileType("Files ("+dataType+")")
                        {
                            Patterns = new List<string>{ dataType}
                        }
                    }
            });

            // Null when the dialog is cancelled, which both exports treat as "do nothing".
            return file;
        }

        /// <summary>
        /// 更改图片的横向比例
        /// </summary>
        /// <param name="HorizontalValue"></param>
        void ChangeHorizontalProportions(double HorizontalValue)
        {
            // Slider value 2 gives the base width of 280, and 1.5 gives 280 * 1.5 / 2 = 210.
            ImageWidth = defaultWidth * HorizontalValue / 2;
        }
        /// <summary>
        /// 更改图片的纵向比例
        /// </summary>
        /// <param name="VerticalValue"></param>
        void ChangeVerticalProportions(double VerticalValue)
        {
            // Slider value 2 gives the base height of 150, and 1.5 gives 150 * 1.5 / 2 = 112.5.
            ImageHeight = defaultHeight * VerticalValue / 2;
        }

        void Change2DCodeZoom(double ZoomValue)
        {
            // The square QR preview scales the same way: zoom 1.5 gives 280 * 1.5 / 2 = 210.
            ImageBarCode2DSize = BarCode2DWidth * ZoomValue / 2;
        }
        #endregion
    }
}
