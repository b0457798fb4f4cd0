using System.Reactive.Disposables;
using System.Reflection;
using System.Runtime.InteropServices;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless;
using Avalonia.Media;
using Avalonia.Platform.Storage;
using Avalonia.ReactiveUI;
using Avalonia.Threading;
using BradeRia.Helpers.Attributes;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

[assembly: Avalonia.Headless.AvaloniaTestApplication(typeof(BradeRia.Tests.TestApp))]
// One App per process, as the program has: its Host, log4net repositories and SDK state are process-wide.
[assembly: Avalonia.Headless.AvaloniaTestIsolation(Avalonia.Headless.AvaloniaTestIsolationLevel.PerAssembly)]

namespace BradeRia.Tests;

/// <summary>
/// The program's own App, started headless the way Program.cs starts it.
/// </summary>
public static class TestApp
{
    // Two scanners attached for every test: the SDK stand-in reads this at the process's first SDK call.
    static TestApp() => TestKit.setenv("SCANNER_SIM_DEVICES", "COM3,BR520012345678,V1.0441;COM4,00000098000123,V1.0452", 0);

    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>()
        .UseSkia()
        .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false })
        .UseReactiveUI()
        .AddApplicationName("Scanner Set")
        .With(new FontManagerOptions { DefaultFamilyName = "avares://DALNERIX Scan Product Software/Assets/Fonts/chinese.msyh.ttf#Droid Sans Fallback" });
}

/// <summary>
/// What the tests share: services, waiting on the dispatcher, the SDK stand-in's environment and
/// the file dialogs.
/// </summary>
public static class TestKit
{
    public static T Get<T>() => App.Host.Services.GetRequiredService<T>();

    // Runs the dispatcher until done holds: the view models post back from timers and other threads.
    public static void Until(Func<bool> done)
    {
        for (var end = DateTime.Now.AddSeconds(60); !done() && DateTime.Now < end; Thread.Sleep(10))
            Dispatcher.UIThread.RunJobs();
        Assert.True(done());
    }

    // The SDK stand-in reads its settings with getenv, which Environment.SetEnvironmentVariable
    // does not reach on Linux: SCANNER_SIM_DEVICES once, at the process's first SDK call;
    // SCANNER_SIM_STEP_MS at each QZ start; SCANNER_SIM_JZ_FAIL at each JZ poll.
    [DllImport("libc")] public static extern IntPtr getenv(string name);
    [DllImport("libc")] public static extern int setenv(string name, string value, int overwrite);
    [DllImport("libc")] public static extern int unsetenv(string name);
}

/// <summary>
/// The desktop's file dialogs, which the headless platform lacks: Use puts a desktop lifetime and
/// the window's dialogs in place behind Avalonia's back; every save and open answers with Path
/// (null: the user cancels).
/// </summary>
public class FileDialog : DispatchProxy
{
    public static string Path;

    private static readonly FieldInfo Lifetime = typeof(Application).GetField("_applicationLifetime", BindingFlags.NonPublic | BindingFlags.Instance);
    private static readonly FieldInfo Dialogs = typeof(TopLevel).GetField("_storageProvider", BindingFlags.NonPublic | BindingFlags.Instance);

    public static IDisposable Use(Window window)
    {
        var lifetime = Application.Current.ApplicationLifetime;
        Lifetime.SetValue(Application.Current, new ClassicDesktopStyleApplicationLifetime { MainWindow = window });
        Dialogs.SetValue(window, Create<IStorageProvider, FileDialog>());
        return Disposable.Create(() =>
        {
            Dialogs.SetValue(window, null);
            Lifetime.SetValue(Application.Current, lifetime);
        });
    }

    protected override object Invoke(MethodInfo method, object[] args) => method.Name switch
    {
        nameof(IStorageProvider.SaveFilePickerAsync) => Task.FromResult(Path == null ? null : Create<IStorageFile, FileDialog>()),
        nameof(IStorageProvider.OpenFilePickerAsync) => Task.FromResult<IReadOnlyList<IStorageFile>>(Path == null ? [] : [Create<IStorageFile, FileDialog>()]),
        "get_Path" => new Uri(Path),
        nameof(IStorageFile.OpenReadAsync) => Task.FromResult<Stream>(File.OpenRead(Path)),
        _ => null
    };
}
