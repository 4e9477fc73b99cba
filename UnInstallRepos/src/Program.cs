/*
 * Deletes one fixed folder and everything in it under the machine-wide application data directory,
 * if it exists. Any failure is only traced, so the program ends normally.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace UnInstallRepos
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            var folderName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
               "\\SELSALIO Software\\SELSALIO Control Center";
            if (!Directory.Exists(folderName))
                return;
            try
            {
                // Passing true deletes subfolders and files too; a non-empty folder would
                // otherwise throw.
                Directory.Delete(folderName, true);
            }
            catch (Exception ex)
            {
                // The exception goes to the trace listeners and is not rethrown.
                Trace.WriteLine("UninstallRepos ex : " + ex.ToString());
            }
        }
    }
}
