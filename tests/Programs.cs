/*
 * Holds the helper that runs a suite program inside the test process, and the installer tests
 * built on it. Run loads the named assembly, invokes its entry point with the arguments as one
 * string array and turns the return value into an exit code. A Main declared void therefore counts
 * as 0. The assembly attribute turns off parallel test runs, since the tests share registry keys,
 * folders and data files.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Runs a console program's own Main as its user starts it (the run has MONO_IOMAP=all and a
    // temporary MONO_REGISTRY_PATH, see README).
    public static class Programs
    {
        public static int Run(string assembly, params string[] args)
        {
            // The arguments go in as a single string[] wrapped in an object[], matching
            // Main(string[] args); a Main without parameters would make Invoke throw a parameter
            // count error.
            var result = Assembly.Load(assembly).EntryPoint.Invoke(null, new object[] { args });
            // A void Main returns null, which becomes 0; a Main that throws surfaces as a
            // TargetInvocationException, not as an exit code.
            return result is int ? (int)result : 0;
        }
    }

    public class InstallerTests
    {
        const string UninstallKey = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
        const string OldVersion = "{41728F94-6203-4F39-AADA-A8C06E6CCA14}";
        static readonly string ProgramFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\SELSALIO Software\\SELSALIO Control Center";
        static readonly string DataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SELSALIO Software\\SELSALIO Control Center";

        [Fact]
        public void RemoveOldVersion_AnswersQuestionThenRemovesFoldersAndKey()
        {
            // With no uninstall key /Question answers 0, and the key alone still gives 0; only
            // with both folders created as well does it answer 1.
            Assert.Equal(0, Programs.Run("RemoveOldVersion", "/Question"));
            Registry.LocalMachine.CreateSubKey(UninstallKey + "\\" + OldVersion).Close();
            Assert.Equal(0, Programs.Run("RemoveOldVersion", "/Question"));
            Directory.CreateDirectory(ProgramFolder);
            Directory.CreateDirectory(DataFolder);
            try
            {
                Assert.Equal(1, Programs.Run("RemoveOldVersion", "/Question"));

                // Without /Question the program removes both folders and the uninstall key, after
                // which the question answers 0 again.
                Assert.Equal(0, Programs.Run("RemoveOldVersion"));
                Assert.False(Directory.Exists(ProgramFolder));
                Assert.False(Directory.Exists(DataFolder));
                Assert.Null(Registry.LocalMachine.OpenSubKey(UninstallKey + "\\" + OldVersion));
                Assert.Equal(0, Programs.Run("RemoveOldVersion", "/Question"));
            }
            finally
            {
                // Runs even if the removal stopped halfway, so no key or folder is left for the
                // next test.
                Registry.LocalMachine.DeleteSubKeyTree(UninstallKey + "\\" + OldVersion, false);
                if (Directory.Exists(ProgramFolder)) Directory.Delete(ProgramFolder, true);
                if (Directory.Exists(DataFolder)) Directory.Delete(DataFolder, true);
            }
        }

        [Fact]
        public void UnInstallRepos_DeletesDataFolder()
        {
            // A nested file checks that the folder is removed recursively, contents and all.
            Directory.CreateDirectory(DataFolder + "\\Logs");
            File.WriteAllText(DataFolder + "\\Logs\\log.txt", "x");
            try
            {
                Programs.Run("UnInstallRepos");
                Assert.False(Directory.Exists(DataFolder));
                // A second run, with the folder already gone, must not throw.
                Programs.Run("UnInstallRepos");
            }
            finally
            {
                if (Directory.Exists(DataFolder)) Directory.Delete(DataFolder, true);
            }
        }
    }
}
