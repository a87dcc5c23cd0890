/*
 * Autofac module that registers TimeCaptureContext, choosing the database provider from the
 * "ConnectTo" setting: Jet for "Access", SQL Server for "SqlServer", and an in-memory store
 * otherwise. Configuration and LoggerFactory must be set before Autofac calls Load, because both
 * are used without null checks. The options are built once and shared by every context this
 * registration creates.
 */
using Autofac;
using EntityFrameworkCore.Jet;
using Microsoft.EntityFrameworkCore;

namespace DataLayer {
  using System;
  using Microsoft.Extensions.Configuration;
  using Microsoft.Extensions.Logging;

  public class ModuleInitializer : Module
  {
    public IConfiguration Configuration { get; set; }
    public ILoggerFactory LoggerFactory { get; set; }

    protected override void Load(ContainerBuilder builder)
    {
      var logger = LoggerFactory.CreateLogger<ModuleInitializer>();
      // Compared case-sensitively below, so a value such as "access", or a missing section, falls
      // through to the in-memory default.
      var selectedDataBase = Configuration.GetSection("ConnectTo").Value;

      var optionsBuilder = new DbContextOptionsBuilder<TimeCaptureContext>();
      optionsBuilder.EnableSensitiveDataLogging(false)
                    .UseLoggerFactory(LoggerFactory);
      switch (selectedDataBase)
      {
        case "Access":
        {
          logger.LogInformation("Connected to access database");
          optionsBuilder.UseJet (Configuration.GetConnectionString ("Access"));
          break;
        }
        case "SqlServer":
        {
          logger.LogInformation("Connected to MSSQL database");
          optionsBuilder.UseSqlServer(Configuration.GetConnectionString("SqlServer"));
          break;
        }
      default:
        {
            logger.LogWarning("No Database connected, working only InMemory");
            // A fresh GUID names the store, so each run of Load gets its own empty, unshared
            // database.
            optionsBuilder.UseInMemoryDatabase(Guid.NewGuid().ToString());
          break;
        }
      }

      // With no lifetime given, Autofac creates a new context on every resolve and disposes it
      // with its lifetime scope.
      builder.Register(c => new TimeCaptureContext(optionsBuilder.Options)).AsSelf();
    }
  }
}
