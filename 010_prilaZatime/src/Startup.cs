/*
 * Sets up the web application: JWT bearer authentication, MVC with Newtonsoft JSON settings, and
 * an Autofac container that takes over dependency resolution. ConfigureServices first registers
 * framework services, then copies them into an Autofac builder, where further modules and types
 * are added and the container is built. Configure then logs the assembly version and orders the
 * request pipeline. JWT settings from the "JWTSettings" section are exposed two ways, as IOptions
 * and as a bound singleton instance.
 */
using System;
using System.Reflection;
using System.Security.Claims;
using System.Text;
using Autofac;
using Autofac.Extensions.DependencyInjection;
using AutoMapper;
using prilaZa.Common.Domain;
using prilaZa.Contract;
using prilaZa.time.AggregatePermissions;
using prilaZa.time.Contract;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;

namespace prilaZa.time
{
    public class Startup
    {
        private readonly ILogger<Startup> _logger;
        private readonly IConfiguration _configuration;
        private readonly ILoggerFactory _loggerFactory;

        public Startup(IConfiguration configuration,ILoggerFactory loggerFactory) {
            _configuration = configuration;
            _loggerFactory = loggerFactory;
            _logger = _loggerFactory.CreateLogger<Startup>();
        }

        public IContainer ApplicationContainer { get; private set; }

        public IServiceProvider ConfigureServices(IServiceCollection services)
        {
            _logger.LogInformation("service configuration started...");
            _logger.LogInformation("reading JwtSettings");

            services.AddOptions();
            // Registers JwtSettings as IOptions, which ConfigureJwtBearerOptions reads. The next
            // lines bind a separate instance for consumers of IJwtSettings.
            services.Configure<JwtSettings>(_configuration.GetSection("JWTSettings"));
            JwtSettings jwtSettings = new JwtSettings();
            _configuration.Bind( "JWTSettings", jwtSettings);
            services.AddSingleton<IJwtSettings>(jwtSettings);

            _logger.LogInformation("configuring jwt Authentication");
            // Post-configure runs after the AddJwtBearer lambda below, so the
            // TokenValidationParameters it assigns replace any set earlier, while the Events set
            // below stay in place.
            services.AddSingleton<IPostConfigureOptions<JwtBearerOptions>, ConfigureJwtBearerOptions>();
            services.AddAuthentication(options =>
            {
                options.DefaultAuthenticateScheme = JwtBearerDefaults.AuthenticationScheme;
                options.DefaultChallengeScheme = JwtBearerDefaults.AuthenticationScheme;
            }).AddJwtBearer(options =>
            {
                options.IncludeErrorDetails = true;
                options.Events = new JwtBearerEvents { OnAuthenticationFailed = context => {
                    // The exact type is compared, so subclasses of the expired-token exception do
                    // not get the header. The completed task leaves normal failure handling in
                    // place.
                    if (context.Exception.GetType() == typeof(SecurityTokenExpiredException)) {
                        context.Response.Headers.Add("Token-Expired", "true");
                    }
                    return System.Threading.Tasks.Task.CompletedTask;
                }};
            });


            _logger.LogInformation("registering components");
            services.AddSingleton<IHttpContextAccessor, HttpContextAccessor>();
            services.AddMemoryCache();
            services.AddHttpContextAccessor();
            services.AddMvc().AddJsonOptions(options =>
            {
                // Reference loops are skipped rather than throwing, and null properties are left
                // out of the JSON.
                options.SerializerSettings.ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore;
                options.SerializerSettings.NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore;
            })
                .AddControllersAsServices();

            var builder = new ContainerBuilder();
            // Framework registrations go in first, so later registrations for the same service
            // take precedence under Autofac's last-registration-wins rule.
            builder.Populate(services);

            ModuleLoader.LoadModules(builder,_configuration,_loggerFactory);

            builder.RegisterType<Session>().As<prilaZa.Common.Domain.ISession>();
            builder.RegisterType<OptionsReader>().As<IOptionsReader>();
            
            // Registered per dependency, so each resolution reads the current request's user.
            // Resolving it without an HttpContext fails in its constructor.
            builder.RegisterType<WorkDayPermissions>().As<IWorkDayPermissions>();

            // One mapper per lifetime scope. Resolving IMapper requires a MapperConfiguration to
            // be resolvable from the container.
            builder.Register<IMapper>(c=>new Mapper(c.Resolve<MapperConfiguration>())).As<IMapper>().InstancePerLifetimeScope();

            _logger.LogInformation("configuring database connection");
            ApplicationContainer = builder.Build();
            _logger.LogInformation("service configuration finished");
            // Returning this provider makes ASP.NET Core resolve all services through the Autofac
            // container.
            return new AutofacServiceProvider(ApplicationContainer);
        }

        class ConfigureJwtBearerOptions : IPostConfigureOptions<JwtBearerOptions> {
            private readonly IOptions<JwtSettings> _jwtSettings;

            public ConfigureJwtBearerOptions(IOptions<JwtSettings> jwtSettings) {
                _jwtSettings = jwtSettings ?? throw new ArgumentNullException(nameof(jwtSettings));
            }
            public void PostConfigure(string name, JwtBearerOptions options)
            {
                // The name argument is ignored, so these settings apply to every named
                // JwtBearerOptions instance.
                var jwt = _jwtSettings.Value;
                options.ClaimsIssuer = jwt.Issuer;
                options.IncludeErrorDetails = true;
                options.RequireHttpsMetadata = true;
                options.TokenValidationParameters = new TokenValidationParameters
                {
                    ClockSkew = TimeSpan.FromMinutes(jwt.ClockSkew),
                    ValidateActor = true,
                    ValidateIssuer = true,
                    ValidateAudience = true,
                    ValidateLifetime = true,
                    ValidateIssuerSigningKey = true,
                    ValidIssuer = jwt.Issuer,
                    ValidAudience = jwt.Audience,
                    IssuerSigningKey = jwt.SymmetricSecurityKey,
                    NameClaimType = ClaimTypes.NameIdentifier
                };
            }
        }

        private static string BuildVersionInformation()
        {
            var currentAssembly = Assembly.GetExecutingAssembly();
            var currentAssemblyVersion = currentAssembly.GetName().Version;
            var productInformation = currentAssembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>();

            var result = new StringBuilder();
            result.Append("Version: ");
            result.Append(currentAssemblyVersion.ToString(4));
            result.AppendLine();
            if (productInformation != null)
            {
                result.AppendLine("Details: " + productInformation.InformationalVersion);
            }
            return result.ToString();
        }

        public void Configure(IApplicationBuilder app, IHostingEnvironment env)
        {
            _logger.LogInformation(BuildVersionInformation());
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }
            // Authentication comes before MVC so that controllers see the authenticated user. CORS
            // allows any origin, header and method.
            app.UseAuthentication();
            app.UseCors(builder => builder.AllowAnyOrigin().AllowAnyHeader().AllowAnyMethod());
            app.UseMvc();
        }
    }
}
