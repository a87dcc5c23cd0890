/*
 * Runs the web host as a Windows service. The WebHostService base class is extended only to log
 * its starting, started and stopping events. RunAsTimeService wraps an already built host and
 * blocks in ServiceBase.Run until the service ends.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.WindowsServices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace prilaZa.time {
    internal class TimeHostService : WebHostService
    {
        private ILogger _logger;

        public TimeHostService(IWebHost host)
            : base(host)
        {
            // The logger comes from the host's services, so the host must already be built.
            _logger = host.Services.GetRequiredService<ILogger<TimeHostService>>();
        }

        protected override void OnStarting(string[] args)
        {
            _logger.LogInformation("OnStarting method called.");
            base.OnStarting(args);
        }

        protected override void OnStarted()
        {
            _logger.LogInformation("OnStarted method called.");
            base.OnStarted();
        }

        protected override void OnStopping()
        {
            _logger.LogInformation("OnStopping method called.");
            base.OnStopping();
        }
    }
    public static class WebHostServiceExtensions{
        public static void RunAsTimeService(this IWebHost host){
            var webHostService = new TimeHostService(host);
            System.ServiceProcess.ServiceBase.Run(webHostService);
        }
    }
}
