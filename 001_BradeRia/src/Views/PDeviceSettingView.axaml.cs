/*
 * Avalonia user control that loads its markup and, when unloaded, closes the scanner through the
 * ScannerSetting service resolved from the app host.
 */
using Avalonia.Controls;
using BradeRia.Helpers.ScannerSettings;
using Microsoft.Extensions.DependencyInjection;

namespace BradeRia.Views;

public partial class PDeviceSettingView : UserControl
{
    public PDeviceSettingView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 页面关闭
    /// </summary>
    protected override void OnUnloaded(Avalonia.Interactivity.RoutedEventArgs e)
    {
        // GetRequiredService throws if ScannerSetting is not registered, so unloading fails
        // instead of silently skipping the close.
        var scanner = App.Host.Services.GetRequiredService<ScannerSetting>();
        scanner.CloseScanner();

        base.OnUnloaded(e);
    }
}
