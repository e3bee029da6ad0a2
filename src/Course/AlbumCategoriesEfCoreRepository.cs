/*
 * Supplies the EF Core repository for AlbumCategories, which works through ICourseDbContext.
 * WithDetailsAsync passes the base queryable through the IncludeDetails extension below.
 * CourseEntityFrameworkCoreModule registers this repository for the entity.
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

public static class AlbumCategoriesEfCoreQueryableExtensions
{
    /// <summary>
    /// Both branches return the query as given, so no related data is eager-loaded whether include
    /// is true or false.
    /// </summary>
    public static IQueryable<AlbumCategories> IncludeDetails(this IQueryable<AlbumCategories> queryable, bool include = true)
    {
        if (!include)
        {
          return queryable;
        }

        return queryable;
    }
}
/// <summary>
/// No key type argument is given because ConfigureCourse sets a composite key of (AlbumId,
/// CategoryId) on this entity.
/// </summary>
public class AlbumCategoriesRepository : EfCoreRepository<ICourseDbContext, AlbumCategories>, IAlbumCategoriesRepository
{
    public AlbumCategoriesRepository(IDbContextProvider<ICourseDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<AlbumCategories>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }

}
