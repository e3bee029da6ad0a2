/*
 * Links an album id to a category id; the base type carries no Id.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.Course.Course;

public class AlbumCategories : Entity
{
    public Guid AlbumId { get; set; }
    public Guid CategoryId { get; set; }
}
