/*
 * Describes the context's five album sets so that repositories depend on this interface rather
 * than on CourseDbContext.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using QuaviNia.XTime.Course.Course;

namespace QuaviNia.XTime.Course.EntityFrameworkCore;

/// <summary>
/// This carries the same connection string name as the class, so code going through the interface
/// uses the same database.
/// </summary>
[ConnectionStringName(CourseDbProperties.ConnectionStringName)]
public interface ICourseDbContext:IEfCoreDbContext
{
    DbSet<Albums> Albums { get; set; }
    DbSet<AlbumInfos> AlbumInfos { get; set; }
    DbSet<AlbumCategories> AlbumCategories { get; set; }
    DbSet<AlbumTags> AlbumTags { get; set; }
    DbSet<AlbumVideos> AlbumVideos { get; set; }
}
