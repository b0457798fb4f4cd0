/*
 * Tray icon commands for a classic desktop app: a click restores the main window from minimized,
 * shows it and brings it forward, and Exit asks the app lifetime to shut down.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Media;
using CommunityToolkit.Mvvm.Input;

namespace BradeRia.ViewModels
{
    public partial class ApplicationViewModel : ViewModelBase
    {
        [RelayCommand]
        private static void TrayIconClicked()
        {
            // The cast throws for any lifetime other than a classic desktop one.
            var desktop = (IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime;
            var mainWindow = desktop.MainWindow;
            mainWindow.WindowState = WindowState.Normal;
            mainWindow.Show();
            mainWindow.Activate();
        }
        [RelayCommand]
        private static void Exit()
        {
            var desktop = (IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime;
            desktop.TryShutdown();
        }
    }
}
