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
            PowerShell.Create().AddScript("get-AppxPackage LGElectronics.LGControlCenter | Remove-AppxPackage").Invoke();

            // Provisioned removal needs -Online and elevation; Invoke does not throw on cmdlet
            // errors, so failures pass silently.
            PowerShell.Create().AddScript("Get-AppxProvisionedPackage -Online | where DisplayName -Match LGElectronics.LGControlCenter | Remove-AppxProvisionedPackage -Online").Invoke();
        }
    }
}
