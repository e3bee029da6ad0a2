/*
 * Defines the EF Core context that holds the five album tables. OnModelCreating applies ABP's base
 * model before the course mappings.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using QuaviNia.XTime.Course.Course;

namespace QuaviNia.XTime.Course.EntityFrameworkCore;

/// <summary>
/// The connection string is looked up by this name, so the module's tables can sit in their own
/// database.
/// </summary>
[ConnectionStringName(CourseDbProperties.ConnectionStringName)]
public class CourseDbContext :AbpDbContext<CourseDbContext>, ICourseDbContext
{
        public DbSet<Albums> Albums { get; set; }
        public DbSet<AlbumInfos> AlbumInfos { get; set; }
        public DbSet<AlbumCategories> AlbumCategories { get; set; }
        public DbSet<AlbumTags> AlbumTags { get; set; }
        public DbSet<AlbumVideos> AlbumVideos { get; set; }
        public CourseDbContext(DbContextOptions<CourseDbContext> options)
            : base(options)
        {

        }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // The ABP base configuration runs first, and ConfigureCourse then adds table names and
        // keys on top of it.
        base.OnModelCreating(builder);
        builder.ConfigureCourse();
    }
}
