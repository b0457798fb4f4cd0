using Avalonia;
using Avalonia.Headless;
using Avalonia.Media;
using Avalonia.ReactiveUI;
using BradeRia.Helpers.Attributes;

[assembly: Avalonia.Headless.AvaloniaTestApplication(typeof(BradeRia.Tests.TestApp))]
// One App per process, as the program has: its Host, log4net repositories and SDK state are process-wide.
[assembly: Avalonia.Headless.AvaloniaTestIsolation(Avalonia.Headless.AvaloniaTestIsolationLevel.PerAssembly)]

namespace BradeRia.Tests;

/// <summary>
/// The program's own App, started headless the way Program.cs starts it.
/// </summary>
public static class TestApp
{
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>()
        .UseSkia()
        .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false })
        .UseReactiveUI()
        .AddApplicationName("Scanner Set")
        .With(new FontManagerOptions { DefaultFamilyName = "avares://DALNERIX Scan Product Software/Assets/Fonts/chinese.msyh.ttf#Droid Sans Fallback" });
}
