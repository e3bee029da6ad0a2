/*
 * Repository contract for AlbumTags; it adds nothing to the generic repository.
 */
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Course.Course;

public interface IAlbumTagsRepository : IRepository<AlbumTags>
{
}
