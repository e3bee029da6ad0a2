/*
 * Supplies the EF Core repository for AlbumVideos, which have a Guid key. WithDetailsAsync routes
 * the queryable from ICourseDbContext through IncludeDetails, and the module registers the
 * repository for the entity.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using QuaviNia.XTime.Course.Course;
using QuaviNia.XTime.Course.EntityFrameworkCore;

namespace QuaviNia.XTime.Course.Course;

public static class AlbumVideosEfCoreQueryableExtensions
{
    /// <summary>
    /// Both paths return the input query, so calling this with true or false yields the same SQL.
    /// </summary>
    public static IQueryable<AlbumVideos> IncludeDetails(this IQueryable<AlbumVideos> queryable, bool include = true)
    {
        if (!include)
        {
          return queryable;
        }

        return queryable;
    }
}
/// <summary>
/// The Guid type argument matches a key that ConfigureCourse leaves to convention rather than
/// setting with HasKey.
/// </summary>
public class AlbumVideosRepository : EfCoreRepository<ICourseDbContext, AlbumVideos, Guid>, IAlbumVideosRepository
{
    public AlbumVideosRepository(IDbContextProvider<ICourseDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<AlbumVideos>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }

}
