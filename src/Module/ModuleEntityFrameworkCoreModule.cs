/*
 * ABP module with no dependencies that registers no services.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Module.EntityFrameworkCore;

public class ModuleEntityFrameworkCoreModule : AbpModule
{
}
