// Stand-in for ABP's Volo.Abp.EntityFrameworkCore package, which no registry serves here.
using System.Threading.Tasks;

namespace Volo.Abp.EntityFrameworkCore;

public interface IDbContextProvider<TDbContext>
    where TDbContext : IEfCoreDbContext
{
    Task<TDbContext> GetDbContextAsync();
}

/// <summary>
/// Hands on the context of the current service scope: there is no unit of work in this replacement.
/// </summary>
public class DbContextProvider<TDbContext> : IDbContextProvider<TDbContext>
    where TDbContext : IEfCoreDbContext
{
    private readonly TDbContext _dbContext;

    public DbContextProvider(TDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public Task<TDbContext> GetDbContextAsync()
    {
        return Task.FromResult(_dbContext);
    }
}
