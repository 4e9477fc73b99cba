/*
 * Removes an older installation that is recorded under a fixed uninstall key in the 32-bit view of
 * HKLM. When the first argument contains /Question, it only reports: it returns 1 if both the key
 * and the Program Files (x86) folder exist, and 0 otherwise. In every other case it deletes the
 * program folder, the common application data folder and then the key, and returns 0.
 */
using System;
using System.IO;

using Microsoft.Win32;


namespace RemoveOldVersion
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 0)
            {
                // Contains matches any first argument holding this text. Any other first argument
                // falls through to removal.
                if (args[0].Contains("/Question"))
                {
                    RegistryKey subKey2 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{41728F94-6203-4F39-AADA-A8C06E6CCA14}", true);

                    if (subKey2 != null)
                    {
                        if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\SELSALIO Software\\SELSALIO Control Center"))
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            RegistryKey subKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{41728F94-6203-4F39-AADA-A8C06E6CCA14}", true);

            if (subKey != null)
            {
                if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\SELSALIO Software\\SELSALIO Control Center"))
                {
                    Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\SELSALIO Software\\SELSALIO Control Center", true);
                }
                if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center"))
                {
                    Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center", true);
                }

                // The key is deleted through its parent. Because the folders are removed first, an
                // exception while deleting them leaves the key in place, so a later run still
                // finds it.
                subKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall", true);
                subKey.DeleteSubKeyTree("{41728F94-6203-4F39-AADA-A8C06E6CCA14}");
            }

            // This is also returned when no key was found, so the caller sees the same result
            // whether or not anything was removed.
            return 0;
        }
    }
}
