/*
 * Keyed repository contract for AlbumVideos, so it can get and delete by Guid.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Course.Course;

public interface IAlbumVideosRepository : IRepository<AlbumVideos, Guid>
{
}
