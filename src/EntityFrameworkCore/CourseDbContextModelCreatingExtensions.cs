/*
 * Maps each album entity to a prefixed table in the module's schema, applies ABP conventions, and
 * sets explicit keys where the key is not a single Id.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;
using QuaviNia.XTime.Course.Course;

namespace QuaviNia.XTime.Course.EntityFrameworkCore;

public static class CourseDbContextModelCreatingExtensions
{
    public static void ConfigureCourse(
        this ModelBuilder builder)
    {
        // Throws at once on a null builder instead of failing inside a lambda.
        Check.NotNull(builder, nameof(builder));

        builder.Entity<Albums>(b =>
        {
            // The table name is DbTablePrefix followed by the entity name, placed in DbSchema.
            b.ToTable(CourseDbProperties.DbTablePrefix + "Albums", CourseDbProperties.DbSchema);
            // This maps the properties inherited from ABP base entity classes, such as audit
            // fields.
            b.ConfigureByConvention();
        });

        builder.Entity<AlbumInfos>(b =>
        {
            b.ToTable(CourseDbProperties.DbTablePrefix + "AlbumInfos", CourseDbProperties.DbSchema);
            b.ConfigureByConvention();
            // The key is the single column AlbumId, so inserting a second info row for the same
            // album breaks the key.
            b.HasKey(e => new { e.AlbumId });
        });
        builder.Entity<AlbumCategories>(b =>
        {
            b.ToTable(CourseDbProperties.DbTablePrefix + "AlbumCategories", CourseDbProperties.DbSchema);
            b.ConfigureByConvention();
            // With this composite key, inserting the same album–category pair twice fails.
            b.HasKey(e => new { e.AlbumId, e.CategoryId });
        });
        builder.Entity<AlbumTags>(b =>
        {
            b.ToTable(CourseDbProperties.DbTablePrefix + "AlbumTags", CourseDbProperties.DbSchema);
            b.ConfigureByConvention();
            b.HasKey(e => new { e.AlbumId, e.TagId });
        });
        builder.Entity<AlbumVideos>(b =>
        {
            b.ToTable(CourseDbProperties.DbTablePrefix + "AlbumVideos", CourseDbProperties.DbSchema);
            // With no HasKey call, EF Core convention decides the key, which matches the Guid
            // repository base.
            b.ConfigureByConvention();
        });

    }
}
