using System.Diagnostics;
using System.Threading.Tasks;

namespace BradeRia.Helpers
{
    public static class ExecApp
    {
        /// <summary>
        /// Starts a program and waits until it ends.
        /// </summary>
        public static async Task StartExecutAsync(string fileName, string arguments, bool useShellExecute, bool createNoWindow)
        {
            using var process = Process.Start(new ProcessStartInfo(fileName, arguments ?? "") { UseShellExecute = useShellExecute, CreateNoWindow = createNoWindow });
            if (process != null) await process.WaitForExitAsync();
        }

        /// <summary>
        /// Ends every process of that name.
        /// </summary>
        public static async Task StopExecutAsync(string processName)
        {
            foreach (var process in Process.GetProcessesByName(processName))
            {
                process.Kill(true);
                await process.WaitForExitAsync();
            }
        }
    }
}
