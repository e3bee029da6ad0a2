// Stand-in for ABP's Volo.Abp.EntityFrameworkCore package, which no registry serves here.
using System;
using System.Linq;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Data;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace Volo.Abp.EntityFrameworkCore;

/// <summary>
/// The host picks the database provider here, e.g. ConfigureProvider = (builder, connectionString) =>
/// builder.UseSqlite(connectionString).
/// </summary>
public class AbpDbContextOptions
{
    public Action<DbContextOptionsBuilder, string> ConfigureProvider { get; set; }
}

public class AbpDbContextRegistrationOptions
{
    private readonly IServiceCollection _services;

    public AbpDbContextRegistrationOptions(IServiceCollection services)
    {
        _services = services;
    }

    /// <summary>
    /// Injecting IRepository&lt;TEntity&gt;, or IRepository&lt;TEntity, TKey&gt; where TEntity is an
    /// Entity&lt;TKey&gt;, yields TRepository.
    /// </summary>
    public void AddRepository<TEntity, TRepository>()
        where TEntity : class
    {
        _services.AddTransient(typeof(IRepository<TEntity>), typeof(TRepository));
        for (var type = typeof(TEntity); type != null; type = type.BaseType)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Entity<>))
            {
                _services.AddTransient(typeof(IRepository<,>).MakeGenericType(typeof(TEntity), type.GenericTypeArguments[0]), typeof(TRepository));
            }
        }
    }
}

public static class AbpDbContextServiceCollectionExtensions
{
    /// <summary>
    /// Registers the context on ConnectionStrings:{its [ConnectionStringName]}, else ConnectionStrings:Default;
    /// each of its interfaces that is an IEfCoreDbContext resolves to the same context.
    /// </summary>
    public static IServiceCollection AddAbpDbContext<TDbContext>(
        this IServiceCollection services,
        Action<AbpDbContextRegistrationOptions> optionsBuilder)
        where TDbContext : DbContext, IEfCoreDbContext
    {
        services.AddDbContext<TDbContext>((serviceProvider, builder) =>
        {
            var configuration = serviceProvider.GetRequiredService<IConfiguration>();
            var name = typeof(TDbContext).GetCustomAttribute<ConnectionStringNameAttribute>()?.Name ?? "Default";
            var connectionString = configuration.GetConnectionString(name) ?? configuration.GetConnectionString("Default");
            serviceProvider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value.ConfigureProvider(builder, connectionString);
        });
        foreach (var contextInterface in typeof(TDbContext).GetInterfaces()
                     .Where(i => i != typeof(IEfCoreDbContext) && typeof(IEfCoreDbContext).IsAssignableFrom(i)))
        {
            services.AddScoped(contextInterface, serviceProvider => serviceProvider.GetRequiredService<TDbContext>());
        }

        optionsBuilder(new AbpDbContextRegistrationOptions(services));
        return services;
    }
}
