/*
 * Host module for the tests: builds on the course EF Core module and has its contexts use SQLite.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using QuaviNia.XTime.Course.EntityFrameworkCore;

namespace QuaviNia.XTime.Course.Tests;

[DependsOn(typeof(CourseEntityFrameworkCoreModule))]
public class CourseTestModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // The connection string handed in is the one the test configuration supplies.
        Configure<AbpDbContextOptions>(options =>
            options.ConfigureProvider = (builder, connectionString) => builder.UseSqlite(connectionString));
    }
}
