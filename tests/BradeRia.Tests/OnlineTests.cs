/*
 * Checks the online-device page, the scanner settings write and read path, and the command page
 * against the scanners that TestApp lists in the environment. Each test gets its services from the
 * App host through TestKit.Get. Because view models post work back to the UI dispatcher, the tests
 * wait with Until rather than await. State that outlives a test, such as written settings, the
 * command log variable, the history and the shown page, is reset in finally blocks, because one
 * App serves the whole assembly.
 */
using System.Runtime.InteropServices;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using BradeRia.Helpers;
using BradeRia.Helpers.ScannerSettings;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using BradeRia.ViewModels;
using BradeRia.Views;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

using static BradeRia.Tests.TestKit;

namespace BradeRia.Tests;

public class OnlineTests
{
    // The online page lists each attached scanner once with its catalogue model, also after Refresh.
    [AvaloniaFact]
    public void OnlinePageListsEachScannerOnceAfterRefresh()
    {
        // GetOnlineDevice is the reference list that the page must match, in the same order.
        var expected = Get<ScannerHelper>().GetOnlineDevice();
        Assert.Contains(expected, d => d.SN == "BR520012345678" && d.Name == "BR5200" && d.COM == "COM3" && d.Version == "V1.0441");
        Assert.All(expected.Where(d => d.SN.StartsWith("00000098")), d => Assert.Equal("EL3000", d.Name));
        var vm = Get<POnlineDeviceViewModel>();
        // The sync test cannot await, so the task is polled with Until, which also runs the
        // dispatcher jobs its continuations need.
        Until(() => vm.RefreshEnabled);
        var refresh = vm.InitMenuCommand.ExecuteAsync(null);
        Until(() => refresh.IsCompleted);
        // Comparing ordered sequences, not sets, fails if any scanner appears twice after the
        // refresh.
        Assert.Equal(expected.Select(d => d.SN), vm.FirstLevelMenus.Select(d => d.SN));
        // CurrentCommandSettings holds one entry per listed device, in the same order, with the
        // model name as DeviceType.
        Assert.Equal(expected.Select(d => d.Name), vm.CurrentCommandSettings.Select(s => s.DeviceType));
    }

    // Values written with ScannerInvoke read back through GetAllScannerSetting, above one byte too.
    [AvaloniaFact]
    public void SettingWrittenWithScannerInvokeReadsBack()
    {
        var helper = Get<ScannerHelper>();
        var scanner = Get<ScannerSetting>();
        // These mix a typed value above 255, two switches and a list option.
        var names = new[] { "_KBWDLY", "_128FNC1", "_MSICDA", "_QRCMINV" };
        // Opens the scanner on serial port 3 at 9600 baud, writes names[i] with values[i] and
        // closes it, so values must have one entry per name.
        void Write(params string[] values)
        {
            // OpenScanner must return 0 before any write is tried.
            Assert.Equal(0, scanner.OpenScanner("protocol=virtual serial port,model=BR5200,serialport=3,baudrate=9600"));
            for (var i = 0; i < names.Length; i++)
                Assert.Equal((int)ScannerHelper.ScannerResult.ACK, helper.ScannerInvoke(new CommandItem { Name = names[i], Value = values[i] }));
            scanner.CloseScanner();
        }
        Write("300", "True", "1", "True");
        // The finally block writes 0 and False back even when the read-back assertion fails.
        try
        {
            // The scanner is closed before this call, so the read opens its own connection by
            // model and port name.
            var read = helper.GetAllScannerSetting("BR5200", "COM3");
            Until(() => read.IsCompleted);
            // Single also fails if the read-back lists a name twice or not at all.
            Assert.Equal(["300", "True", "1", "True"], names.Select(n => read.Result.Items.Single(i => i.Name == n).Value));
        }
        finally { Write("0", "False", "0", "False"); }
    }

    // The command page sends the typed text to the scanner on the chosen port and keeps the newest on top.
    [AvaloniaFact]
    public void CommandPageSendsToTheChosenPortAndKeepsHistory()
    {
        // The variable is set with setenv so that the native getenv sees the log path.
        var log = Path.GetTempFileName();
        setenv("SCANNER_SIM_CMDLOG", log, 1);
        var window = AppTests.ShowMainWindow();
        var main = (MainWindowViewModel)window.DataContext!;
        var vm = Get<PCmdViewModel>();
        try
        {
            // This switches the shown page to the command view, and RunJobs lets that view join
            // the logical tree before its combo boxes are searched.
            main.BtnCmdCommand.Execute(null);
            Dispatcher.UIThread.RunJobs();
            // The boxes are taken by position: port, baud rate, then stop bits.
            var boxes = window.GetLogicalDescendants().OfType<PCmdView>().Single().GetLogicalDescendants().OfType<ComboBox>().ToList();
            boxes[0].SelectedItem = boxes[0].Items.Cast<COM>().Single(c => c.Text == "COM3");
            boxes[1].SelectedItem = boxes[1].Items.Cast<BaudRate>().Single(b => b.Text == "9600");
            boxes[2].SelectedItem = boxes[2].Items.Cast<StopBit>().Single(s => s.Text == "1");
            foreach (var cmd in new[] { "$$$$#99900116;", "DBGVER" })
            {
                vm.PortCmdText = cmd;
                vm.PortSendCmdCommand.Execute(null);
            }
            // Each send clears the input text.
            Assert.Null(vm.PortCmdText);
            // Each sent command goes on top of the history with a newline, so the last one comes
            // first, and StartsWith allows older entries below it.
            Assert.StartsWith("DBGVER\n$$$$#99900116;\n", vm.ComdRecoding);
            // One log line per send: the port, a tab, then the command text.
            Assert.Equal(["COM3\t$$$$#99900116;", "COM3\tDBGVER"], File.ReadAllLines(log));
        }
        finally
        {
            unsetenv("SCANNER_SIM_CMDLOG");
            File.Delete(log);
            // The history and the shown page are reset because the window and view model are
            // shared with later tests.
            vm.ComdRecoding = null;
            main.BtnPreviousCommand.Execute(null);
        }
    }
}
