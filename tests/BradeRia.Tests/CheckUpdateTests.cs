using System.Diagnostics;
using Avalonia.Headless.XUnit;
using BradeRia.Helpers;
using BradeRia.Models.BaseConfigs;
using BradeRia.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

using static BradeRia.Tests.TestKit;

namespace BradeRia.Tests;

public class CheckUpdateTests
{
    // Starts the update-server stand-in on a free port and points the program's setting at it.
    private static Process StartServer(string version, string package)
    {
        var dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "stubs/update-server/update_server.py"))) dir = Path.GetDirectoryName(dir);
        var server = Process.Start(new ProcessStartInfo("python3", ["-u", Path.Combine(dir, "stubs/update-server/update_server.py"), "--quiet", "--version", version, "--note", "Fixes", "--package", package]) { RedirectStandardOutput = true });
        // The '-u' flag keeps Python's output unbuffered, so this first line arrives at once. Its
        // second space-separated word is taken as the server's base address.
        GlobalData.Config.UpdateServer = server.StandardOutput.ReadLine().Split(' ')[1] + "/api/upgrade.download/appSoftwareDownload";
        return server;
    }

    [AvaloniaFact]
    public async Task NewerVersionIsDownloadedByteForByteAndInstalledInPlaceOfTheProgram()
    {
        // Stands for the running program: a shell under the program's name, with a child of its own.
        // The child, like the package, writes its marker once the program is gone.
        var package = Path.GetTempFileName();
        var marker = package + ".installed";
        var program = Path.Combine(Directory.CreateTempSubdirectory().FullName, GlobalData.ApplicationName);
        File.Copy("/bin/sh", program);
        // $$ sits inside double quotes, so the outer shell expands it to its own PID. The
        // backgrounded child therefore polls the outer shell with kill -0 and writes marker.child
        // only after that shell is gone, while the outer shell just waits.
        using var running = Process.Start(program, ["-c", $"sh -c \"while kill -0 $$; do sleep 0.1; done 2>/dev/null; echo alive > '{marker}.child'\" & wait"]);
        // The copy of /bin/sh carries GlobalData.ApplicationName, so it is found by name; exactly
        // one such process must be running.
        Until(() => Process.GetProcessesByName(GlobalData.ApplicationName).Length == 1);
        File.WriteAllText(package, $"#!/bin/sh\nwhile kill -0 {running.Id}; do sleep 0.1; done 2>/dev/null\necho installed > '{marker}'\n");
        using var server = StartServer("V9.9.9", package);
        try
        {
            var vm = App.Host.Services.GetRequiredService<PCheckUpdateViewModel>();
            // The download's expected path is DownloadDirect plus the application name, the
            // version and '.exe'. It is deleted first so that a file left by an earlier run cannot
            // pass the byte comparison.
            var saved = Path.Combine(App.Host.Services.GetRequiredService<DownloadConfig>().DownloadDirect, GlobalData.ApplicationName + " V9.9.9.exe");
            File.Delete(saved);
            // The first run checks the server, giving NEWVERSION and the note 'Fixes' passed to
            // the server. The second run downloads the package, and the third installs it.
            await vm.UpgradeNowCommand.ExecuteAsync(null);
            Assert.Equal(UpdateButtomState.NEWVERSION, vm.UpdateButtom);
            Assert.Equal("Fixes", vm.UpdateContext);
            await vm.UpgradeNowCommand.ExecuteAsync(null);
            Assert.Equal(UpdateButtomState.INSTALL, vm.UpdateButtom);
            Assert.Equal(File.ReadAllBytes(package), File.ReadAllBytes(saved));

            // Install now starts the package and ends the program alone: the package outlives it.
            await vm.UpgradeNowCommand.ExecuteAsync(null);
            Assert.True(running.HasExited);
            Until(() => File.Exists(marker) && File.Exists(marker + ".child"));
        }
        finally
        {
            server.Kill();
            running.Kill();
            GlobalData.Config.UpdateServer = null;
        }
    }

    // A download the server refuses, or a server that is gone, says so and leaves the download on offer.
    [AvaloniaFact]
    public async Task AFailedDownloadSaysSoAndCanBeTriedAgain()
    {
        var window = AppTests.ShowMainWindow();
        var package = Path.GetTempFileName();
        using var server = StartServer("V9.9.9", package);
        try
        {
            var vm = App.Host.Services.GetRequiredService<PCheckUpdateViewModel>();
            File.Delete(Path.Combine(App.Host.Services.GetRequiredService<DownloadConfig>().DownloadDirect, GlobalData.ApplicationName + " V9.9.9.exe"));
            await vm.UpgradeNowCommand.ExecuteAsync(null);
            // Deleting the package after the first check makes the next download fail on a live
            // server. On the second pass the server process itself is killed.
            File.Delete(package);
            foreach (var serverGone in new[] { false, true })
            {
                if (serverGone)
                {
                    server.Kill();
                    server.WaitForExit();
                }
                // The click is not awaited at once, because it blocks on the error window. Closing
                // that window lets it finish, with the button back at NEWVERSION.
                var click = vm.UpgradeNowCommand.ExecuteAsync(null);
                Until(() => window.OwnedWindows.Count > 0);
                window.OwnedWindows[0].Close();
                await click;
                Assert.Equal(UpdateButtomState.NEWVERSION, vm.UpdateButtom);
            }
        }
        finally
        {
            server.Kill();
            GlobalData.Config.UpdateServer = null;
        }
    }

    [AvaloniaFact]
    public async Task SameVersionOffersNothingNewer()
    {
        // Offers the running version, GlobalData.Config.Version with a 'V' prefix, so the check
        // finds nothing newer and the button stays at None.
        using var server = StartServer("V" + GlobalData.Config.Version, Path.GetTempFileName());
        try
        {
            var vm = App.Host.Services.GetRequiredService<PCheckUpdateViewModel>();
            await vm.UpgradeNowCommand.ExecuteAsync(null);
            Assert.Equal(UpdateButtomState.None, vm.UpdateButtom);
        }
        finally
        {
            server.Kill();
            GlobalData.Config.UpdateServer = null;
        }
    }
}
