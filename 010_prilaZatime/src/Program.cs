/*
 * Entry point that either manages the Windows service registration or runs the web host. Arguments
 * are parsed into a key/value map first. Help, install and uninstall each return before any host
 * is built; install starts the service after registering it, and uninstall stops it before
 * removing it. Otherwise appsettings.json and the command line configure a web host. Its content
 * root depends on whether the process is interactive, and a non-interactive process hands the host
 * to the service wrapper instead of calling Run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.WindowsServices;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System.Reflection;

namespace prilaZa.time {
    public class Program {
        public static string ServiceName = "prilaZa time Service";

        public static void Main(string[] args)
        {
            var isService = !Environment.UserInteractive;
            var arguments = ExtractProgramArgs(args);
            if (arguments.ContainsKey("?"))
            {
                Console.WriteLine("install     - als Dienst installieren");
                Console.WriteLine("uninstall   - den Dienst deinstallieren");
                Console.WriteLine("servicename - optional: vom Standard '" + ServiceName+"' abweichender Dienstname.");
                return;
            }
            // This must precede install and uninstall so that they act on the overridden name.
            if (arguments.ContainsKey("servicename")) { ServiceName = arguments["servicename"]; }
            if(arguments.ContainsKey("install")) {
                InstallService(ServiceName);
                StartService(ServiceName);
                return;
            }
            if(arguments.ContainsKey("uninstall")) {
                StopService(ServiceName);
                UninstallService(ServiceName);
                return;
            }

            // The JSON file is optional, and command-line values are added after it, so they
            // override file values with the same key.
            var config = new ConfigurationBuilder()
                .SetBasePath(Directory.GetCurrentDirectory())
                .AddJsonFile("appsettings.json", optional: true, reloadOnChange: true)
                .AddCommandLine(args)
                .Build();

            var host = CreateWebHostBuilder(config, args)
                .UseConfiguration(config);

            if (isService)
            {
                // Uses the executable's folder rather than the working directory, so files next to
                // the executable are found when started as a service.
                var pathToContentRoot = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
                host = host.UseContentRoot(pathToContentRoot);
            }
            else { host =host.UseContentRoot(Directory.GetCurrentDirectory()); }

            var webHost = host.Build();
            if (isService) { webHost.RunAsTimeService(); } else { 
                // Only the exact argument "--debug" attaches a debugger, and only in an
                // interactive run.
                if (args.Contains("--debug")) { Debugger.Launch(); }
                webHost.Run();
            }
        }

        private static Dictionary<string, string> ExtractProgramArgs( IEnumerable<string> args)
        {
            // Splits off a leading "-", "--" or "/" and then the first "=" or ":".
            // "--servicename=X" becomes "", "servicename", "X"; "install" becomes "-install", then
            // "", "install". With a limit of three parts, later ":" or "=" stay inside the value.
            var regex = new Regex(@"^-{1,2}|^/|=|:", RegexOptions.IgnoreCase);
            var programArgs = new Dictionary<string, string>();
            foreach (var s in args)
            {
                // A plain word, as the usage text lists them, reads as if it had a leading dash.
                var parts = regex.Split(s.StartsWith("-") || s.StartsWith("/") ? s : "-" + s, 3);
                // Two parts means a bare switch, stored with an empty value. Keys are lower-cased,
                // and a repeated key makes Add throw.
                if(parts.Length==2){programArgs.Add(parts[1].ToLower(), string.Empty);}
                else{programArgs.Add(parts[1].ToLower(), parts[2]); }
            }
            return programArgs;
        }
        private static void InstallService(string serviceName)
        {
            // The service name is used only for this check and the message. The installer is built
            // without it.
            if (IsInstalled(serviceName)) return;
            Console.WriteLine("Installing service: " + serviceName);
            using(var inst = GetInstaller()) {
                IDictionary state = new Hashtable();
                try
                {
                    // Install and Commit share one state dictionary, so Rollback on failure can
                    // undo what Install recorded. The failure is only printed, not rethrown.
                    inst.Install(state);
                    inst.Commit(state);
                }
                catch (Exception e) { Console.WriteLine(e.Message); inst.Rollback(state);}
            }
        }

        private static void UninstallService(string serviceName)
        {
            if (!IsInstalled(serviceName)) return;
            Console.WriteLine("Uninstalling service: " + serviceName);
            using (var inst = GetInstaller()) { IDictionary state = new Hashtable(); inst.Uninstall(state); }
        }

        private static void StartService(string serviceName)
        {
            if (!IsInstalled(serviceName)) return;
            using (var ctl = new ServiceController(serviceName))
            {
                if (ctl.Status == ServiceControllerStatus.Running) return;
                ctl.Start();
                // Waits up to 30 seconds. WaitForStatus throws if the service is not running by
                // then.
                ctl.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
            }
        }
        private static void StopService(string serviceName)
        {
            if (!IsInstalled(serviceName)) return;
            using (var ctl = new ServiceController(serviceName))
            {
                if (ctl.Status == ServiceControllerStatus.Stopped) return;
                ctl.Stop();
                ctl.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(10));
            }
        }
        private static bool IsInstalled(string serviceName)
        {
            // Reading Status throws for a service name that does not exist, so any exception here
            // counts as not installed.
            using (var ctl = new ServiceController(serviceName)) { try { var _ = ctl.Status; } catch (Exception) { return false; } return true; }
        }
        private static bool IsRunning(string serviceName)
        {
            if (!IsInstalled(serviceName)) return false;
            using(var ctl = new ServiceController(serviceName)) { return ctl.Status == ServiceControllerStatus.Running; }
        }

        private static AssemblyInstaller GetInstaller()
        {
            // The installers come from the assembly that defines TimeServiceInstaller, with no
            // command-line options passed.
            return new AssemblyInstaller(typeof(TimeServiceInstaller).Assembly, null) { UseNewContext = true };
        }

        public static IWebHostBuilder CreateWebHostBuilder(IConfigurationRoot config, string[] args) {
            return WebHost.CreateDefaultBuilder(args).UseStartup<Startup>().UseConfiguration(config).ConfigureLogging((hostingContext, logging) =>
            {
                // Clearing the default providers leaves log4net as the only logging output, at
                // Debug level and above.
                logging.ClearProviders();
                logging.AddLog4Net();
                logging.SetMinimumLevel(LogLevel.Debug);
            }); }

        public static IWebHostBuilder CreateWebHostBuilder(string pathToContentRoot, IConfigurationRoot config, string[] args) {
            return WebHost.CreateDefaultBuilder(args).UseContentRoot(pathToContentRoot).UseStartup<Startup>().UseConfiguration(config).ConfigureLogging((hostingContext, logging) =>
            {
                logging.ClearProviders();
                logging.AddLog4Net();
                logging.SetMinimumLevel(LogLevel.Debug);
            }); }
    }
}
