/*
 * Empty ABP module: it declares no dependencies and configures no services.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Course;

public class CourseDomainModule : AbpModule
{
}
