/*
 * Autofac module for the data-access layer. It maps each repository, read-model facade and info
 * service to its contract. It registers every public, non-abstract AutoMapper Profile found in the
 * loaded assemblies. It also supplies one shared MapperConfiguration built from those profiles.
 */
using Autofac;
using AutoMapper;
using prilaZa.time.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using prilaZa.Common.Domain;
using prilaZa.time.DataAccess;

namespace prilaZa.DataAccess
{
    public class ModuleInitializer : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // None of these registrations sets a lifetime, so Autofac's default applies and each
            // resolve creates a new instance.
            builder.RegisterType<PrilaZaRepository>().As<IRepository>();
            builder.RegisterType<StatisticReadModelUpdater>().As<IStatisticReadModelUpdater>();
            builder.RegisterType<StatisticReadModelFacade>().As<IStatisticReadModelFacade>();
            builder.RegisterType<WorkDayReadModelFacade>().As<IWorkDayReadModelFacade>();
            builder.RegisterType<project.DataAccess.ProjectReadModelFacade>().As<prilaZa.Contract.IProjectReadModelFacade>();
            builder.RegisterType<UserReadModelFacade>().As<prilaZa.Contract.IUserReadModelFacade>();
            builder.RegisterType<OptionReadModelFacade>().As<prilaZa.Contract.IOptionReadModelFacade>();
            builder.RegisterType<DatabaseInfo>().As<prilaZa.Contract.IDatabaseInfo>();

            // Only assemblies already loaded into the AppDomain when Load runs are scanned.
            // Profiles in assemblies loaded later are not registered.
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            builder.RegisterAssemblyTypes(assemblies)
                .Where(t => typeof(Profile).IsAssignableFrom(t) && !t.IsAbstract && t.IsPublic)
                .As<Profile>();

            // The configuration is built on the first resolve and then reused. Every registered
            // Profile is added to it, so profiles must be registered before that first resolve.
            builder.Register(c =>
            {
                return new MapperConfiguration(cfg =>
                {
                    foreach (var profile in c.Resolve<IEnumerable<Profile>>())
                    {
                        cfg.AddProfile(profile);
                    }
                });
            })
            .AsSelf()
            .SingleInstance();
        }
    }
}
