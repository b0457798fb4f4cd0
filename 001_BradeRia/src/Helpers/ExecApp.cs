using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace BradeRia.Helpers
{
    public static class ExecApp
    {
        /// <summary>
        /// Starts a program (made executable first where the system asks for it) and waits until it ends.
        /// </summary>
        public static async Task StartExecutAsync(string fileName, string arguments, bool useShellExecute, bool createNoWindow)
        {
            if (!OperatingSystem.IsWindows())
                File.SetUnixFileMode(fileName, File.GetUnixFileMode(fileName) | UnixFileMode.UserExecute);
            using var process = Process.Start(new ProcessStartInfo(fileName, arguments ?? "") { UseShellExecute = useShellExecute, CreateNoWindow = createNoWindow });
            if (process != null) await process.WaitForExitAsync();
        }

        /// <summary>
        /// Ends every process of that name, each alone: a program it started goes on running.
        /// </summary>
        public static async Task StopExecutAsync(string processName)
        {
            foreach (var process in Process.GetProcessesByName(processName))
            {
                process.Kill();
                await process.WaitForExitAsync();
            }
        }
    }
}
