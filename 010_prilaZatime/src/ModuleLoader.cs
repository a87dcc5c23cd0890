/*
 * Fills the Autofac container at startup. It registers three modules first, and only the data
 * layer module receives the configuration and logger factory. It then registers the calendar
 * service, the holiday source and the authentication service directly.
 */
using Autofac;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using prilaZa.Contract;
using prilaZa.Services;

namespace prilaZa.time
{
    public static class ModuleLoader
    {
        /// <summary>
        /// Registers the parts' modules and the services that no module registers.
        /// </summary>
        public static void LoadModules(ContainerBuilder builder, IConfiguration configuration, ILoggerFactory loggerFactory)
        {
            builder.RegisterModule(new DataLayer.ModuleInitializer { Configuration = configuration, LoggerFactory = loggerFactory });
            builder.RegisterModule(new prilaZa.DataAccess.ModuleInitializer());
            builder.RegisterModule(new ModuleInitializer());

            // These are registered after the modules. If a module also registered one of these
            // services, Autofac hands out the last registration, so these would win.
            builder.RegisterType<CalendarService>().As<ICalendarService>();
            builder.RegisterType<HardcodedHolidaySource>().As<IHolidaySource>();
            builder.RegisterType<AuthenticationService>().As<IAuthenticationService>();
        }
    }
}
