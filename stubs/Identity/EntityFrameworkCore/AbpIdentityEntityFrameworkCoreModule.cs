// Plain stand-in for ABP's Volo.Abp.Identity.EntityFrameworkCore package, which no registry serves here:
// identity and sign-in are not rebuilt, the module only lets the modules that depend on it start.
using Volo.Abp.Modularity;

namespace Volo.Abp.Identity.EntityFrameworkCore;

public class AbpIdentityEntityFrameworkCoreModule : AbpModule
{
}
