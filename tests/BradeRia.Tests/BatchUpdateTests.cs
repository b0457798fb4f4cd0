/*
 * Headless tests of the batch firmware update page against a simulated scanner SDK that is
 * configured through environment variables. WithEnv sets those variables around each test and
 * restores them afterwards. Rows reads the page's non-public row collection by reflection. The QZ
 * test opens the page from the main window, asks the SDK how many scanners it lists, starts a
 * flash and waits for every row to finish. The JZ test makes a poll fail, then checks the message
 * window, the row's state and its progress.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using BradeRia.Helpers.Extensions;
using BradeRia.Helpers.ScannerSettings;
using BradeRia.Models.BatchUpdateViewDto;
using BradeRia.ViewModels;
using BradeRia.Views;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

using static BradeRia.Tests.TestKit;

namespace BradeRia.Tests;

public class BatchUpdateTests
{
    // Runs with two scanners attached (if this is the process's first SDK call) and the given
    // name/value pairs set; restores the environment after.
    static void WithEnv(Action run, params string[] env)
    {
        // The device list comes first and the caller's pairs follow it. setenv runs in order with
        // overwrite set, so a later pair with the same name wins.
        env = ["SCANNER_SIM_DEVICES", "COM3,BR520012345678,V1.0441;COM4,00000098000123,V1.0452", .. env];
        // Old values are read before any setenv. A name that was unset comes back as null from
        // getenv, and it is removed with unsetenv rather than set to an empty string.
        var saved = env.Where((_, i) => i % 2 == 0).Select(n => (n, Marshal.PtrToStringUTF8(getenv(n)))).ToList();
        for (var i = 0; i < env.Length; i += 2) setenv(env[i], env[i + 1], 1);
        try { run(); }
        finally { foreach (var (n, v) in saved) if (v is null) unsetenv(n); else setenv(n, v, 1); }
    }

    /// <summary>
    /// The property is read by reflection with NonPublic and Instance because UpdateItems is not
    /// public. If it is renamed, GetProperty returns null and the call fails with a
    /// NullReferenceException.
    /// </summary>
    static ObservableCollection<UpdateItem> Rows(PBatchUpdateNewViewModel vm) =>
        (ObservableCollection<UpdateItem>)typeof(PBatchUpdateNewViewModel).GetProperty("UpdateItems",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!.GetValue(vm)!;

    // The home page's batch button opens the page; QZ flashes every attached scanner, one row each.
    [AvaloniaFact]
    public void QzRouteRunsARowPerScannerTo100() => WithEnv(() =>
    {
        var window = AppTests.ShowMainWindow();
        var main = (MainWindowViewModel)window.DataContext!;
        var vm = App.Host.Services.GetRequiredService<PBatchUpdateNewViewModel>();
        var firmware = Path.GetTempFileName();
        try
        {
            main.BtnBatchUpdateNewCommand.Execute(null);
            Dispatcher.UIThread.RunJobs();
            Assert.Single(window.GetLogicalDescendants().OfType<PBatchUpdateNewView>());
            // The scanners the SDK lists: two, unless an earlier test already started it with its own.
            var buffer = new byte[1024];
            var length = 0;
            // The SDK writes its scanner list into buffer and the byte count into length. Entries
            // are separated by '||', so the row count is compared with what the SDK reports rather
            // than with the two devices set above.
            App.Host.Services.GetRequiredService<ScannerSetting>().GetSerialPortDevice(buffer.Length, buffer, ref length);
            var scanners = System.Text.Encoding.ASCII.GetString(buffer, 0, length).Split("||", StringSplitOptions.RemoveEmptyEntries).Length;
            vm.ShowSelectFilePath = firmware;
            vm.StartButtonClickedCommand.Execute(null);
            // Waits until the run has cleared ShowSelectFilePath and every row reports Completed.
            Until(() => vm.ShowSelectFilePath is null && Rows(vm).All(r => r.Completed));
            Assert.Equal(scanners, Rows(vm).Count);
            Assert.All(Rows(vm), r => Assert.Equal(100, r.Progress));
            // Distinct serial numbers show that each scanner got its own row, rather than one
            // scanner being repeated.
            Assert.Equal(scanners, Rows(vm).Select(r => r.ProductSN).Distinct().Count());
        }
        finally
        {
            File.Delete(firmware);
            main.BtnPreviousCommand.Execute(null);
        }
    }, "SCANNER_SIM_STEP_MS", "0");

    // A JZ poll that returns an error status ends the loop, shows that status's message and fails the row.
    [AvaloniaFact]
    public void JzRouteStopsOnAnErrorStatus() => WithEnv(() =>
    {
        var window = AppTests.ShowMainWindow();
        var vm = App.Host.Services.GetRequiredService<PBatchUpdateNewViewModel>();
        var firmware = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ingenic");
        File.WriteAllText(firmware, "");
        try
        {
            vm.ShowSelectFilePathJZ = firmware;
            vm.StartButtonClickedJZCommand.Execute(null);
            // The error surfaces as a window owned by the main window. Its texts must hold the
            // localized message for the status set in SCANNER_SIM_JZ_FAIL.
            Until(() => window.OwnedWindows.Count > 0);
            var box = Assert.Single(window.OwnedWindows);
            Assert.Contains("ID_DEVICE_DISCONNECTED".GetLanguage(vm.GlobalVariable), string.Join("|",
                box.GetLogicalDescendants().OfType<TextBlock>().Select(t => t.Text)));
            box.Close();
            Until(() => vm.ShowSelectFilePathJZ is null);
            Assert.False(vm.CurrentItemJZ.Completed);
            // Progress stays where it was when the failing poll ended the loop, 50 here, and the
            // row is not marked Completed.
            Assert.Equal(50, vm.CurrentItemJZ.Progress);
        }
        finally
        {
            File.Delete(firmware);
        }
    }, "SCANNER_SIM_JZ_FAIL", "-105");
}
