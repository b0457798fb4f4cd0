/*
 * Drives the main window's page navigation. Each command resolves a page view model from the app's
 * service container, points NavigatePage at it, copies its title and raises change notifications
 * so bindings to CurrentPage and IsUseClick refresh. The home page is the fallback whenever no
 * page or no previous page is set. Pages opened from a device list link back through
 * NavigatePreviousView, which the previous command follows. Each page's title is rebuilt whenever
 * its GlobalVariable changes, through subscriptions scheduled onto the UI thread.
 */
using Avalonia.Controls;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using BradeRia.Helpers;
using BradeRia.Helpers.Extensions;
using BradeRia.Helpers.Messages;
using BradeRia.Models;
using Microsoft.Extensions.DependencyInjection;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace BradeRia.ViewModels
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        private readonly GlobalVariable GlobalVariable;
        private readonly IMessenger Messenger;
        /// <summary>
        /// Never null for bindings, since it falls back to the home page. Because it is computed,
        /// its change must be raised by hand after NavigatePage is set.
        /// </summary>
        public NavigateViewModelBase CurrentPage => NavigatePage ?? PHomeViewModel;
        public NavigateViewModelBase NavigatePage { get; set; }
        private string _titleText;
        public string TitleText
        {
            get => _titleText;
            // PropertyChanged is raised only when the new title differs from the old one.
            set => this.RaiseAndSetIfChanged(ref _titleText, value);
        }
        public string Title => GlobalData.ApplicationName;
        /// <summary>
        /// The comparison is by reference against the instance the container returns, so the result
        /// depends on that registration handing back the same object each time.
        /// </summary>
        public bool IsUseClick { get => !ReferenceEquals(NavigatePage, PHomeViewModel); }
        /// <summary>
        /// Resolved again on every read rather than stored in a field.
        /// </summary>
        private PHomeViewModel PHomeViewModel => App.Host.Services.GetRequiredService<PHomeViewModel>();
        public MainWindowViewModel(GlobalVariable globalVariable, IMessenger messenger, XmlDataService xmlDataService)
        {
            Messenger = messenger;
            GlobalVariable = globalVariable;
            Init();
        }
        /// <summary>
        /// Puts the window on the home page and takes its title; it is public, so it can be called
        /// again to reset navigation.
        /// </summary>
        public void Init()
        {
            NavigatePage = PHomeViewModel;
            TitleText = NavigatePage.TitleText;
            this.RaisePropertyChanged(nameof(IsUseClick));
        }

        [RelayCommand]
        private async Task BtnCheckUpdateAsync()
        {
            // Send returns the message itself, and the await waits on it, so the command stays
            // busy until that message completes.
            await Messenger.Send(new ShowCheckUpdateWindowMessage());
        }

        [RelayCommand]
        private void BtnPrevious()
        {
            // Nothing happens when no page is set.
            if (NavigatePage is not null)
            {
                // A settings page opened from a device list goes back to that list page; when a
                // page has no previous view, home is used instead.
                NavigatePage = NavigatePage.NavigatePreviousView ?? PHomeViewModel;
                TitleText = NavigatePage.TitleText;
                // Both notifications are needed because IsUseClick and CurrentPage are computed
                // from NavigatePage, whose plain setter raises nothing.
                this.RaisePropertyChanged(nameof(IsUseClick));
                this.RaisePropertyChanged(nameof(CurrentPage));
            }
        }
        [RelayCommand]
        private void BtnOnline()
        {
            // Exceptions here are caught and discarded, so a failing resolve leaves the current
            // page unchanged.
            try
            {
                var online = App.Host.Services.GetRequiredService<POnlineDeviceViewModel>();
                // WhenAnyValue emits the current value on subscribing, so the title is set once
                // right away and again each time GlobalVariable changes, always on the UI thread.
                online.WhenAnyValue(x => x.GlobalVariable)
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Subscribe(x =>
                    {
                        online.TitleText = "< " + StringEx.GetLanguage("ID_STRING_ONLINE", x);
                    });
                NavigatePage = online;
                // This copies the page's title as it is now; a title set later through the
                // scheduled subscription is not copied back here.
                TitleText = NavigatePage.TitleText;
                this.RaisePropertyChanged(nameof(IsUseClick));
                this.RaisePropertyChanged(nameof(CurrentPage));
            }
            catch (Exception)
            {
            }
        }
        [RelayCommand]
        private void BtnOutline()
        {
            var outline = App.Host.Services.GetRequiredService<POutlineDeviceViewModel>();
            outline.WhenAnyValue(x => x.GlobalVariable)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(x =>
                {
                    // The offline page reloads its XML on every emission, including the first one
                    // on subscribing, before its title is set.
                    outline.LoadXml();
                    outline.TitleText = "< " + StringEx.GetLanguage("ID_STRING_OFFLINE", x);
                });
            NavigatePage = outline;
            TitleText = NavigatePage.TitleText;
            this.RaisePropertyChanged(nameof(IsUseClick));
            this.RaisePropertyChanged(nameof(CurrentPage));
        }
        [RelayCommand]
        private void BtnCmd()
        {
            var cmd = App.Host.Services.GetRequiredService<PCmdViewModel>();
            cmd.WhenAnyValue(x => x.GlobalVariable)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(x =>
                {
                    cmd.TitleText = "< " + StringEx.GetLanguage("ID_STRING_CMD", x);
                });
            NavigatePage = cmd;
            TitleText = NavigatePage.TitleText;
            this.RaisePropertyChanged(nameof(IsUseClick));
            this.RaisePropertyChanged(nameof(CurrentPage));
        }
        [RelayCommand]
        private void BtnBatchUpdate()
        {
            var batchUpdateNew = App.Host.Services.GetRequiredService<PBatchUpdateNewViewModel>();
            //ObserveOn 方法用于将可观察序列的操作调度到指定的调度器上执行，
            //可以确保后续的操作在特定的线程或上下文中执行。具体来说，RxApp.MainThreadScheduler 是
            //一个特殊的调度器，它将操作调度到应用程序的主线程或UI线程上执行。这样做的目的通常是为了避免跨线程操作导致的问题，确保某些操作在特定线程上执行
            batchUpdateNew.WhenAnyValue(x => x.GlobalVariable)
                .Throttle(TimeSpan.FromMilliseconds(200))
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(x =>
                {
                    // IsIntoAble receives localized text, not a flag.
                    batchUpdateNew.IsIntoAble = StringEx.GetLanguage("ID_BATCH_CANTINTO", x);
                    batchUpdateNew.TitleText = "< " + StringEx.GetLanguage("ID_STRING_BATCHUPDATE", x);
                });
            NavigatePage = batchUpdateNew;
            TitleText = NavigatePage.TitleText;
            this.RaisePropertyChanged(nameof(IsUseClick));
            this.RaisePropertyChanged(nameof(CurrentPage));
        }
        [RelayCommand]
        private void BtnBatchUpdateNew()
        {
            var batchUpdateNew = App.Host.Services.GetRequiredService<PBatchUpdateNewViewModel>();
            // Same page and labels as BtnBatchUpdate, but without throttling, so every change
            // updates the labels at once.
            batchUpdateNew.WhenAnyValue(x => x.GlobalVariable)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(x =>
                {
                    batchUpdateNew.IsIntoAble = StringEx.GetLanguage("ID_BATCH_CANTINTO", x);
                    batchUpdateNew.TitleText = "< " + StringEx.GetLanguage("ID_STRING_BATCHUPDATE", x);
                });
            NavigatePage = batchUpdateNew;
            TitleText = NavigatePage.TitleText;
            this.RaisePropertyChanged(nameof(IsUseClick));
            this.RaisePropertyChanged(nameof(CurrentPage));
        }
        [RelayCommand]
        private void BtnOnlineListBoxItemDoubleClick(DeviceDetails device)
        {
            var deviceSetting = App.Host.Services.GetRequiredService<PDeviceSettingViewModel>();
            // Setting the online page as the previous view lets BtnPrevious return to it from the
            // settings page.
            deviceSetting.NavigatePreviousView = App.Host.Services.GetRequiredService<POnlineDeviceViewModel>();
            deviceSetting.IsOnlineDevice = true;
            deviceSetting.Device = device;
            // Takes the first command setting whose DeviceType equals the device's Name, or null
            // when none matches; for example, a device named "A" gets the first entry with
            // DeviceType "A".
            deviceSetting.CurrentCommandSetting = ((POnlineDeviceViewModel)deviceSetting.NavigatePreviousView).CurrentCommandSettings.Where(t => t.DeviceType == device.Name).FirstOrDefault();
            NavigatePage = deviceSetting;
            TitleText = NavigatePage.TitleText;
            this.RaisePropertyChanged(nameof(IsUseClick));
            this.RaisePropertyChanged(nameof(CurrentPage));
        }
        [RelayCommand]
        private void BtnOutlineListBoxItemDoubleClick(DeviceDetails device)
        {
            var deviceSetting = App.Host.Services.GetRequiredService<PDeviceSettingViewModel>();
            deviceSetting.NavigatePreviousView = App.Host.Services.GetRequiredService<POutlineDeviceViewModel>();
            deviceSetting.IsOnlineDevice = false;
            // Unlike the online case, CurrentCommandSetting is not assigned, so the page keeps
            // whatever value its instance already holds.
            deviceSetting.Device = device;
            NavigatePage = deviceSetting;
            TitleText = NavigatePage.TitleText;
            this.RaisePropertyChanged(nameof(IsUseClick));
            this.RaisePropertyChanged(nameof(CurrentPage));
        }
    }
}
