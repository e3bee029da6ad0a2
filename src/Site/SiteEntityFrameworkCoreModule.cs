/*
 * ABP module declaring no dependencies and configuring no services.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Site.EntityFrameworkCore;

public class SiteEntityFrameworkCoreModule : AbpModule
{
}
