/*
 * Keyed repository contract for Albums, so it can get and delete by Guid.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Course.Course;

public interface IAlbumsRepository : IRepository<Albums, Guid>
{
}
