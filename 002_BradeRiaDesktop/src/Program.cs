using Avalonia;
using Avalonia.ReactiveUI;
using System;
using BradeRia.Helpers.Attributes;
using Avalonia.Media;
using System.Reflection;

namespace BradeRia.Desktop
{
    class Program
    {
        // Initialization code. Don't use any Avalonia, third-party APIs or any
        // SynchronizationContext-reliant code before AppMain is called: things aren't initialized
        // yet and stuff might break.
        [STAThread]
        public static void Main(string[] args) => BuildAvaloniaApp()
            .StartWithClassicDesktopLifetime(args);

        // Avalonia configuration, don't remove; also used by visual designer.
        public static AppBuilder BuildAvaloniaApp()
        {
            var fontOption = new FontManagerOptions();
            // Only Linux and macOS get a default family; on Windows DefaultFamilyName stays unset,
            // so the platform's own default font is used.
            if (OperatingSystem.IsLinux())
            {
                // The font is loaded from an embedded avares resource, so the assembly name and
                // path in this URI must match the bundled asset exactly.
                fontOption.DefaultFamilyName = "avares://DALNERIX Scan Product Software/Assets/Fonts/chinese.msyh.ttf#Droid Sans Fallback";
            }
            else if (OperatingSystem.IsMacOS())
            {
                fontOption.DefaultFamilyName = "avares://DALNERIX Scan Product Software/Assets/Fonts/chinese.msyh.ttf#Droid Sans Fallback";
            }

            // Taken from the entry assembly, which the project file names "Scanner Set".
            var appName = Assembly.GetEntryAssembly().GetName().Name;
            return AppBuilder.Configure<App>()
                .UsePlatformDetect()
                .WithInterFont()
                .LogToTrace()
                .UseReactiveUI()
                .AddApplicationName(appName)
                .With(fontOption);
        }
    }
}
