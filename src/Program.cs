/*
 * Adds or removes a per-user Windows Run registry entry so the named executable starts at logon;
 * the name and a true/false flag come from the command line, and the exit code reports success.
 */
using System;
using Microsoft.Win32;
namespace Caltatix.StartupManager
{
    class Program
    {
        static int Main(string[] args)
        {
            // Both arguments are required and are not guarded, so missing ones or a flag other
            // than true/false ends with an exception.
            string appName = args[0];
            bool isStartup = bool.Parse(args[1]);

            if (SetStartupStatus(appName, isStartup))
            {
                return 0; // 成功
            }
            else
            {
                return 1; // 失败
            }
        }

        static bool SetStartupStatus(string appName, bool isStartup)
        {
            try
            {
                RegistryKey rk = Registry.CurrentUser;
                RegistryKey rkrun = rk.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");

                if (isStartup)
                {
                    // The path is this program's own folder plus the name, so the target must sit
                    // beside it.
                    string exePath = AppDomain.CurrentDomain.BaseDirectory + appName;
                    // The quotes keep a path with spaces as one command.
                    rkrun.SetValue(appName, "\"" + exePath + "\"");
                }
                else
                {
                    // Passing false means a missing entry is not an error.
                    rkrun.DeleteValue(appName, false);
                }

                rkrun.Close();
                rk.Close();
            }
            catch (Exception)//写入失败
            {
                return false;
            }
            return true;
        }
    }
}
