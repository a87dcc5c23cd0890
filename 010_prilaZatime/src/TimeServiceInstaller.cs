/*
 * Through RunInstaller(true), lets installation tools such as installutil register this assembly
 * as a Windows service named Program.ServiceName that runs as LocalSystem and starts
 * automatically.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace prilaZa.time
{
    /// <summary>
    /// Installs this assembly as the Windows service Program.ServiceName.
    /// </summary>
    [RunInstaller(true)]
    public class TimeServiceInstaller : Installer
    {
        public TimeServiceInstaller()
        {
            Installers.Add(new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem });
            Installers.Add(new ServiceInstaller { ServiceName = Program.ServiceName, StartType = ServiceStartMode.Automatic });
        }
    }
}
