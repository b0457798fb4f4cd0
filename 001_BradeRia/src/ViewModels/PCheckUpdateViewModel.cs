/*
 * Runs a three-step self-update button. The first press posts a form to the update server and
 * compares the returned version with the running one, the second downloads the installer into the
 * download directory, and the third launches it and stops the application. UpgradeNow dispatches
 * on UpdateButtom, whose setter also refreshes the button text, its enabled flag and
 * UpdateContext, so each step advances simply by assigning the next state. CheckData carries the
 * server reply from the check to the download, and packagePath carries the downloaded file's
 * location to the install step.
 */
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Interactivity;
using Avalonia.Media.Imaging;
using Avalonia.Platform.Storage;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using BradeRia.Helpers;
using BradeRia.Helpers.Extensions;
using BradeRia.Helpers.Messages;
using BradeRia.Models.BaseConfigs;
using BradeRia.Models.BatchUpdateViewDto;
using BradeRia.Models.ControlDto;
using MsBox.Avalonia.Enums;
using SkiaSharp;
using System;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using ReactiveUI;
using DynamicData;
using System.Reactive.Linq;
using Avalonia.Media;
using Avalonia.Layout;
using System.Collections.Generic;
using Avalonia.Data.Converters;


namespace BradeRia.ViewModels;
public partial class PCheckUpdateViewModel : ReactiveObject
{
    /// <summary>
    /// Fallback endpoint used when GlobalData.Config.UpdateServer is null.
    /// </summary>
    const string appSoftwareDownload = "https://api.vendor-updates.example/api/upgrade.download/appSoftwareDownload";
    private readonly DownloadConfig DownloadConfig;
    private readonly GlobalVariable GlobalVariable;
    private readonly IMessenger Messenger;
    public bool _loading = false;
    /// <summary>
    /// One client for the lifetime of the view model, shared by the check and the download.
    /// </summary>
    private HttpClient _client;
    private string _UpdateText;
    private bool _IsEnabledUpdateButtom;
    private UpdateButtomState _updateButtom;
    public string CurrentText { get => "ID_STRING_CURRENT".GetLanguage(GlobalVariable) + " " + GlobalData.Config.Version; }
    public UpdateButtomState UpdateButtom
    {
        get => _updateButtom;
        set
        {
            // Assigning the current state again does nothing, so text and enabled flag change only
            // on a real transition.
            if (_updateButtom != value)
            {
                _updateButtom = value;
                // The resource key is built from the enum name, e.g. NEWVERSION gives
                // ID_STRING_UPDATE_NEWVERSION.
                UpdateText = $"ID_STRING_UPDATE_{value}".GetLanguage(GlobalVariable);
                // The button is enabled only in the None state.
                IsEnabledUpdateButtom = value == UpdateButtomState.None;
                this.RaisePropertyChanged(nameof(UpdateContext));
            }
        }
    }
    public string UpdateText { get => _UpdateText; set => this.RaiseAndSetIfChanged(ref _UpdateText, value); }

