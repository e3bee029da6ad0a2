/*
 * Holds one album id; the base type carries no Id of its own.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.Course.Course;

public class AlbumInfos : Entity
{
    public Guid AlbumId { get; set; }
}
