// Stand-in for ABP's Volo.Abp.EntityFrameworkCore package, which no registry serves here.
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Volo.Abp.EntityFrameworkCore.Modeling;

public static class EntityTypeBuilderConventionExtensions
{
    /// <summary>
    /// The stand-in's entity base types carry only Id, which EF Core's key convention maps: nothing to change.
    /// </summary>
    public static void ConfigureByConvention(this EntityTypeBuilder builder)
    {
    }
}
