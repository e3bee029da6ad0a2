/*
 * Supplies the EF Core repository for AlbumInfos. Its WithDetailsAsync hands the queryable from
 * ICourseDbContext through IncludeDetails, and the module registers it for the entity.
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

public static class AlbumInfosEfCoreQueryableExtensions
{
    /// <summary>
    /// The result is the same query either way, so the include flag adds no navigation loading.
    /// </summary>
    public static IQueryable<AlbumInfos> IncludeDetails(this IQueryable<AlbumInfos> queryable, bool include = true)
    {
        if (!include)
        {
          return queryable;
        }

        return queryable;
    }
}
/// <summary>
/// There is no key type argument here. ConfigureCourse keys AlbumInfos on AlbumId alone, which
/// allows at most one row per album.
/// </summary>
public class AlbumInfosRepository : EfCoreRepository<ICourseDbContext, AlbumInfos>, IAlbumInfosRepository
{
    public AlbumInfosRepository(IDbContextProvider<ICourseDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<AlbumInfos>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }

}
