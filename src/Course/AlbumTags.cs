/*
 * Links an album id to a tag id; the base type carries no Id.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.Course.Course;

public class AlbumTags : Entity
{
    public Guid AlbumId { get; set; }
    public Guid TagId { get; set; }
}
