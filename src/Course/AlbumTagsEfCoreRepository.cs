/*
 * Supplies the EF Core repository for AlbumTags. Its WithDetailsAsync takes the base queryable
 * over ICourseDbContext and passes it through IncludeDetails, which the module wires up.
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

public static class AlbumTagsEfCoreQueryableExtensions
{
    /// <summary>
    /// Whatever include is, the query comes back unchanged, so nothing extra is joined or loaded.
    /// </summary>
    public static IQueryable<AlbumTags> IncludeDetails(this IQueryable<AlbumTags> queryable, bool include = true)
    {
        if (!include)
        {
          return queryable;
        }

        return queryable;
    }
}
/// <summary>
/// There is no key type argument because the key is the pair (AlbumId, TagId) set in
/// ConfigureCourse. Each album–tag pair can be stored only once.
/// </summary>
public class AlbumTagsRepository : EfCoreRepository<ICourseDbContext, AlbumTags>, IAlbumTagsRepository
{
    public AlbumTagsRepository(IDbContextProvider<ICourseDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<AlbumTags>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }

}
