/*
 * Locates an executable under the 32-bit Program Files folder and invokes the shell verb whose
 * caption matches the taskbar unpin text for the current UI language. Main builds the path, and
 * PinUnpinTaskBar asks the Shell.Application COM object for the file's verbs and runs each match;
 * any exception, including a missing file, is swallowed in Main.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace UnPinLGControlCenter
{
    /// <summary>
    /// https://stackoverflow.com/questions/17488360/pin-any-application-to-task-bar-from-service
    /// </summary>
    internal class Program
    {
        // https://stackoverflow.com/questions/1014084/how-can-i-call-a-function-from-currently-running-exe-in-another-c-sharp-exe
        private static void Main(string[] args)
        {
            // Failures end the program silently with a normal exit.
            try
            {
                // 항상 x86 에서 실행함으로 x86 폴더로 고정
                PinUnpinTaskBar(ProgramFilesx86() + @"\SELSALIO Software\SELSALIO Control Center\SELSALIO Control Center.exe");
            }
            catch (Exception)
            {
            }
        }

        // https://stackoverflow.com/questions/336633/how-to-detect-windows-64-bit-platform-with-net
        private static string ProgramFilesx86()
        {
            // An 8-byte IntPtr means a 64-bit process, and PROCESSOR_ARCHITEW6432 is set only for
            // a 32-bit process under WOW64; either way Windows is 64-bit and the 32-bit folder is
            // ProgramFiles(x86), while on 32-bit Windows plain ProgramFiles is that folder.
            if ((8 == IntPtr.Size) 
                || (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }

            return Environment.GetEnvironmentVariable("ProgramFiles");
        }

        private static void PinUnpinTaskBar(string filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException(filePath); // error code 0x80070002
            }

            // The shell object is dynamic, so NameSpace is resolved at run time and its result is
            // cast to the Folder interface.
            dynamic sh = Activator.CreateInstance(Type.GetTypeFromProgID("Shell.Application"));
            string path = Path.GetDirectoryName(filePath);
            string fileName = Path.GetFileName(filePath);
            Shell32.Folder objFolder = sh.NameSpace(path);

            Shell32.FolderItem folderItem = objFolder.ParseName(fileName);
            Shell32.FolderItemVerbs verbs = folderItem.Verbs();

            string unpinTitle = "000000000000000000";

            // Only the UI culture name is checked; an unlisted Windows display language picks
            // no title.
            if (Thread.CurrentThread.CurrentUICulture.ToString().Contains("ko-KR"))
            {
                unpinTitle = "작업 표시줄에서 제거";
            }
            else if (Thread.CurrentThread.CurrentUICulture.ToString().Contains("en-US"))
            {
                unpinTitle = "unpin from taskbar";
            }
            else if (Thread.CurrentThread.CurrentUICulture.ToString().Contains("pt-BR"))
            {
                unpinTitle = "desafixar da barra de tarefas";
            }
            else if (Thread.CurrentThread.CurrentUICulture.ToString().Contains("ar-SA"))
            {
                unpinTitle = "إزالة التثبيت من شريط المهام";
            }

            Trace.WriteLine(Thread.CurrentThread.CurrentCulture.ToString());
            
            for (int i = 0; i < verbs.Count; i++)
            {
                Shell32.FolderItemVerb verb = verbs.Item(i);
                // Dropping & accelerator markers and lowering case lets the lowercase titles above
                // match, e.g. "Unpin from tas&kbar" becomes "unpin from taskbar".
                string verbName = verb.Name.Replace("&", string.Empty).ToLower();

                Trace.WriteLine(verbName);
                Trace.WriteLine(unpinTitle);

                // Contains tolerates extra text around the caption, and every matching verb is
                // invoked.
                if (verbName.Contains(unpinTitle))
                {
                    verb.DoIt();
                }
            }

            sh = null;
        }
    }
}
