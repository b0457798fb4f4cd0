/*
 * Captures images from a serial-port scanner, keeps the latest ones in a list for the view and
 * saves the selected ones to disk. GetImage and GetImageMultiple run on a background task: open
 * the port, read the saved scan mode, set trigger mode 1 and LED level 10, close, capture raw
 * bytes into a fixed buffer, decode a Bitmap and pass it to AddImage on the UI thread, then reopen
 * the port to restore the scan mode. IsClickAble drives IsGetImage and keeps GetImageMultiple
 * looping, and IsSelectedAll sets Selected on every listed image. LoadXmlSetting clears the list
 * when the device changes.
 */
using Avalonia.Media.Imaging;
using Avalonia.Platform.Storage;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.Input;
using BradeRia.Helpers;
using BradeRia.Helpers.ScannerSettings;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using BradeRia.Models.ImageGetDto;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace BradeRia.ViewModels.Pages
{
    public partial class PageIMAGINGViewModel : PageViewModelBase
    {
        readonly ScannerSetting ScannerSetting;
        private readonly ScannerHelper _scannerHelper;
        readonly XmlDataService XmlDataService;

        private static List<DeviceDetails> deviceDetails;
        /// <summary>
        /// Static, so every instance shares the selected device; LoadXmlSetting sets it and both
        /// capture methods read its COM port. While it is null, a capture only drops and then
        /// restores IsGetImage.
        /// </summary>
        private static DeviceDetails _deviceDetail = null;
        private bool  _isGetImage = false;
        /// <summary>
        /// False while a capture task runs and true when it ends, whether normally or through the
        /// fault continuation; it also copies every change of IsClickAble.
        /// </summary>
        public bool IsGetImage
        {
            get => _isGetImage;
            set => this.RaiseAndSetIfChanged(ref _isGetImage, value);
        }

        private bool _isClickAble = false;
        /// <summary>
        /// Besides feeding IsGetImage, this is the loop condition in GetImageMultiple: setting it
        /// false ends continuous capture after the current pass.
        /// </summary>
        public bool IsClickAble
        {
            get => _isClickAble;
            set => this.RaiseAndSetIfChanged(ref _isClickAble, value);
        }

        private bool _isSelectedAll = false;

        public bool IsSelectedAll
        {
            get => _isSelectedAll;
            set => this.RaiseAndSetIfChanged(ref _isSelectedAll, value);
        }



        private readonly LogHelper _logHelper;
        private ImageSaveModel _ImageBitmap;
        public ImageSaveModel ImageBitmap
        {
            get => _ImageBitmap;
            set => this.RaiseAndSetIfChanged(ref _ImageBitmap, value);
        }

        /// <summary>
        /// The newest image sits at index 0, and AddImage caps the list at ten.
        /// </summary>
        public ObservableCollection<ImageSaveModel> _ImageBitmapList = new ObservableCollection<ImageSaveModel>();

        public ObservableCollection<ImageSaveModel> ImageBitmapList
        {
            get
            {
                return _ImageBitmapList;
            }

            set
            {
                this.RaiseAndSetIfChanged(ref _ImageBitmapList, value);
            }
        }



        public PageIMAGINGViewModel(ScannerSetting scannerSetting, XmlDataService xmlDataService, ScannerHelper scannerHelper, LogHelper logHelper)
        {
            XmlDataService = xmlDataService;
            ScannerSetting = scannerSetting;
            _scannerHelper = scannerHelper;
            _logHelper = logHelper;
            _logHelper.Init("Logs\\PageIMAGINGViewModel", "PageIMAGINGViewModel", ".log");
            // WhenAnyValue also emits the current value on subscribe, so IsGetImage is set to
            // false at construction; later changes are applied on the main thread scheduler.
            this.WhenAnyValue(x => x.IsClickAble)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(isClickAble =>
                {
                    IsGetImage = isClickAble;
                });
            this.WhenAnyValue(x => x.IsSelectedAll)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(isSelectedAll =>
                {
                     
                        // The list is copied with ToList before the loop, and every item present
                        // at that moment gets the same Selected value; images added afterwards are
                        // not touched.
                        ImageBitmapList.ToList().ForEach(x => x.Selected = isSelectedAll);
                     
                });
        }
        public override void LoadXmlSetting(DeviceDetails deviceDetail)
        {
            // Comparison is by reference, so only a different DeviceDetails instance clears the
            // captured images; reloading the same instance keeps them.
            if(_deviceDetail != deviceDetail)
            { 
                ImageBitmapList.Clear();
            }
            _deviceDetail = deviceDetail;
        }

        /// <summary>
        /// Empty: this page applies no command items.
        /// </summary>
        public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
        {

        }
        [RelayCommand]
        public void GetImage()
        {
            try
            {
                // Capture runs off the UI thread. Exceptions inside this task are not caught by
                // the surrounding try, which only covers scheduling the task; the continuation
                // logs them and gives the capture buttons back.
                Task.Run(() =>
                {
                    IsGetImage = false;
                    int scanMode=1;
                    if (_deviceDetail != null)
                    {
                        string commdev = _deviceDetail.COM;
                        // Two port strings come from one COM name. Example: COM "com3" gives
                        // comopt with serialport=3, since ToUpper runs before Replace, and comm
                        // "com3,BAUDRATE_19200" for the capture call.
                        string comm = commdev + ",BAUDRATE_19200";
                        // Fixed-size buffer passed to GetImage; fsize starts at 0, and only a
                        // nonzero value afterwards is treated as a captured image.
                        int imgsize = 308278;
                        byte[] image = new byte[imgsize];
                        int fsize = 0;

                        string comopt = "protocol=virtual serial port,model=2208,serialport=" + commdev.ToUpper().Replace("COM", "") + ",baudrate=9600";
                        // Closing first means OpenScanner starts from a closed port even if an
                        // earlier session was left open.
                        ScannerSetting.CloseScanner();
                        ScannerSetting.OpenScanner(comopt);
                        // These blocking waits pace the commands to the scanner; they run on the
                        // pool thread from Task.Run, so the UI thread is not held.
                        Task.Delay(500).Wait();
                        // The saved scan mode is kept so it can be restored after capture;
                        // int.Parse throws on a non-numeric Value, which faults the task and sends
                        // control to the continuation.
                        scanMode = int.Parse(_scannerHelper.GetIntCommandItem(CommandItemType._SCNMOD).Value);
                        Task.Delay(500).Wait();
                        ScannerSetting.SetTriggerMode(1);
                        Task.Delay(500).Wait();
                        ScannerSetting.SetLEDLevel(10);
                        Task.Delay(500).Wait();
                        // The configuration session is closed before capture, which is given the
                        // port by name in comm rather than through this session.
                        ScannerSetting.CloseScanner();
                        Task.Delay(800).Wait();
 
                        ScannerSetting.GetImage(comm, imgsize, image, ref fsize);
                        if (fsize != 0)
                        {
                                // The stream wraps the whole buffer, not just the first fsize
                                // bytes; Bitmap reads the encoded image from the start.
                                System.IO.Stream stream = new System.IO.MemoryStream(image);
                                Bitmap result = null;
                                try
                                {
                                    result = new Bitmap(stream);
                                    ImageBitmap = new ImageSaveModel() { Image = result };
                                }
                                catch (Exception ex)
                                {
                                    // A decode failure goes to the console, not the log file, and
                                    // leaves result null.
                                    Console.WriteLine("创建图像发送错误" + ex.Message);
                                }
                                finally
                                {
                                    // This runs even when decoding failed, and AddImage ignores a
                                    // null bitmap. Invoke waits for the UI thread to add the
                                    // image, then the worker pauses two seconds.
                                    Dispatcher.UIThread.Invoke(() => AddImage(result));
                                    Task.Delay(2000).Wait();
                                }
                        }
                        // The port is reopened only to restore the trigger mode saved in scanMode,
                        // then closed again.
                        ScannerSetting.OpenScanner("protocol=virtual serial port,model=2208,serialport=" + commdev.ToUpper().Replace("COM", "") + ",baudrate=9600");
                        Task.Delay(500).Wait();
                        ScannerSetting.SetTriggerMode(scanMode);
                        ScannerSetting.CloseScanner();
                    
                    }
                    // Reached only when nothing threw; on a fault the continuation below restores
                    // the flag instead.
                    IsGetImage = true;

                }).ContinueWith(t =>
                {
                    // t.Exception is an AggregateException, so the message is taken from its
                    // InnerException; OnlyOnFaulted keeps this from running after a normal finish.
                    _logHelper.WriteDebug(nameof(PageIMAGINGViewModel), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n" + "发生错误" + t.Exception?.InnerException?.Message);
                    IsGetImage = true;
                }, TaskContinuationOptions.OnlyOnFaulted);
               
            }
            catch (Exception e)
            {
                _logHelper.WriteDebug(nameof(PageIMAGINGViewModel), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n" + "发生错误" + e.Message);
            }
        }


        [RelayCommand]
        public void GetImageMultiple()
        {
            try
            {
                Task.Run(() =>
                {
                    IsGetImage = false;
                    int scanMode = 1;
                    if (_deviceDetail != null)
                    {
                        string commdev = _deviceDetail.COM;
                        string comm = commdev + ",BAUDRATE_19200";
                        int imgsize = 308278;
                        int fsize = 0;

                        string comopt = "protocol=virtual serial port,model=2208,serialport=" + commdev.ToUpper().Replace("COM", "") + ",baudrate=9600";
                        ScannerSetting.CloseScanner();
                        ScannerSetting.OpenScanner(comopt);
                        Task.Delay(500).Wait();
                        scanMode = int.Parse(_scannerHelper.GetIntCommandItem(CommandItemType._SCNMOD).Value);
                        Task.Delay(500).Wait();
                        ScannerSetting.SetTriggerMode(1);
                        Task.Delay(500).Wait();
                        ScannerSetting.SetLEDLevel(10);
                        Task.Delay(500).Wait();
                        ScannerSetting.CloseScanner();
                        Task.Delay(800).Wait();
                        // IsClickAble is checked before each pass, so clearing it stops the loop
                        // after the current capture and its pause. If it is already false, the
                        // scanner is only configured and restored, with no capture.
                        while (IsClickAble)
                        {
                            // A fresh buffer is made on each pass, so each MemoryStream wraps the
                            // bytes of its own image only.
                            byte[] image = new byte[imgsize];
                            ScannerSetting.GetImage(comm, imgsize, image, ref fsize);
                            if (fsize != 0)
                            {
                                System.IO.Stream stream = new System.IO.MemoryStream(image);
                                Bitmap result = null;
                                try
                                {
                                    result = new Bitmap(stream);
                                    ImageBitmap = new ImageSaveModel() { Image = result };

                                }
                                catch (Exception ex)
                                {
                                    Console.WriteLine("创建图像发送错误" + ex.Message);
                                }
                                finally
                                {
                                    Dispatcher.UIThread.Invoke(() => AddImage(result));
                                    Task.Delay(2000).Wait();
                                }
                            }
                        }
                        // The trigger mode saved in scanMode is restored the same way as in
                        // GetImage.
                        ScannerSetting.OpenScanner("protocol=virtual serial port,model=2208,serialport=" + commdev.ToUpper().Replace("COM", "") + ",baudrate=9600");


                        Task.Delay(500).Wait();
                        ScannerSetting.SetTriggerMode(scanMode);
                        ScannerSetting.CloseScanner();
                    }
                    IsGetImage = true;

                }).ContinueWith(t =>
                {
                    _logHelper.WriteDebug(nameof(PageIMAGINGViewModel), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n" + "获取图像(多次)发生错误" + t.Exception?.InnerException?.Message);
                    IsGetImage = true;
                }, TaskContinuationOptions.OnlyOnFaulted);

            }
            catch (Exception e)
            {
                _logHelper.WriteDebug(nameof(PageIMAGINGViewModel), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n" + "获取图像(多次)发生错误" + e.Message);
            }
        }


        [RelayCommand]
        public async Task SaveImage()
        {

            try
            {
                var folder = await ImageHelper.DoSaveFolderPickerAsync("Select Folder");

                // A null folder writes nothing.
                if (folder != null)
                {
                    // Images go into a new subfolder named by the time in yyyyMMdd-HHmmss form, so
                    // each save gets its own folder unless two saves run in the same second.
                    string timestamp = DateTime.Now.ToString("yyyyMMdd-HHmmss");
                    string newFolderPath = System.IO.Path.Combine(folder.Path.LocalPath, timestamp);
                    System.IO.Directory.CreateDirectory(newFolderPath);
                   
                    // index counts only saved images, so names stay contiguous: with three images
                    // and the middle one unselected, the files are 1.png and 2.png. The list is
                    // newest first, so 1.png is the newest selected image.
                    int index = 1;
                    foreach (var item in ImageBitmapList)
                    {
                        if (item?.Selected == false) continue;
                        string newFileName = $"{index}.png";
                        string newFilePath = System.IO.Path.Combine(newFolderPath, newFileName);
                        item?.Image?.Save(newFilePath);
                        index++;
                    }


                }
            }
            catch (Exception e)
            {
                _logHelper.WriteDebug(nameof(PageIMAGINGViewModel), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n" + "发生错误" + e.Message);
 
            }

           
        }


        public void AddImage(Bitmap bitmap)
        {
            // A null bitmap, as from a failed decode, is ignored.
            if(bitmap != null)
            {
                ImageSaveModel imageItem = new ImageSaveModel() { Image = bitmap };
                // At most ten images are kept. When the list is full, the oldest one, which is
                // last, is disposed and dropped before the new one goes in at the front.
                if (ImageBitmapList.Count>= 10) {
                    ImageBitmapList[^1].Image?.Dispose();
                    ImageBitmapList.RemoveAt(ImageBitmapList.Count -1);
                }
                // Inserting at the front keeps the newest image first, which also sets the file
                // order in SaveImage.
                ImageBitmapList.Insert(0, imageItem);
            }
        }
    }
}
