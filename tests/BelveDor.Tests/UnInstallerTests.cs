/*
 * Runs the uninstaller's entry point with a stubs directory at the front of PATH, so the stub
 * msiexec is found before the system one. The stub is expected to write its arguments to the file
 * named by MSIEXEC_REPORT. The test waits for that file and compares its text with the install
 * switch and product code.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace BelveDor.Tests
{
    public class UnInstallerTests
    {
        [Fact]
        public void MainStartsMsiExecWithTheProductCode()
        {
            string report = Path.Combine(Path.GetTempPath(), "msiexec-" + Guid.NewGuid().ToString("N") + ".txt");
            // The stubs directory is five levels above the test build output.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            string oldPath = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + oldPath);
            Environment.SetEnvironmentVariable("MSIEXEC_REPORT", report);
            try
            {
                // The assembly is loaded by name and Main gets an empty argument array.
                System.Reflection.Assembly.Load("UnInstallerTDSMAN").EntryPoint.Invoke(null, new object[] { new string[0] });
                // The file appears only after the stub runs, so the test polls 100 times at 100
                // ms, about 10 seconds, before reading it.
                for (int i = 0; i < 100 && !File.Exists(report); i++) Thread.Sleep(100);
                Assert.Equal("/I{2150FF88-638D-4B74-97B2-B4DC9D6453E9}", File.ReadAllText(report).Trim());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", oldPath);
                // File.Delete does not throw when the file was never written.
                File.Delete(report);
            }
        }
    }
}
