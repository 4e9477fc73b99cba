using System.Management.Automation;

namespace CalreVia {
    /// <summary>
    /// Removes the package for the current user, then its provisioned copy so new accounts never
    /// receive it.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Report(PowerShell.Create().AddScript("get-AppxPackage LGElectronics.LGControlCenter | Remove-AppxPackage"));

            // Provisioned removal needs -Online and elevation; Invoke does not throw on cmdlet
            // errors, so they are read from the error stream and reported.
            Report(PowerShell.Create().AddScript("Get-AppxProvisionedPackage -Online | where DisplayName -Match LGElectronics.LGControlCenter | Remove-AppxProvisionedPackage -Online"));
        }

        private static void Report(PowerShell ps)
        {
            using (ps)
            {
                ps.Invoke();
                foreach (ErrorRecord error in ps.Streams.Error)
                {
                    System.Console.Error.WriteLine(error);
                }
            }
        }
    }
}
