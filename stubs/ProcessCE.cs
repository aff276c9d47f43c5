// Stand-in for Terranova.API's ProcessCE, the Windows CE process library the phone build links
// against. Only the member the program calls: IsRunning, answered from this machine's processes.
using System;
using System.Diagnostics;

namespace Terranova.API
{
    public class ProcessCE
    {
        /// <summary>
        /// True while a process runs from the executable at that device path (backslashes map to
        /// slashes, as MONO_IOMAP maps them).
        /// </summary>
        public static bool IsRunning(string path)
        {
            string file = path.Replace('\\', '/');
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    if (string.Equals(process.MainModule.FileName, file, StringComparison.OrdinalIgnoreCase))
                    { return true; }
                }
                catch
                { }
            }
            return false;
        }
    }
}
