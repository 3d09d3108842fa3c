/*
 * Starts Windows Installer (MsiExec.exe) with the /I option on a fixed product code, then returns
 * without waiting.
 */
using System.Diagnostics;

namespace UnInstallerTDSMAN
{
    class Program
    {
        #region Methods

        #region Static Methods

        #region Main

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {

            Process myprocess = new Process();
            myprocess.StartInfo.FileName = "MsiExec.exe";
            // /I followed by a braced GUID has Windows Installer act on that product code instead
            // of an .msi file path.
            myprocess.StartInfo.Arguments = "/I{2150FF88-638D-4B74-97B2-B4DC9D6453E9}";
            myprocess.StartInfo.UseShellExecute = false;

            // The exit code is never checked.
            myprocess.Start();
        }

        #endregion

        #endregion

        #endregion
    }
}
