// Stand-in for ABP's Volo.Abp.EntityFrameworkCore package, which no registry serves here.
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace Volo.Abp.EntityFrameworkCore;

/// <summary>
/// What the repositories need of a context; a DbContext implements it as it is.
/// </summary>
public interface IEfCoreDbContext
{
    DbSet<TEntity> Set<TEntity>()
        where TEntity : class;

    Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
}

public abstract class AbpDbContext<TDbContext> : DbContext, IEfCoreDbContext
    where TDbContext : DbContext
{
    protected AbpDbContext(DbContextOptions<TDbContext> options)
        : base(options)
    {
    }
}
