/*
 * Registers CourseDbContext with ABP and binds each album entity to its custom repository. The
 * DependsOn list makes the named domain and EF Core modules configure before this one.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Identity.EntityFrameworkCore;
using Volo.Abp.Modularity;
using QuaviNia.XTime.Course.Course;
using QuaviNia.XTime.Module.EntityFrameworkCore;
using QuaviNia.XTime.Site.EntityFrameworkCore;


namespace QuaviNia.XTime.Course.EntityFrameworkCore;

/// <summary>
/// ABP initialises these modules first, so their contexts and services exist before this
/// registration.
/// </summary>
[DependsOn(
    typeof(CourseDomainModule),
    typeof(AbpEntityFrameworkCoreModule),
    typeof(QuaviNia.XTime.Site.SiteDomainModule),
    typeof(SiteEntityFrameworkCoreModule),
    typeof(AbpIdentityEntityFrameworkCoreModule),
    typeof(QuaviNia.XTime.Module.ModuleDomainModule),
    typeof(ModuleEntityFrameworkCoreModule))]
public class CourseEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // AddAbpDbContext lets repository interfaces resolve against CourseDbContext.
        context.Services.AddAbpDbContext<CourseDbContext>(options =>
        {

            // Each AddRepository call swaps the default generic repository for the entity's own
            // class, so repository requests for that entity get the custom type.
            options.AddRepository<Albums, AlbumsRepository>();
            options.AddRepository<AlbumInfos, AlbumInfosRepository>();
            options.AddRepository<AlbumCategories, AlbumCategoriesRepository>();
            options.AddRepository<AlbumTags, AlbumTagsRepository>();
            options.AddRepository<AlbumVideos, AlbumVideosRepository>();
        });
    }
}
