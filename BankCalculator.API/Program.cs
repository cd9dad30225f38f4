/*
 * Builds and runs the ASP.NET Core host that serves the bank calculator's JSON API, Razor pages
 * and a Blazor WebAssembly client. Logging, serialization, Swagger, the database context and the
 * service graph are registered on the builder first. After Build, a short-lived scope migrates the
 * database when it is relational and seeds it before any request is served. The request pipeline
 * then runs exception handling, token handling and authorization ahead of routing, and falls back
 * to the client's index.html for unmatched paths.
 */
using BankCalculator.API.Common.Settings;
using BankCalculator.API.Data;
using BankCalculator.API.Domain;
using BankCalculator.API.Domain.Contexts;
using BankCalculator.API.Middlewares;
using BankCalculator.API.Repository.Impl;
using BankCalculator.API.Repository.Interface;
using BankCalculator.API.Service.Impl;
using BankCalculator.API.Service.Interface;
using BankCalculator.API.UnitOfWork;
using DecisionMakingSystem.DesicionMakingMethods.Result.VariantEvaluation;
using Microsoft.EntityFrameworkCore;
using Microsoft.OpenApi.Models;
using Serilog;
using System.Text.Json.Serialization;

internal class Program
{
    static void Main(string[] args)
    {
        WebApplicationBuilder builder = WebApplication.CreateBuilder(args);

        // Serilog settings are read from configuration, and RankedVariant<BankAccount> values are
        // logged as a flat object of bank name, account name, rank and evaluation instead of their
        // whole object graph.
        var logger = new LoggerConfiguration()
            .ReadFrom.Configuration(builder.Configuration)
            .Destructure.ByTransforming<RankedVariant<BankAccount>>(r => new
            {
                BankName = r.Variant.Identifier.Bank.Name,
                AccountName = r.Variant.Identifier.Name,
                r.Rank,
                r.Evaluation
            })
            .Enrich.FromLogContext()
            .CreateLogger();

        // Removing the default providers leaves Serilog as the only log sink.
        builder.Logging.ClearProviders();
        builder.Logging.AddSerilog(logger);

        builder.Services.AddControllers().AddJsonOptions(options =>
        {
            // Enums are written and read as their names rather than their numbers.
            options.JsonSerializerOptions.Converters.Add(new JsonStringEnumConverter());
        });
        builder.Services.AddEndpointsApiExplorer();
        builder.Services.AddSwaggerGen(options =>
        {
            options.SwaggerDoc("v1", new OpenApiInfo { Version = "v1", Title = "Bank calculator API" });
            // The Bearer definition and the global requirement below make Swagger UI offer one
            // token entry and send it in the Authorization header of every call it makes.
            options.AddSecurityDefinition("Bearer", new OpenApiSecurityScheme
            {
                In = ParameterLocation.Header,
                Description = "Please enter a valid token",
                Name = "Authorization",
                BearerFormat = "JWT",
                Scheme = "Bearer"
            });
            options.AddSecurityRequirement(new OpenApiSecurityRequirement
            {
                {
                    new OpenApiSecurityScheme
                    {
                        Reference = new OpenApiReference
                        {
                            Type = ReferenceType.SecurityScheme,
                            Id = "Bearer"
                        }
                    },
                    Array.Empty<string>()
                }
            });
        });
        builder.Services.AddDbContext<AppDbContext>(options =>
        {
            // GetValue<bool> returns false when the key is missing, which selects MySQL with the
            // "Dev" connection string. AutoDetect opens a connection to learn the server version,
            // so the server must be reachable at startup.
            var useInMemoryDatabase = builder.Configuration.GetValue<bool>("UseInMemoryDatabase");
            if (useInMemoryDatabase)
            {
                options.UseInMemoryDatabase("bank");
            }
            else
            {
                var connectionString = builder.Configuration.GetConnectionString("Dev");
                options.UseMySql(connectionString, ServerVersion.AutoDetect(connectionString));
            }
        }, ServiceLifetime.Scoped);

        builder.Services.Configure<Security>(builder.Configuration.GetSection("Security"));
        builder.Services.Configure<MailServer>(builder.Configuration.GetSection("MailServer"));
        builder.Services.AddHttpContextAccessor();
        builder.Services.AddTransient<DataSeeder>();
        // Scoped registrations give each request one UnitOfWork and one AppDbContext, shared by
        // every repository and service resolved within that request.
        builder.Services.AddScoped<IUnitOfWork, UnitOfWork>();
        builder.Services.AddScoped<IBankRepository, BankRepository>();
        builder.Services.AddScoped<IBankAccountRepository, BankAccountRepository>();
        builder.Services.AddScoped<IBankService, BankService>();
        builder.Services.AddScoped<IBankAccountService, BankAccountService>();
        builder.Services.AddScoped<IDecisionAnalysisService, DecisionAnalysisService>();
        builder.Services.AddScoped<IUserService, UserService>();
        builder.Services.AddSingleton<ISettingsService, SettingsService>();
        builder.Services.AddAutoMapper(AppDomain.CurrentDomain.GetAssemblies());
        builder.Services.AddControllersWithViews();
        builder.Services.AddRazorPages();

        var app = builder.Build();

        // The context is scoped, so it is resolved from an explicit scope. The in-memory provider
        // has no migrations, and seeding runs after Migrate so that the tables exist.
        using (var scope = app.Services.CreateScope())
        {
            var db = scope.ServiceProvider.GetRequiredService<AppDbContext>();
            if (!db.Database.IsInMemory())
            {
                db.Database.Migrate();
            }
            var dataSeeder = scope.ServiceProvider.GetRequiredService<DataSeeder>();
            dataSeeder.Seed();
        }

        if (app.Environment.IsDevelopment())
        {
            app.UseSwagger();
            app.UseSwaggerUI();
            app.UseWebAssemblyDebugging();
        }

        // ExceptionMiddleware is added first so that it wraps everything after it, including
        // JwtMiddleware and the controllers.
        app.UseMiddleware<ExceptionMiddleware>();
        app.UseMiddleware<JwtMiddleware>();
        app.UseAuthorization();
        app.UseBlazorFrameworkFiles();
        app.UseStaticFiles();
        app.UseRouting();
        app.MapRazorPages();
        app.MapControllers();
        // Paths that match no route or file get index.html, so the Blazor client can handle its
        // own routes.
        app.MapFallbackToFile("index.html");
        app.Run();
    }
}
