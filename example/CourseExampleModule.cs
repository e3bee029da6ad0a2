using Microsoft.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using QuaviNia.XTime.Course.EntityFrameworkCore;

namespace QuaviNia.XTime.Course.Example;

/// <summary>
/// The host's part: picks SQLite for the contexts; the connection string comes from appsettings.json.
/// </summary>
[DependsOn(typeof(CourseEntityFrameworkCoreModule))]
public class CourseExampleModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpDbContextOptions>(options =>
            options.ConfigureProvider = (builder, connectionString) => builder.UseSqlite(connectionString));
    }
}
