/*
 * Supplies the EF Core repository for Albums, which have a Guid key. WithDetailsAsync takes the
 * context queryable and runs it through IncludeDetails, and the module binds the repository to the
 * entity.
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

public static class AlbumsEfCoreQueryableExtensions
{
    /// <summary>
    /// The query is returned untouched in both branches, so the include flag makes no difference.
    /// </summary>
    public static IQueryable<Albums> IncludeDetails(this IQueryable<Albums> queryable, bool include = true)
    {
        if (!include)
        {
          return queryable;
        }

        return queryable;
    }
}
public class AlbumsRepository : EfCoreRepository<ICourseDbContext, Albums, Guid>, IAlbumsRepository
{
    public AlbumsRepository(IDbContextProvider<ICourseDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    /// <summary>
    /// Callers that request details get the same rows and columns as a plain query.
    /// </summary>
    public override async Task<IQueryable<Albums>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }

}
