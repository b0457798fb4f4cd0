/*
 * Builds a generic host that uses Serilog and registers the application's helpers, windows and
 * page view models in its container, then starts it while the application object is constructed.
 * Avalonia calls the constructor, then Initialize, then OnFrameworkInitializationCompleted, so the
 * static Host exists before either override resolves services from it. Initialize reads the
 * language list from an XML asset, selects the configured language, merges theme resources and
 * loads the XAML. On a desktop lifetime the main window and its view model come from the container
 * and are attached.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using CommunityToolkit.Mvvm.Messaging;
using BradeRia.Helpers;
using BradeRia.Helpers.Localizer;
using BradeRia.Helpers.ScannerSettings;
using BradeRia.Models;
using BradeRia.Models.BaseConfigs;
using BradeRia.Models.BatchUpdateViewDto;
using BradeRia.ViewModels;
using BradeRia.ViewModels.Pages;
using BradeRia.Views;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Serilog;
using System;
using System.Linq;

namespace BradeRia;

public class App : Avalonia.Application
{
    // Use the built-in Host
    public static IHost Host;

    public App()
    {
        Host = Microsoft.Extensions.Hosting.Host.CreateDefaultBuilder()
            .UseSerilog()
            .ConfigureServices((hostContext, services) =>
            {
                // The container hands out the process-wide default messenger, so resolving
                // IMessenger and using WeakReferenceMessenger.Default reach the same instance,
                // which references recipients weakly.
                services.AddSingleton<IMessenger>(provider => WeakReferenceMessenger.Default);
                // Singletons are created once per container, so every resolution of MainWindow
                // returns the same window for the whole run.
                services.AddSingleton<MainWindow>();
                services.AddSingleton<MainWindowViewModel>();
                services.AddSingleton<GlobalVariable>();
                services.AddSingleton<XmlDataService>();
                services.AddSingleton<Localizer>();
                services.AddSingleton<ScannerSettingLinux>();
                services.AddSingleton<ScannerSettingWin>();
                services.AddSingleton<ScannerSetting>();
                services.AddSingleton<LogHelper>();
                services.AddSingleton<ScannerHelper>();
                services.AddSingleton<UpdateManager>();
                services.AddSingleton<DownloadConfig>();
                services.AddSingleton<PHomeViewModel>();
                services.AddSingleton<PCmdViewModel>();
                services.AddSingleton<POutlineDeviceViewModel>();
                services.AddSingleton<POnlineDeviceViewModel>();
                // Transient registrations build a new instance on every resolution, so these view
                // models start fresh each time, while singleton pages such as the command centre
                // and imaging keep their state.
                services.AddTransient<PDeviceSettingViewModel>();
                services.AddSingleton<PBatchUpdateNewViewModel>();
                services.AddTransient<PCheckUpdateViewModel>();
                // A Window registered as transient, so each resolution yields a separate, newly
                // constructed window.
                services.AddTransient<PSetUSBCodeView>();

                services.AddTransient<Page2DViewModel>();
                services.AddTransient<Page2Of5CodesViewModel>();
                services.AddTransient<PageCodabarCode93ViewModel>();
                services.AddTransient<PageCode11_128_39ViewModel>();
                services.AddSingleton<PageCommandCenterViewModel>();
                services.AddTransient<PageCommunicationsViewModel>();
                services.AddTransient<PageCompoundCodeViewModel>();
                services.AddTransient<PageDeviceSettingsViewModel>();
                services.AddTransient<PageDriverLicenseCodeViewModel>();
                services.AddTransient<PageEANCodesViewModel>();
                services.AddTransient<PageGlobalSettingsViewModel>();
                services.AddSingleton<PageIMAGINGViewModel>();
                services.AddTransient<PageKeyboardWedgeViewModel>();
                services.AddTransient<PageMSIPlesseyViewModel>();
                services.AddTransient<PageOCRViewModel>();
                services.AddTransient<PageOtherViewModel>();
                services.AddTransient<PagePostalViewModel>();
                services.AddTransient<PageRS232SettingsViewModel>();
                services.AddTransient<PageScanningOptionsViewModel>();
                services.AddTransient<PageSettingsCodeViewModel>();
                services.AddTransient<PageUPCCodesViewModel>();
            })
            .Build();
        // Starting the host runs any registered hosted services before the constructor continues;
        // services can already be resolved after Build.
        Host.Start();

        DataContext = new ApplicationViewModel();
    }

    public override void Initialize()
    {
        // Load languages
        GlobalVariable globalVariable = Host.Services.GetRequiredService<GlobalVariable>();
        Localizer localizer = Host.Services.GetRequiredService<Localizer>();
        // Runs before GlobalData.Config.Language is read below.
        GlobalData.Init();
        XmlDataService xmlDataService = Host.Services.GetRequiredService<XmlDataService>();
        // Deserialize may return null, in which case no language is loaded here.
        LanguageTypeRoot? languageTypeRoot = xmlDataService.Deserialize<LanguageTypeRoot>(new Uri("avares://DALNERIX Scan Product Software/Assets/Languages/language.xml"));
        if (languageTypeRoot != null)
        {
            // If LanguageTypePropertys is null, nothing is added and the default below stays null.
            globalVariable.LanguageTypePropertys?.AddRange(languageTypeRoot.Propertys);
            // Exact name match. With no match the default is null, so the next line falls back to
            // the configured language name itself.
            globalVariable.LanguageTypeDefault = globalVariable.LanguageTypePropertys?.FirstOrDefault(w => w.Name == GlobalData.Config.Language);
            localizer.LoadLanguage(globalVariable.LanguageTypeDefault?.Name ?? GlobalData.Config.Language);
        }
        // The theme's colours and brushes, before the XAML that looks them up.
        Resources.MergedDictionaries.Add(CompiledAvaloniaXaml.AvaloniaResources.BuildBaseColors(null!));
        Resources.MergedDictionaries.Add(CompiledAvaloniaXaml.AvaloniaResources.BuildCustomValues(null!));
        AvaloniaXamlLoader.Load(this);
    }

    public override void OnFrameworkInitializationCompleted()
    {
        // Only a classic desktop lifetime gets a main window here; any other lifetime skips this
        // block.
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            var mainWindow = Host.Services.GetRequiredService<MainWindow>();
            // Both come from the container, so the window and view model are the registered
            // singletons.
            mainWindow.DataContext = Host.Services.GetRequiredService<MainWindowViewModel>();
            desktop.MainWindow = mainWindow;
        }

        base.OnFrameworkInitializationCompleted();
    }
}
