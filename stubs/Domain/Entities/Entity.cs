// Stand-in for ABP's Volo.Abp.Ddd.Domain package, which no registry serves here.
namespace Volo.Abp.Domain.Entities;

public abstract class Entity
{
}

public abstract class Entity<TKey> : Entity
{
    public virtual TKey Id { get; protected set; }
}
