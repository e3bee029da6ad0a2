/*
 * Entity keyed by a Guid Id, with no properties of its own.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.Course.Course;

public class Albums : Entity<Guid>
{
}