    public bool IsEnabledUpdateButtom { get => _IsEnabledUpdateButtom; set => this.RaiseAndSetIfChanged(ref _IsEnabledUpdateButtom, value); }
    string packagePath;
    /// <summary>
    /// The server's message is shown only while a new version is offered or ready to install.
    /// </summary>
    public string UpdateContext => UpdateButtom is UpdateButtomState.NEWVERSION or UpdateButtomState.INSTALL ? CheckData?.refresh_point_msg : "";
    private Data CheckData { get => _CheckData; set => this.RaiseAndSetIfChanged(ref _CheckData, value); }
    private Data _CheckData;
    public bool Loading
    {
        get => _loading;
        set => this.RaiseAndSetIfChanged(ref _loading, value);
    }
    public PCheckUpdateViewModel(DownloadConfig downloadConfig, GlobalVariable globalVariable, IMessenger messenger)
    {
        Messenger = messenger;
        GlobalVariable = globalVariable;
        DownloadConfig = downloadConfig;
        _client = new HttpClient();
        UpdateButtom = UpdateButtomState.CHECKUPDATE;
    }
    [RelayCommand]
    private async Task UpgradeNow()
    {
        try
        {
            switch (UpdateButtom)
            {
                case UpdateButtomState.CHECKUPDATE:
                    await GetNewPackage();
                    break;
                case UpdateButtomState.NEWVERSION:
                    await DownloadPackage();
                    break;
                case UpdateButtomState.INSTALL:
                    await InstallPackage();
                    break;
            }
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException or JsonException)
        {
            // Reached only for network, timeout and JSON parse errors; other exceptions propagate
            // out of the command.
            await Messenger.Send(new ShowMessageBoxMessage
            {
                Title = "ID_STRING_TIPS".GetLanguage(GlobalVariable),
                Message = "ID_STRING_UPDATE_INFO_GETSERVER".GetLanguage(GlobalVariable),
                ButtonDefinitions = ButtonEnum.Ok,
                Icon = Icon.None
            });
        }
    }
    private async Task GetNewPackage()
    {
        // Form fields sent to the server; the language is fixed rather than taken from
        // GlobalVariable.
        var body = new Dictionary<string, string>() { { "type", "1" }, { "language", "zh-cn" }, { "app_type", "1" }, { "app_package_name", GlobalData.ApplicationName } };
        var content = new FormUrlEncodedContent(body);
        var resp = await _client.PostAsync(GlobalData.Config.UpdateServer ?? appSoftwareDownload, content);
        if (!resp.IsSuccessStatusCode)
        {
            await Messenger.Send(new ShowMessageBoxMessage
            {
                Title = "ID_STRING_TIPS".GetLanguage(GlobalVariable),
                Message = "ID_STRING_UPDATE_INFO_GETSERVER".GetLanguage(GlobalVariable),
                ButtonDefinitions = ButtonEnum.Ok,
                Icon = Icon.None
            });
            return;
        }
        var jsonPackageList = await resp.Content.ReadAsStringAsync();
        var packages = JsonSerializer.Deserialize<Root>(jsonPackageList);
        if (packages is null)
        {
            await Messenger.Send(new ShowMessageBoxMessage
            {
                Title = "ID_STRING_TIPS".GetLanguage(GlobalVariable),
                Message = "ID_STRING_UPDATE_INFO_GETSERVER".GetLanguage(GlobalVariable),
                ButtonDefinitions = ButtonEnum.Ok,
                Icon = Icon.None
            });
            return;
        }
        // Stored before the version check so that DownloadPackage can later use its url and
        // version.
        CheckData = packages.data;
        if (CheckData is null) return;
        // A leading V is dropped before parsing, e.g. V1.4.0 becomes 1.4.0.
        var sVersion = packages.data.version.TrimStart('V') ?? string.Empty;
        if (sVersion == string.Empty)
            return;
        if (GlobalData.Config.Version is null) return;
        System.Version v1 = new System.Version(GlobalData.Config.Version);
        System.Version v2 = new System.Version(sVersion);
        // Versions compare component by component: a running 1.3.9 against 1.4.0 offers the
        // update, while an equal or newer running version offers it only when is_force is exactly
        // the string true.
        if (v1 < v2 || CheckData.is_force == "true")
        {
            UpdateButtom = UpdateButtomState.NEWVERSION;
        }
        else
        {
            UpdateButtom = UpdateButtomState.None;
        }

    }
    private async Task DownloadPackage()
    {
        try
        {
            UpdateButtom = UpdateButtomState.LOADING;
            Loading = true;
            if (CheckData is not null && !string.IsNullOrEmpty(CheckData.url))
            {
                // The untrimmed server version goes into the name, e.g. version V1.4.0 gives
                // "<ApplicationName> V1.4.0.exe" inside DownloadConfig.DownloadDirect.
                packagePath = Path.Combine(DownloadConfig.DownloadDirect, GlobalData.ApplicationName + " " + CheckData.version + ".exe");
                // A package already downloaded under that name is reused without contacting the
                // server.
                if (File.Exists(packagePath))
                {
                    UpdateButtom = UpdateButtomState.INSTALL;
                    return;
                }
                var resp = await _client.GetAsync(CheckData.url ?? "");
                if (!resp.IsSuccessStatusCode)
                {
                    await Messenger.Send(new ShowMessageBoxMessage
                    {
                        Title = "ID_STRING_TIPS".GetLanguage(GlobalVariable),
                        Message = "ID_STRING_UPDATE_INFO_GETSERVER".GetLanguage(GlobalVariable),
                        ButtonDefinitions = ButtonEnum.Ok,
                        Icon = Icon.None
                    });
                    return;
                }
                // Written under another name first, so only a whole package ever stands at the path.
                using (var stream = resp.Content.ReadAsStream())
                {
                    // FileMode.Create truncates any partial file left by an earlier attempt.
                    using (var fs = new FileStream(packagePath + ".part", FileMode.Create, FileAccess.Write))
                        stream.CopyTo(fs);
                }
                // The move overwrites any file already at packagePath.
                File.Move(packagePath + ".part", packagePath, true);
                UpdateButtom = UpdateButtomState.INSTALL;
            }
        }
        finally
        {
            Loading = false;
            // A download that did not finish stays on offer.
            if (UpdateButtom == UpdateButtomState.LOADING)
                UpdateButtom = UpdateButtomState.NEWVERSION;
        }
    }
    private async Task InstallPackage()
    {
        // packagePath is set only by DownloadPackage, so pressing install before a download in
        // this instance does nothing.
        if (string.IsNullOrEmpty(packagePath))
            return;
        // The launch is not awaited; StopExecutAsync is then awaited with the application's own
        // name.
        ExecApp.StartExecutAsync(packagePath, null, true, true);
        await ExecApp.StopExecutAsync(GlobalData.ApplicationName);
    }
}
/// <summary>
/// System.Text.Json matches property names case-sensitively by default, so these names must equal
/// the reply's keys exactly.
/// </summary>
public class Data
{
    public string url { get; set; }
    public string version { get; set; }
    /// <summary>
    /// Kept as text; GetNewPackage treats only the string true as a forced update.
    /// </summary>
    public string is_force { get; set; }
    public string refresh_point_msg { get; set; }
    public bool IsUpdate { get; set; }
}
/// <summary>
/// Top level of the server reply; GetNewPackage reads only data from it.
/// </summary>
public class Root
{
    public int code { get; set; }
    public bool status { get; set; }
    public string msg { get; set; }
    public Data data { get; set; }
}
