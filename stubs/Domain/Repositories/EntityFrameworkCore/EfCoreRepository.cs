// Stand-in for ABP's Volo.Abp.EntityFrameworkCore package, which no registry serves here. There is no unit
// of work in it, so InsertAsync and DeleteAsync save at once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.EntityFrameworkCore;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore;

public class EfCoreRepository<TDbContext, TEntity> : IRepository<TEntity>, ITransientDependency
    where TDbContext : IEfCoreDbContext
    where TEntity : class
{
    private readonly IDbContextProvider<TDbContext> _dbContextProvider;

    public EfCoreRepository(IDbContextProvider<TDbContext> dbContextProvider)
    {
        _dbContextProvider = dbContextProvider;
    }

    protected Task<TDbContext> GetDbContextAsync()
    {
        return _dbContextProvider.GetDbContextAsync();
    }

    public async Task<IQueryable<TEntity>> GetQueryableAsync()
    {
        return (await GetDbContextAsync()).Set<TEntity>();
    }

    /// <summary>
    /// The queries run over this, so an override's includes reach them all.
    /// </summary>
    public virtual Task<IQueryable<TEntity>> WithDetailsAsync()
    {
        return GetQueryableAsync();
    }

    public async Task<TEntity> InsertAsync(TEntity entity)
    {
        var dbContext = await GetDbContextAsync();
        dbContext.Set<TEntity>().Add(entity);
        await dbContext.SaveChangesAsync();
        return entity;
    }

    public async Task<List<TEntity>> GetListAsync(Expression<Func<TEntity, bool>> predicate)
    {
        return await (await WithDetailsAsync()).Where(predicate).ToListAsync();
    }
}

public class EfCoreRepository<TDbContext, TEntity, TKey> : EfCoreRepository<TDbContext, TEntity>, IRepository<TEntity, TKey>
    where TDbContext : IEfCoreDbContext
    where TEntity : Entity<TKey>
{
    public EfCoreRepository(IDbContextProvider<TDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public async Task<TEntity> GetAsync(TKey id)
    {
        return await (await WithDetailsAsync()).FirstOrDefaultAsync(e => e.Id.Equals(id))
            ?? throw new AbpException($"There is no {typeof(TEntity).Name} with id {id}.");
    }

    /// <summary>
    /// Does nothing when there is no entity with this id.
    /// </summary>
    public async Task DeleteAsync(TKey id)
    {
        var dbContext = await GetDbContextAsync();
        var entity = await dbContext.Set<TEntity>().FindAsync(id);
        if (entity != null)
        {
            dbContext.Set<TEntity>().Remove(entity);
            await dbContext.SaveChangesAsync();
        }
    }
}
