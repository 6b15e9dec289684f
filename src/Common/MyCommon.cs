/*
 * Turns run-at-login on or off for the current Windows user by writing or removing one named value
 * under the per-user Run registry key.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace WelroVel.Common
{
    class MyCommon
    {
        public const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        public const string RunValueName = "WelroVel";

        /// <summary>
        /// 设置或取消开机启动
        /// </summary>
        /// <param name="isStart"></param>
        public static void RegEditStart(bool isStart)
        {
            // CreateSubKey opens the key for writing and creates it if it is absent, so both
            // branches work even on a profile that has no Run key yet.
            using (RegistryKey run = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                if (isStart)
                {
                    // The executable path is quoted so the command still runs when the folder name
                    // contains spaces.
                    run.SetValue(RunValueName, "\"" + Application.ExecutablePath + "\"");
                }
                else
                {
                    // Passing false makes removal quiet when the value is already gone, so turning
                    // start-up off twice does not throw.
                    run.DeleteValue(RunValueName, false);
                }
            }
        }
    }
}
