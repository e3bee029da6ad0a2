// Stand-in for ABP's Volo.Abp.Ddd.Domain package, which no registry serves here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity>
    where TEntity : class
{
    Task<TEntity> InsertAsync(TEntity entity);

    Task<List<TEntity>> GetListAsync(Expression<Func<TEntity, bool>> predicate);

    Task<IQueryable<TEntity>> WithDetailsAsync();
}

public interface IRepository<TEntity, TKey> : IRepository<TEntity>
    where TEntity : class
{
    /// <summary>
    /// Throws when there is no entity with this id.
    /// </summary>
    Task<TEntity> GetAsync(TKey id);

    Task DeleteAsync(TKey id);
}
